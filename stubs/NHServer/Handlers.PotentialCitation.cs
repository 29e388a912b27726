// NHServer (stand-in for the survey server): PotentialCitation port. A tag is one record per event
// and tag id; its residents (ResponseTags) are kept inside it. The tags cited in the event's
// investigations are its potential citations until the page saves them.
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.PotentialCitationServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        /// <summary>
        /// The event's potential citations: the tags cited in its investigations (as the documentation finds them), each with
        /// the residents it was cited for (the highest severity of the surveyors), laid over what the page has saved.
        /// </summary>
        List<PotentialCitation> Citations(string eventId)
        {
            var list = _store.Query(typeof(PotentialCitation), o => ((PotentialCitation)o).eventId == eventId).Cast<PotentialCitation>().ToList();
            foreach (var tag in CitedTags(eventId).GroupBy(t => (string)t.tagId))
            {
                PotentialCitation pc = list.FirstOrDefault(s => s.tagId == tag.Key);
                if (pc == null) list.Add(pc = new PotentialCitation { eventId = eventId, tagId = tag.Key, tagTitle = PAll("Tags", "Tag", x => Eq(x.tag, tag.Key)).Select(x => (string)x.title).FirstOrDefault() });
                var residents = (pc.ResponseTags ?? new ResponseTag[0]).ToList();
                foreach (var cited in tag.GroupBy(t => (string)t.ngsResidentId + "|" + (string)t.investId))
                {
                    dynamic t = cited.OrderBy(x => (int)x.severity).Last();
                    var rt = new ResponseTag
                    {
                        eventId = eventId, tagId = tag.Key, residentId = t.ngsResidentId, residentName = ResidentLabel(ResidentOf(eventId, t.ngsResidentId)),
                        investigationId = t.investId, investigationDescription = Investigation((object)t)?.investigationName,
                        staffId = t.staffId, surveyorName = SurveyorName(eventId, t.staffId), severity = t.severity
                    };
                    if (!residents.Any(m => SameResident(m, rt))) residents.Add(rt);
                }
                pc.ResponseTags = residents.ToArray();
            }
            return list;
        }

        void PutCitation(PotentialCitation pc) => Keep(pc, o => o.eventId == pc.eventId && o.tagId == pc.tagId);

        GetPotentialCitationsResponse GetPotentialCitations(GetPotentialCitationsRequest request)
        {
            var list = Citations(request.eventId);
            if (request.performValidation)
                foreach (PotentialCitation pc in list) Validate(pc, list);
            return new GetPotentialCitationsResponse
            {
                survCatForSurvey = _store.Query(typeof(SurveyCategory)).Cast<SurveyCategory>().ToArray(),
                potentialCitationList = list.ToArray(),
                success = true
            };
        }

        /// <summary>Keeps the tag; a tag moved to another ("01", not cited) hands its residents to that tag.</summary>
        SavePotentialCitationResponse SavePotentialCitation(SavePotentialCitationRequest request)
        {
            PotentialCitation pc = request.PotentialCitation;
            var modified = new List<PotentialCitation> { pc };
            var all = Citations(pc.eventId);
            PotentialCitation target = all.FirstOrDefault(t => t.tagId == pc.moveToTagID);
            if (pc.includeInCitationSwitch == "0" && pc.notCitedReasonCode == "01" && target != null && pc.ResponseTags != null)
            {
                var moved = (target.ResponseTags ?? new ResponseTag[0]).ToList();
                foreach (ResponseTag rt in pc.ResponseTags)
                {
                    var copy = (ResponseTag)Records.Convert(rt, typeof(ResponseTag));
                    copy.tagId = target.tagId;
                    if (!moved.Any(m => SameResident(m, copy))) moved.Add(copy);
                }
                target.ResponseTags = moved.ToArray();
                PutCitation(target);
                modified.Add(target);
            }
            PutCitation(pc);
            return new SavePotentialCitationResponse { ModifiedPotentialCitations = modified.ToArray(), success = true };
        }

        static bool SameResident(ResponseTag a, ResponseTag b) =>
            a.residentId == b.residentId && a.investigationId == b.investigationId && a.taskId == b.taskId;

        /// <summary>Replaces one resident of a tag and answers it with its tag.</summary>
        UpdateResponseTagResponse UpdateResponseTag(UpdateResponseTagRequest request)
        {
            ResponseTag rt = request.ResponseTags;
            PotentialCitation pc = Citations(rt.eventId).FirstOrDefault(t => t.tagId == rt.tagId);
            if (pc == null) return new UpdateResponseTagResponse { success = false, errorMessage = "No tag " + rt.tagId + " in event " + rt.eventId };
            var list = (pc.ResponseTags ?? new ResponseTag[0]).Where(m => !SameResident(m, rt)).ToList();
            list.Add(rt);
            pc.ResponseTags = list.ToArray();
            PutCitation(pc);
            return new UpdateResponseTagResponse { ResponseTag = rt, potentialCitation = pc, success = true };
        }

        ValidatePotentialCitationResponse ValidatePotentialCitation(ValidatePotentialCitationRequest request)
        {
            PotentialCitation pc = request.PotentialCitation;
            Validate(pc, Citations(pc.eventId));
            return new ValidatePotentialCitationResponse { potentialCitation = pc, success = true };
        }

        /// <summary>What a tag lacks before it can be decided: a cited tag its scope and severity, a tag not cited its reason, a moved tag its target.</summary>
        static void Validate(PotentialCitation pc, List<PotentialCitation> all)
        {
            var errors = new List<string>();
            var warnings = new List<string>();
            if (pc.includeInCitationSwitch == "1" && (!pc.scopeNum.HasValue || !pc.severity.HasValue || pc.scopeNum == 0 || pc.severity == 0))
                errors.Add("Tag " + pc.tagId + " is cited without scope and severity.");
            if (pc.includeInCitationSwitch == "0" && string.IsNullOrEmpty(pc.notCitedReasonCode))
                errors.Add("Tag " + pc.tagId + " is not cited and gives no reason.");
            if (pc.includeInCitationSwitch == "0" && pc.notCitedReasonCode == "01" && !all.Any(t => t.tagId == pc.moveToTagID))
                errors.Add("Tag " + pc.tagId + " is moved to a tag that is not in the survey.");
            if (pc.IJStartDate.HasValue && pc.IJEndDate.HasValue && pc.IJEndDate < pc.IJStartDate)
                errors.Add("Tag " + pc.tagId + " ends its immediate jeopardy before it starts.");
            if (string.IsNullOrEmpty(pc.includeInCitationSwitch))
                warnings.Add("Tag " + pc.tagId + " is not decided yet.");
            pc.validationErrors = errors.ToArray();
            pc.validationWarnings = warnings.ToArray();
            pc.isValidated = errors.Count == 0;
        }
    }
}
