// NHServer (stand-in for the survey server): Investigation port. Investigations of an event are
// records per resident and investigation id, made from the templates (records without an event:
// Investigation, its InvestigationCE questions, InvestigationCEInstruction); each surveyor's answers,
// tags, notes and completion flags are records of their own, and the replies are put together
// from them (the highest answer and severities over all surveyors, everyone's notes).
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.InvestigationServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        static Type IType(string name) => PType("Investigation", name);
        static dynamic INew(string name) => PNew("Investigation", name);
        static object IArray(string name, object items) => PArray("Investigation", name, ((System.Collections.IEnumerable)items).Cast<object>());
        static bool Eq(object a, object b) => string.Equals(Records.Text(a), Records.Text(b), StringComparison.OrdinalIgnoreCase);
        static bool Blank(object v) => !Records.HasValue(v);

        List<dynamic> IAll(string name, Func<dynamic, bool> where = null) => PAll("Investigation", name, where);

        /// <summary>Replaces the records of a kind that <paramref name="same"/> accepts with <paramref name="record"/>.</summary>
        void Replace(object record, Func<dynamic, bool> same, string kind = null)
        {
            _store.Delete(record.GetType(), o => (bool)same(o), kind);
            _store.Put(record, kind);
        }

        static List<KeyValuePair<string, object>> Scope(string name, object value) => new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>(name, value) };

        static bool SameInvest(dynamic a, dynamic b) => Eq(a.eventId, b.eventId) && Eq(a.investId, b.investId) && Eq(a.ngsResidentId, b.ngsResidentId);

        List<dynamic> Investigations(object eventId, bool withDeleted = false) =>
            IAll("Investigation", i => Eq(i.eventId, eventId) && (withDeleted || !Eq(i.deletionSwitch, "1")));

        dynamic Investigation(object key) => IAll("Investigation", i => SameInvest(i, key)).FirstOrDefault();

        List<dynamic> Templates() => IAll("Investigation", i => Blank(i.eventId));

        List<dynamic> Surveyors(object key) => IAll("InvestigationSurveyor", s => SameInvest(s, key));

        dynamic ResidentOf(object eventId, object ngsResidentId) =>
            _store.Query(IType("Resident"), o => Eq(Records.Get(o, "eventId"), eventId) && Eq(Records.Get(o, "ngsResidentId"), ngsResidentId)).FirstOrDefault();

        static string ResidentLabel(object res)
        {
            dynamic r = res;
            return r == null ? "" : (r.lastName + ", " + r.firstName + (Blank(r.roomNumber) ? "" : " (" + r.roomNumber + ")"));
        }

        /// <summary>An investigation as the replies carry it: its surveyors, resident and labels filled in.</summary>
        dynamic Full(object invObj, object staffId = null)
        {
            dynamic inv = invObj;
            inv.assignedSurveyors = (dynamic)IArray("InvestigationSurveyor", (object)(Surveyors((object)inv)));
            dynamic res = ResidentOf((object)inv.eventId, (object)inv.ngsResidentId);
            if (res != null)
            {
                var notes = _store.Query(IType("Resident"), o => Eq(Records.Get(o, "eventId"), inv.eventId) && Eq(Records.Get(o, "ngsResidentId"), inv.ngsResidentId), "SurveyorResidentNotes");
                res.allSurveyorsNotes = string.Join("\n", notes.Select(n => (string)Records.Get(n, "surveyorNotes")).Where(n => !Blank(n)));
                res.surveyorNotes = staffId == null ? null : (string)notes.Where(n => Eq(Records.Get(n, "lastUpdatedBy"), staffId)).Select(n => Records.Get(n, "surveyorNotes")).FirstOrDefault();
                inv.residentInfo = res;
            }
            inv.residentLabel = ResidentLabel((object)res);
            inv.investigationLabel = inv.investigationName + " - " + inv.residentLabel;
            return inv;
        }

        object AddInvestigation(AddInvestigationRequest request)
        {
            dynamic inv = Investigation((object)request);
            if (inv == null)
            {
                dynamic template = Templates().FirstOrDefault(t => Eq(t.investId, request.investId));
                inv = template ?? INew("Investigation");
                inv.eventId = request.eventId;
                inv.investId = request.investId;
                inv.ngsResidentId = request.ngsResidentId;
                inv.ngsInvestId = _store.NextId("Investigation").ToString();
                inv.investCompletionSwitch = "0";
                inv.createdBy = request.staffId;
                inv.createdDate = DateTime.Now;
            }
            inv.deletionSwitch = "0";
            inv.deletionReason = null;
            inv.complaintSwitch = request.isComplaint ? "1" : "0";
            inv.lastUpdatedBy = request.staffId;
            inv.lastUpdatedDate = DateTime.Now;
            Replace((object)inv, i => SameInvest(i, request));
            if (!Blank(request.staffId) && !Surveyors((object)inv).Any(s => Eq(s.staffId, request.staffId)))
                AssignSurveyor((object)inv, (object)request.staffId);
            dynamic resp = INew("AddInvestigationResponse");
            resp.investigation = Full((object)inv, (object)request.staffId);
            Records.Set(resp, "success", true);
            return resp;
        }

        void AssignSurveyor(object invObj, object staffId)
        {
            dynamic inv = invObj;
            dynamic s = INew("InvestigationSurveyor");
            s.eventId = inv.eventId;
            s.investId = inv.investId;
            s.ngsResidentId = inv.ngsResidentId;
            s.staffId = Records.Text(staffId);
            s.surveyorName = SurveyorName((object)inv.eventId, (object)staffId);
            _store.Put(s);
        }

        /// <summary>The name the survey team gives a staff member (NgsSrvyTeam records).</summary>
        string SurveyorName(object eventId, object staffId)
        {
            var team = _store.Query(typeof(object), null, "NgsSrvyTeam").FirstOrDefault(o => Eq(Records.Get(o, "eventId"), eventId) && Eq(Records.Get(o, "staffId"), staffId));
            return team == null ? Records.Text(staffId) : Records.Text(Records.Get(team, "surveyorName") ?? Records.Get(team, "staffName") ?? staffId);
        }

        /// <summary>Marks an investigation removed; one that surveyors have answered stays, with a message.</summary>
        object RemoveInvestigation(RemoveInvestigationRequest request)
        {
            dynamic r = request;
            dynamic resp = INew("RemoveInvestigationResponse");
            dynamic inv = Investigation((object)r);
            if (inv == null) resp.message = "Investigation " + r.investId + " is not in the survey for this resident.";
            else if (IAll("InvestigationCEResponseAnswer", a => SameInvest(a, r)).Any())
                resp.message = "Investigation " + inv.investigationName + " has responses and is not removed.";
            else
            {
                inv.deletionSwitch = "1";
                inv.deletionReason = r.deletionReason;
                inv.lastUpdatedBy = r.staffId;
                inv.lastUpdatedDate = DateTime.Now;
                Replace((object)inv, i => SameInvest(i, r));
            }
            Records.Set(resp, "success", Blank(Records.Get(resp, "message")));
            return resp;
        }

        object GetInvestigationsByResident(GetInvestigationsByResidentRequest request)
        {
            dynamic r = request;
            return IArray("ResidentGroup", (object)(Investigations((object)r.eventId).GroupBy(i => (string)i.ngsResidentId).Select(g =>
            {
                dynamic grp = INew("ResidentGroup");
                grp.resident = ResidentOf(r.eventId, g.Key) ?? NewResident(r.eventId, g.Key);
                grp.investigations = (dynamic)IArray("Investigation", g.Select(i => (object)Full((object)i)));
                return (object)grp;
            })));
        }

        static dynamic NewResident(object eventId, object id)
        {
            dynamic res = INew("Resident");
            Records.Set(res, "eventId", eventId);
            Records.Set(res, "ngsResidentId", id);
            return res;
        }

        object GetInvestigationsByInvestId(GetInvestigationsByInvestIdRequest request)
        {
            dynamic r = request;
            return IArray("InvestigationGroup", (object)(Investigations((object)r.eventId).GroupBy(i => (string)i.investId).Select(g => (object)Group(r.eventId, g.Key, g.First().investigationName, g.Select(i => (object)Full((object)i))))));
        }

        static dynamic Group(object eventId, object investId, object name, object invs)
        {
            dynamic grp = INew("InvestigationGroup");
            Records.Set(grp, "eventId", eventId);
            Records.Set(grp, "investId", investId);
            Records.Set(grp, "investigationName", name);
            grp.investigations = (dynamic)IArray("Investigation", (object)invs);
            return grp;
        }

        /// <summary>For one resident: the templates the resident has no investigation of yet.</summary>
        object GetAbsentInvestigationsByResident(GetAbsentInvestigationsByResidentRequest request)
        {
            dynamic r = request;
            var have = Investigations((object)r.eventId).Where(i => Eq(i.ngsResidentId, r.ngsResidentId)).Select(i => (string)i.investId).ToList();
            dynamic grp = INew("ResidentGroup");
            grp.resident = ResidentOf((object)r.eventId, (object)r.ngsResidentId) ?? NewResident((object)r.eventId, (object)r.ngsResidentId);
            grp.investigations = (dynamic)IArray("Investigation", (object)(Templates().Where(t => !have.Contains((string)t.investId)).Select(t =>
            {
                t.eventId = r.eventId;
                t.ngsResidentId = r.ngsResidentId;
                return (object)Full((object)t);
            })));
            return IArray("ResidentGroup", (object)(new object[] { grp }));
        }

        /// <summary>For one investigation: the event's residents who do not have it yet.</summary>
        object GetAbsentInvestigationsByInvestId(GetAbsentInvestigationsByInvestIdRequest request)
        {
            dynamic r = request;
            dynamic template = Templates().FirstOrDefault(t => Eq(t.investId, r.investId));
            var have = Investigations((object)r.eventId).Where(i => Eq(i.investId, r.investId)).Select(i => (string)i.ngsResidentId).ToList();
            var residents = _store.Query(IType("Resident"), o => Eq(Records.Get(o, "eventId"), r.eventId) && !have.Contains(Records.Text(Records.Get(o, "ngsResidentId"))));
            var invs = residents.Select(res =>
            {
                dynamic inv = INew("Investigation");
                if (template != null) Records.CopyInto((object)template, (object)inv);
                inv.eventId = r.eventId;
                inv.investId = r.investId;
                inv.ngsResidentId = Records.Text(Records.Get(res, "ngsResidentId"));
                inv.residentInfo = (dynamic)res;
                inv.residentLabel = ResidentLabel((object)res);
                return (object)inv;
            });
            return IArray("InvestigationGroup", (object)(new object[] { Group(r.eventId, r.investId, template?.investigationName, invs) }));
        }

        object GetInvestigationDetail(GetInvestigationDetailRequest request)
        {
            dynamic r = request;
            dynamic inv = Investigation((object)r) ?? throw new SoapFaultException("No investigation " + r.investId + " for resident " + r.ngsResidentId);
            dynamic detail = INew(Records.Find(IType("GetInvestigationDetailResponse"), "investigationDetail").Type.Name);
            detail.investigation = Full((object)inv, (object)r.staffId);
            var surveyors = Surveyors((object)inv);
            detail.surveyorNotes = surveyors.Where(s => Eq(s.staffId, r.staffId)).Select(s => (string)s.notes).FirstOrDefault();
            detail.allSurveyorsNotes = AllNotes(surveyors, s => s.notes);
            detail.investigationCEs = (dynamic)IArray("InvestigationCE", (object)(CEs((object)inv, (object)r.staffId).Cast<object>()));
            detail.instrucations = (dynamic)IArray("InvestigationCEInstruction", _store.Query(IType("InvestigationCEInstruction"), null, null, Scope("investId", inv.investId)));
            detail.associatedInvestIdGroup = Group((object)inv.eventId, (object)inv.investId, (object)inv.investigationName,
                (object)(Investigations((object)inv.eventId).Where(i => Eq(i.investId, inv.investId) && !Eq(i.ngsResidentId, inv.ngsResidentId)).Select(i => (object)Full((object)i))));
            dynamic rg = INew("ResidentGroup");
            rg.resident = inv.residentInfo;
            rg.investigations = (dynamic)IArray("Investigation", (object)(Investigations((object)inv.eventId).Where(i => Eq(i.ngsResidentId, inv.ngsResidentId) && !Eq(i.investId, inv.investId)).Select(i => (object)Full((object)i))));
            detail.associatedResidentGroup = rg;
            dynamic resp = INew("GetInvestigationDetailResponse");
            resp.investigationDetail = detail;
            Records.Set(resp, "success", true);
            return resp;
        }

        static string AllNotes(IEnumerable<dynamic> items, Func<dynamic, object> notes) =>
            string.Join("\n", items.Select(i => Records.Text(notes(i))).Where(n => n.Length > 0));

        /// <summary>The investigation's questions with this surveyor's answer, the others', the highest answer and the highest severity per tag.</summary>
        List<dynamic> CEs(object invObj, object staffId)
        {
            dynamic inv = invObj;
            var answers = IAll("InvestigationCEResponseAnswer", a => SameInvest(a, inv));
            var tags = IAll("InvestigationCEResponseTag", t => SameInvest(t, inv));
            var notes = IAll("InvestigationCENotes", n => SameInvest(n, inv));
            var ces = new List<dynamic>();
            foreach (dynamic ce in _store.Query(IType("InvestigationCE"), null, null, Scope("investId", inv.investId)))
            {
                var ceAnswers = answers.Where(a => Eq(a.ceId, ce.ceId)).ToList();
                var ceTags = tags.Where(t => Eq(t.ceId, ce.ceId)).ToList();
                dynamic[] responses = ((Array)(ce.responses ?? Array.CreateInstance(IType("InvestigationCEResponse"), 0))).Cast<dynamic>().ToArray();
                int highest = -1;
                for (int i = 0; i < responses.Length; i++)
                    if (ceAnswers.Any(a => Eq(a.responseCd, responses[i].responseCd))) highest = i;
                for (int i = 0; i < responses.Length; i++)
                {
                    dynamic resp = responses[i];
                    var chosen = ceAnswers.Where(a => Eq(a.responseCd, resp.responseCd)).ToList();
                    dynamic mine = chosen.FirstOrDefault(a => Eq(a.staffId, staffId));
                    if (mine != null) mine.selectedTags = (dynamic)IArray("InvestigationCEResponseTag", (object)(ceTags.Where(t => Eq(t.staffId, staffId) && Eq(t.responseCd, resp.responseCd)).Select(t => (object)t)));
                    resp.answer = mine;
                    var others = chosen.Where(a => !Eq(a.staffId, staffId)).ToList();
                    resp.otherSurveyorAnswers = others.Count == 0 ? null : (dynamic)IArray("InvestigationCEResponseAnswer", (object)(others.Cast<object>()));
                    resp.isHighestSelectedResponseByAll = i == highest;
                    var pairs = ceTags.Where(t => Eq(t.responseCd, resp.responseCd)).GroupBy(t => (string)t.tagId).Select(g =>
                    {
                        dynamic p = INew("TagAndSeverityPair");
                        p.tagId = g.Key;
                        Records.Set(p, "severity", g.Select(t => (object)t.severity).OrderBy(v => Records.Text(v).PadLeft(10)).Last());
                        return (object)p;
                    }).ToList();
                    resp.highestSeverityByAll = pairs.Count == 0 ? null : (dynamic)IArray("TagAndSeverityPair", (object)pairs);
                }
                var ceNotes = notes.Where(n => Eq(n.ceId, ce.ceId)).ToList();
                dynamic mineNotes = ceNotes.FirstOrDefault(n => Eq(n.staffId, staffId));
                if (ceNotes.Count > 0)
                {
                    dynamic n = INew("InvestigationCENotes");
                    Records.CopyInto(mineNotes ?? ceNotes[0], n);
                    n.answerNotes = mineNotes?.answerNotes;
                    n.allSurveyorAnswerNotes = AllNotes(ceNotes, x => x.answerNotes);
                    ce.notes = n;
                }
                ces.Add(ce);
            }
            return ces;
        }

        object SaveInvestigationCEResponseAnswer(SaveInvestigationCEResponseAnswerRequest request)
        {
            dynamic a = ((dynamic)request).investigationCEResponseAnswer;
            Func<dynamic, bool> same = o => SameInvest(o, a) && Eq(o.ceId, a.ceId) && Eq(o.staffId, a.staffId);
            dynamic old = IAll("InvestigationCEResponseAnswer", same).FirstOrDefault();
            a.ngsInvestResponseId = old?.ngsInvestResponseId ?? _store.NextId("InvestigationCEResponseAnswer").ToString();
            a.lastUpdatedDate = DateTime.Now;
            Replace((object)a, same);
            // Tags chosen under another answer of this question go with it.
            _store.Delete(IType("InvestigationCEResponseTag"), t => SameInvest((dynamic)t, a) && Eq(((dynamic)t).ceId, a.ceId) && Eq(((dynamic)t).staffId, a.staffId) && !Eq(((dynamic)t).responseCd, a.responseCd));
            MarkHasData((object)a);
            dynamic inv = Investigation((object)a);
            dynamic resp = INew("SaveInvestigationCEResponseAnswerResponse");
            resp.investigationCEResponseAnswer = a;
            if (inv != null) resp.investigationCE = (dynamic)IArray("InvestigationCE", (object)(CEs((object)inv, (object)a.staffId).Where(c => Eq(c.ceId, a.ceId)).Cast<object>()));
            Records.Set(resp, "success", true);
            return resp;
        }

        void MarkHasData(object keyObj)
        {
            dynamic key = keyObj;
            foreach (dynamic s in Surveyors((object)key).Where(s => Eq(s.staffId, key.staffId)))
            {
                s.hasData = 1;
                Replace((object)s, o => SameInvest(o, s) && Eq(o.staffId, s.staffId));
            }
        }

        /// <summary>Keeps a surveyor's tag of an answer (a tag without severity drops it) and answers the question as it now stands.</summary>
        object SaveInvestigationCEResponseTag(SaveInvestigationCEResponseTagRequest request)
        {
            dynamic t = ((dynamic)request).investigationCEResponseTag;
            Func<dynamic, bool> same = o => SameInvest(o, t) && Eq(o.ceId, t.ceId) && Eq(o.staffId, t.staffId) && Eq(o.tagId, t.tagId);
            dynamic old = IAll("InvestigationCEResponseTag", same).FirstOrDefault();
            dynamic resp = INew("SaveInvestigationCEResponseTagResponse");
            if (Blank(t.severity)) _store.Delete(IType("InvestigationCEResponseTag"), o => (bool)same(o));
            else
            {
                t.ngsInvestResponseTagId = old?.ngsInvestResponseTagId ?? _store.NextId("InvestigationCEResponseTag").ToString();
                Replace((object)t, same);
                resp.investigationCEResponseTag = t;
            }
            dynamic inv = Investigation((object)t);
            if (inv != null) resp.investigationCE = CEs((object)inv, (object)t.staffId).FirstOrDefault(c => Eq(c.ceId, t.ceId));
            Records.Set(resp, "success", true);
            return resp;
        }

        object SaveInvestigationCENotes(SaveInvestigationCENotesRequest request)
        {
            dynamic n = ((dynamic)request).investigationCENotes;
            Func<dynamic, bool> same = o => SameInvest(o, n) && Eq(o.ceId, n.ceId) && Eq(o.staffId, n.staffId);
            Replace((object)n, same);
            n.allSurveyorAnswerNotes = AllNotes(IAll("InvestigationCENotes", o => SameInvest(o, n) && Eq(o.ceId, n.ceId)), x => x.answerNotes);
            dynamic resp = INew("SaveInvestigationCENotesResponse");
            resp.investigationCENotes = n;
            Records.Set(resp, "success", true);
            return resp;
        }

        object SaveInvestigationSurveyor(SaveInvestigationSurveyorRequest request)
        {
            dynamic r = request;
            dynamic s = Surveyors((object)r).FirstOrDefault(x => Eq(x.staffId, r.staffId));
            if (s == null)
            {
                s = INew("InvestigationSurveyor");
                Records.CopyInto(request, s);
                s.surveyorName = SurveyorName((object)r.eventId, (object)r.staffId);
            }
            s.notes = r.notes;
            Replace((object)s, o => SameInvest(o, s) && Eq(o.staffId, s.staffId));
            s.allSurveyorInvestNotes = AllNotes(Surveyors((object)r), x => x.notes);
            dynamic resp = INew("SaveInvestigationSurveyorResponse");
            resp.investigationSurveyor = s;
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>A surveyor's notes on the resident of an investigation, kept per surveyor.</summary>
        object SaveInvestigationSurveyorResidentNotes(SaveInvestigationSurveyorResidentNotesRequest request)
        {
            dynamic r = request;
            dynamic res = r.investigation.residentInfo ?? NewResident((object)r.investigation.eventId, (object)r.investigation.ngsResidentId);
            res.lastUpdatedBy = r.staffId;
            res.eventId = res.eventId ?? r.investigation.eventId;
            res.ngsResidentId = res.ngsResidentId ?? r.investigation.ngsResidentId;
            Replace((object)res, o => Eq(o.eventId, res.eventId) && Eq(o.ngsResidentId, res.ngsResidentId) && Eq(o.lastUpdatedBy, r.staffId), "SurveyorResidentNotes");
            dynamic resp = INew("SaveInvestigationSurveyorResidentNotesResponse");
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>Makes the assigned surveyors those named; a surveyor who has answered stays assigned.</summary>
        object SaveInvestigationAssignedSurveyors(SaveInvestigationAssignedSurveyorsRequest request)
        {
            dynamic r = request;
            var ids = ((string[])r.staffIds ?? new string[0]).ToList();
            foreach (dynamic s in Surveyors((object)r))
                if (!ids.Contains((string)s.staffId) && !Eq(s.hasData, 1))
                    _store.Delete(IType("InvestigationSurveyor"), o => SameInvest((dynamic)o, s) && Eq(((dynamic)o).staffId, s.staffId));
            foreach (string id in ids)
                if (!Surveyors((object)r).Any(s => Eq(s.staffId, id))) AssignSurveyor((object)r, (object)id);
            var all = Surveyors((object)r);
            if (all.Count > 0)
                foreach (dynamic s in all)
                {
                    s.surveyorLeaderSwitch = Eq(s.staffId, all[0].staffId) ? 1 : 0;
                    Replace((object)s, o => SameInvest(o, s) && Eq(o.staffId, s.staffId));
                }
            dynamic resp = INew("SaveInvestigationAssignedSurveyorsResponse");
            resp.investigationSurveyors = (dynamic)IArray("InvestigationSurveyor", (object)(Surveyors((object)r).Cast<object>()));
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>Every investigation of the event with its surveyors, the first being the primary one, and how many investigations that surveyor has.</summary>
        object GetInvestigationAssignments(GetInvestigationAssignmentsRequest request)
        {
            dynamic r = request;
            var invs = Investigations((object)r.eventId, true);
            var allSurveyors = IAll("InvestigationSurveyor", s => Eq(s.eventId, r.eventId));
            return IArray("InvestigationAssignment", (object)(invs.Select(inv =>
            {
                var surveyors = allSurveyors.Where(s => SameInvest(s, inv)).ToList();
                dynamic primary = surveyors.FirstOrDefault(s => Eq(s.surveyorLeaderSwitch, 1)) ?? surveyors.FirstOrDefault();
                dynamic a = INew("InvestigationAssignment");
                a.ngsId = inv.ngsInvestId;
                a.eventId = inv.eventId;
                a.investId = inv.investId;
                a.investName = inv.investigationName;
                a.ngsResidentId = inv.ngsResidentId;
                a.residentName = ResidentLabel(ResidentOf(inv.eventId, inv.ngsResidentId));
                a.deletionSwitch = inv.deletionSwitch;
                a.complaintSwitch = inv.complaintSwitch;
                a.investType = inv.use;
                a.assignedSurveyors = (dynamic)IArray("InvestigationSurveyor", surveyors.Cast<object>());
                a.staffId = primary?.staffId;
                a.surveyorName = primary?.surveyorName;
                a.primaryStaffId = primary?.staffId;
                a.assignedSurveyorWorkload = primary == null ? "0" : allSurveyors.Count(s => Eq(s.staffId, primary.staffId)).ToString();
                return (object)a;
            })));
        }

        /// <summary>Moves an investigation and what surveyors recorded in it from one resident to another.</summary>
        object MoveInvestigationsToNewResident(MoveInvestigationsToNewResidentRequest request)
        {
            dynamic r = request;
            dynamic resp = INew("MoveInvestigationsToNewResidentResponse");
            foreach (string kind in new[] { "Investigation", "InvestigationSurveyor", "InvestigationCEResponseAnswer", "InvestigationCEResponseTag", "InvestigationCENotes" })
            {
                var moving = IAll(kind, o => Eq(o.eventId, r.eventId) && Eq(o.investId, r.investId) && Eq(o.ngsResidentId, r.OldResident));
                _store.Delete(IType(kind), o => Eq(((dynamic)o).eventId, r.eventId) && Eq(((dynamic)o).investId, r.investId)
                    && (Eq(((dynamic)o).ngsResidentId, r.OldResident) || (moving.Count > 0 && Eq(((dynamic)o).ngsResidentId, r.newResident))));
                foreach (dynamic o in moving)
                {
                    o.ngsResidentId = r.newResident;
                    _store.Put(o);
                }
            }
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>Adds the investigations that residents' indicators call for: an indicator whose id is a template's investigation id.</summary>
        int Trigger(string eventId, string residentKind)
        {
            var templates = Templates();
            int added = 0;
            foreach (object res in OfEvent(residentKind, eventId))
            {
                var indicators = (Records.Get(res, "indicators") as Array)?.Cast<object>() ?? Enumerable.Empty<object>();
                foreach (object ind in indicators)
                {
                    dynamic template = templates.FirstOrDefault(t => Eq(t.investId, Records.Get(ind, "definitionId")));
                    if (template == null) continue;
                    dynamic key = INew("Investigation");
                    key.eventId = eventId;
                    key.investId = template.investId;
                    key.ngsResidentId = Records.Text(Records.Get(res, "ngsResidentId"));
                    if (Investigation((object)key) != null) continue;
                    dynamic inv = Records.Convert(template, IType("Investigation"));
                    inv.eventId = eventId;
                    inv.ngsResidentId = key.ngsResidentId;
                    inv.ngsInvestId = _store.NextId("Investigation").ToString();
                    inv.triggerReason = Records.Text(Records.Get(ind, "descriptionText"));
                    inv.investCompletionSwitch = "0";
                    inv.deletionSwitch = "0";
                    _store.Put(inv);
                    added++;
                }
            }
            return added;
        }

        object InvestigationsTrigger(InvestigationsTriggerRequest request)
        {
            Trigger(((dynamic)request).eventId, "Resident");
            dynamic resp = INew("InvestigationsTriggerResponse");
            resp.success = true;
            return resp;
        }

        object InvestigationsClosedRecordTrigger(InvestigationsClosedRecordTriggerRequest request)
        {
            Trigger(((dynamic)request).eventId, "ClosedRecordResident");
            dynamic resp = INew("InvestigationsClosedRecordTriggerResponse");
            resp.success = true;
            return resp;
        }

        object GetCountOfComplaintInvestigationsforResidentEvent(GetCountOfComplaintInvestigationsforResidentEventRequest request)
        {
            dynamic r = request;
            dynamic resp = INew("GetCountOfComplaintInvestigationsforResidentEventResponse");
            resp.count = Investigations((object)r.eventId).Count(i => Eq(i.ngsResidentId, r.ngsResidentId) && Eq(i.complaintSwitch, "1")).ToString();
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>The tags surveyors have cited in the event's investigations (not those removed).</summary>
        List<dynamic> CitedTags(object eventId)
        {
            var live = Investigations(eventId);
            return IAll("InvestigationCEResponseTag", t => Eq(t.eventId, eventId) && live.Any(i => SameInvest(i, t)));
        }

        /// <summary>The tags surveyors have cited in the event's investigations.</summary>
        object GetCurrentTags(GetCurrentTagsRequest request)
        {
            var tags = CitedTags(request.eventId);
            dynamic resp = INew("GetCurrentTagsResponse");
            Member list = Records.Find(IType("GetCurrentTagsResponse"), "currentTagList");
            resp.currentTagList = (dynamic)Records.Convert(tags.Cast<object>().ToList(), list.Type);
            resp.success = true;
            return resp;
        }

        /// <summary>A surveyor's own completion flag; the investigation is complete when every assigned surveyor has set it.</summary>
        object SetInvestigationCompletionSwitch(SetInvestigationCompletionSwitchRequest request)
        {
            dynamic r = request;
            Replace(request, o => SameInvest(o, r) && Eq(o.staffId, r.staffId), "InvestigationCompletion");
            dynamic inv = Investigation((object)r);
            if (inv != null) inv = Complete((object)inv);
            dynamic resp = INew("SetInvestigationCompletionSwitchResponse");
            resp.investigation = inv == null ? null : Full((object)inv, (object)r.staffId);
            Records.Set(resp, "success", inv != null);
            return resp;
        }

        dynamic Complete(object invObj)
        {
            dynamic inv = invObj;
            var flags = _store.Query(typeof(SetInvestigationCompletionSwitchRequest), o => SameInvest((dynamic)o, inv), "InvestigationCompletion").Cast<dynamic>().ToList();
            var surveyors = Surveyors((object)inv).Select(s => (string)s.staffId).ToList();
            bool done = surveyors.Count > 0
                ? surveyors.All(id => flags.Any(f => Eq(f.staffId, id) && Eq(f.completionSwitch, "1")))
                : flags.Count > 0 && flags.All(f => Eq(f.completionSwitch, "1"));
            inv.investCompletionSwitch = done ? "1" : "0";
            Replace((object)inv, i => SameInvest(i, inv));
            return inv;
        }

        void CalculateInvestigationCompletion(string eventId)
        {
            foreach (dynamic inv in Investigations((object)eventId)) Complete((object)inv);
        }
    }
}
