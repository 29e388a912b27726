// NHServer (stand-in for the survey server): NgsSrvyTeam, NgsSurvey, TeamMeeting, Tags, Report and
// Download ports: the answers put together or computed from the stored records.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace NHServer
{
    public partial class Operations
    {
        static Type PType(string port, string name) => Contracts.Proxies.GetType("Bravilio.NH." + port + "ServiceReference." + name, true);
        static dynamic PNew(string port, string name) => Activator.CreateInstance(PType(port, name));
        static object PArray(string port, string name, IEnumerable<object> items) => Records.Convert(items.ToList(), PType(port, name).MakeArrayType());
        List<dynamic> PAll(string port, string name, Func<dynamic, bool> where = null, string kind = null) =>
            _store.Query(PType(port, name), null, kind ?? Kind(PType(port, name))).Cast<dynamic>().Where(o => where == null || (bool)where(o)).ToList();

        /// <summary>Each team member of the event with the residents, investigations and facility tasks assigned to them.</summary>
        object GetNgsSrvyTeamWorkloadForEventId(Bravilio.NH.NgsSrvyTeamServiceReference.GetNgsSrvyTeamWorkloadForEventIdRequest request)
        {
            string eventId = ((dynamic)request).eventId;
            var invs = Investigations((object)eventId);
            var surveyors = IAll("InvestigationSurveyor", s => Eq(s.eventId, eventId));
            var residents = OfEvent("Resident", eventId);
            var tasks = OfEvent("FacilityTask", eventId);
            var taskSurveyors = OfEvent("FacilityTaskSurveyor", eventId);
            return PArray("NgsSrvyTeam", "NgsSurveyTeamWorkload", PAll("NgsSrvyTeam", "NgsSrvyTeam", t => Eq(t.eventId, eventId)).Select(member =>
            {
                string staffId = member.staffId;
                var mine = invs.Where(i => surveyors.Any(s => SameInvest(s, i) && Eq(s.staffId, staffId))).ToList();
                var myTasks = tasks.Where(t => !Eq(Records.Get(t, "taskDeletedSwitch"), "1")
                    && taskSurveyors.Any(s => Eq(Records.Get(s, "taskId"), Records.Get(t, "taskId")) && Eq(Records.Get(s, "staffId"), staffId))).ToList();
                dynamic w = PNew("NgsSrvyTeam", "NgsSurveyTeamWorkload");
                w.ngsSrvyTeam = member;
                w.residentCount = residents.Count(r => Eq(Records.Get(r, "assignedSurveyor"), staffId));
                w.investigationCount = mine.Count;
                w.facilityTaskCount = myTasks.Count;
                w.investigations = (dynamic)PArray("NgsSrvyTeam", "WorkloadInvestigation", mine.Select(i =>
                {
                    dynamic res = ResidentOf((object)i.eventId, (object)i.ngsResidentId);
                    dynamic wi = PNew("NgsSrvyTeam", "WorkloadInvestigation");
                    wi.resident = ResidentLabel((object)res);
                    wi.room = res?.roomNumber;
                    wi.investigationArea = i.investigationName;
                    return (object)wi;
                }));
                w.facilityTasks = myTasks.Select(t => Records.Text(Records.Get(t, "taskName") ?? Records.Get(t, "facilityTaskId"))).ToArray();
                return (object)w;
            }));
        }

        /// <summary>What the program sets up a survey with: the facility's start-up record of the event, with the version and category of its NgsSurvey and Survey records.</summary>
        object GetNgsSurveyStartup(Bravilio.NH.NgsSurveyServiceReference.GetNgsSurveyStartupRequest request)
        {
            string eventId = ((dynamic)request).eventId;
            dynamic resp = PNew("NgsSurvey", "GetNgsSurveyStartupResponse");
            foreach (object rec in _store.Query(resp.GetType(), null, null, Scope("eventId", eventId)))
                Records.CopyInto(rec, resp, true);
            foreach (string kind in new[] { "Survey", "NgsSurvey" })
                foreach (object rec in OfEvent(kind, eventId))
                    Records.CopyInto(rec, resp, true);
            return resp;
        }

        /// <summary>The meeting's questions (seeded with meeting="team") with the event's answers and notes.</summary>
        object GetTeamMeeting(Bravilio.NH.TeamMeetingServiceReference.GetTeamMeetingRequest request)
        {
            string eventId = ((dynamic)request).eventId;
            var answers = PAll("TeamMeeting", "TeamMeetingQuestionResponses", a => Eq(a.eventId, eventId));
            var questions = _store.Query(PType("TeamMeeting", "QuestionAndAnswer"), null, null, Scope("meeting", "team")).Cast<dynamic>()
                .OrderBy(q => (int)q.questionNum).ToList();
            foreach (dynamic q in questions)
            {
                dynamic a = answers.LastOrDefault(x => Eq(x.questionNum, q.questionNum));
                if (a == null) continue;
                q.responseSwitch = a.responseSwitch;
                q.responseText = a.responseText;
            }
            dynamic resp = PNew("TeamMeeting", "GetTeamMeetingResponse");
            dynamic meeting = Activator.CreateInstance(Records.Find(resp.GetType(), "teamMeeting").Type);
            meeting.questionAndAnswer = (dynamic)PArray("TeamMeeting", "QuestionAndAnswer", questions.Cast<object>());
            meeting.teamMeetingNotes = OfEvent("TeamMeetingNotes", eventId)
                .Select(o => Records.Text(Records.Get(o, "teamMeetingNotes"))).LastOrDefault();
            Records.Set(meeting, "eventId", eventId);
            resp.teamMeeting = meeting;
            resp.success = true;
            return resp;
        }

        object SaveTeamMeetingQuestionResponses(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest request)
        {
            dynamic a = ((dynamic)request).teamMeetingQuestionResponses;
            Replace((object)a, o => Eq(o.eventId, a.eventId) && Eq(o.questionNum, a.questionNum));
            dynamic resp = PNew("TeamMeeting", "SaveTeamMeetingQuestionResponsesResponse");
            resp.success = true;
            return resp;
        }

        object SaveTeamMeetingNotes(Bravilio.NH.TeamMeetingServiceReference.SaveTeamMeetingNotesRequest request)
        {
            string eventId = ((dynamic)request).eventId;
            Replace(request, o => Eq(Records.Get(o, "eventId"), eventId), "TeamMeetingNotes");
            dynamic resp = PNew("TeamMeeting", "SaveTeamMeetingNotesResponse");
            resp.success = true;
            return resp;
        }

        /// <summary>The event's entrance conference with its questions (seeded with meeting="entrance") and the event's answers.</summary>
        object GetEntranceConference(Bravilio.NH.EntranceConferenceServiceReference.GetEntranceConferenceRequest request)
        {
            string eventId = ((dynamic)request).eventId;
            var answers = OfEvent("EntranceConferenceAnswer", eventId).Cast<dynamic>().ToList();
            var questions = _store.Query(PType("EntranceConference", "QuestionAndAnswer"), null, null, Scope("meeting", "entrance")).Cast<dynamic>()
                .OrderBy(q => (int)q.questionNum).ToList();
            foreach (dynamic q in questions)
            {
                dynamic a = answers.LastOrDefault(x => Eq(x.questionNum, q.questionNum));
                if (a != null) q.responseSwitch = a.responseSwitch;
            }
            dynamic resp = PNew("EntranceConference", "GetEntranceConferenceResponse");
            resp.entranceConference = PAll("EntranceConference", "EntranceConference", c => Eq(c.eventId, eventId)).FirstOrDefault();
            resp.questionAndAnswer = (dynamic)PArray("EntranceConference", "QuestionAndAnswer", questions.Cast<object>());
            resp.success = true;
            return resp;
        }

        object SaveEntranceConferenceAnswer(Bravilio.NH.EntranceConferenceServiceReference.SaveEntranceConferenceAnswerRequest request)
        {
            dynamic r = request;
            Replace(request, o => Eq(o.eventId, r.eventId) && Eq(o.questionNum, r.questionNum), "EntranceConferenceAnswer");
            dynamic resp = PNew("EntranceConference", "SaveEntranceConferenceAnswerResponse");
            resp.success = true;
            return resp;
        }

        /// <summary>The tags whose id, title or text holds the search text.</summary>
        object SearchTags(Bravilio.NH.TagsServiceReference.SearchTagsRequest request)
        {
            string text = ((dynamic)request).searchText ?? "";
            return PArray("Tags", "Tag", PAll("Tags", "Tag", t => Records.Scalars((object)t).Any(kv => kv.Value is string v && v.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0)).Cast<object>());
        }

        /// <summary>The tags no investigation or facility task question leads to (no template answer lists them).</summary>
        object GetUnmappedTags(Bravilio.NH.TagsServiceReference.GetUnmappedTagsRequest request)
        {
            var mapped = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (object ce in IAll("InvestigationCE").Concat(_store.Query(PType("FacilityTask", "FacilityTaskCE"))))
                foreach (object r in (Records.Get(ce, "responses") as Array) ?? new object[0])
                    foreach (object id in (Records.Get(r, "tagIds") as Array) ?? new object[0]) mapped.Add(Records.Text(id));
            return PArray("Tags", "Tag", PAll("Tags", "Tag", t => !mapped.Contains((string)t.tag)).Cast<object>());
        }

        /// <summary>The reports offered for a survey type: those whose survey types name it, or name none.</summary>
        object ReportList(Bravilio.NH.ReportServiceReference.ReportListRequest request)
        {
            string type = ((dynamic)request).SurveyType ?? "";
            dynamic resp = PNew("Report", "ReportListResponse");
            resp.report = (dynamic)PArray("Report", "ReportMetadata", PAll("Report", "ReportMetadata", r =>
            {
                string types = Records.Text(Records.Get(r, "surveyTypes"));
                return types.Length == 0 || type.Length == 0 || types.IndexOf(type, StringComparison.OrdinalIgnoreCase) >= 0;
            }).Cast<object>());
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>
        /// A report produced from the stored records: a PDF listing the records of the kinds its file names (the name before
        /// the first dot, e.g. NgsSrvyTeam.jrxml), for the values its parameters name (the client fills them from the contract).
        /// </summary>
        object Report(Bravilio.NH.ReportServiceReference.ReportRequest request)
        {
            dynamic r = request;
            dynamic meta = PAll("Report", "ReportMetadata", m => Eq(m.id, r.reportId)).FirstOrDefault()
                ?? throw new SoapFaultException("No report " + r.reportId);
            var prms = ((Array)r.@params ?? new object[0]).Cast<object>().ToDictionary(p => Records.Text(Records.Get(p, "key")), p => Records.Text(Records.Get(p, "value")), StringComparer.OrdinalIgnoreCase);
            var lines = new List<string> { Records.Text(meta.name), Records.Text(meta.description) };
            lines.AddRange(prms.Select(p => p.Key + ": " + p.Value));
            foreach (string kind in Records.Text(meta.fileName).Split('.')[0].Split(new[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var rows = _store.Query(typeof(object), o => prms.All(p => Records.Find(o.GetType(), p.Key) == null || Eq(Records.Get(o, p.Key), p.Value)), kind);
                lines.Add("");
                lines.Add(kind + " (" + rows.Count + ")");
                if (rows.Count == 0) continue;
                var cols = Records.Scalars(rows[0], false).Select(kv => kv.Key).Where(c => rows.Any(row => Records.HasValue(Records.Get(row, c)))).ToList();
                lines.Add(string.Join(" | ", cols));
                lines.AddRange(rows.Select(row => string.Join(" | ", cols.Select(c => Records.Text(Records.Get(row, c))))));
            }
            dynamic report = Activator.CreateInstance(Records.Find(PType("Report", "ReportResponse"), "report").Type);
            Records.CopyInto(meta, report, true);
            report.reportDocument = Pdf(lines);
            report.extensionCode = "pdf";
            dynamic resp = PNew("Report", "ReportResponse");
            resp.report = report;
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>A plain PDF of text lines: Helvetica 10 pt, 60 lines a page.</summary>
        static byte[] Pdf(List<string> lines)
        {
            var pages = new List<string>();
            for (int i = 0; i == 0 || i < lines.Count; i += 60)
                pages.Add("BT /F1 10 Tf 12 TL 40 770 Td" + string.Concat(lines.Skip(i).Take(60).Select(l => " (" + PdfText(l) + ") '")) + " ET");
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Count " + pages.Count + " /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + pages[i].Length + " >>\nstream\n" + pages[i] + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (int o in offsets) pdf.Append(o.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            return Encoding.GetEncoding(28591).GetBytes(pdf.ToString());
        }

        /// <summary>A line as a PDF string: one byte a character (Latin-1), the delimiters escaped.</summary>
        static string PdfText(string s) =>
            new string(s.Select(c => c > 255 ? '?' : c < 32 ? ' ' : c).ToArray()).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");

        /// <summary>The reference documents are up to date when every resources report's file is in the server's documents folder.</summary>
        object GetPdfFiles(Bravilio.NH.DownloadServiceReference.GetPdfFilesRequest request)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, System.Configuration.ConfigurationManager.AppSettings["Documents"] ?? "documents");
            var missing = PAll("Report", "ReportMetadata", m => Eq(m.context, "Resources") && !Blank(m.fileName) && !File.Exists(Path.Combine(folder, (string)m.fileName)))
                .Select(m => (string)m.fileName).ToList();
            dynamic resp = PNew("Download", "GetPdfFilesResponse");
            resp.success = missing.Count == 0;
            resp.errorMessage = missing.Count == 0 ? null : "Not in " + folder + ": " + string.Join(", ", missing);
            return resp;
        }
    }
}
