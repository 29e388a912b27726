// NHServer (stand-in for the survey server): Interview port. A surveyor's answer to one care area's
// interview type for a resident is one record; custom care areas a surveyor adds are kept as the
// requests that add them. A resident's interview is put together from the care areas (CareArea records),
// the resident's triggered care areas and those records.
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.InterviewServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        static bool SameProbe(object a, object b) =>
            new[] { "eventId", "ngsResidentId", "careAreaId", "interviewType", "surveyorId" }.All(n => Eq(Records.Get(a, n), Records.Get(b, n)));

        CountAllResponsesForResidentResponse CountAllResponsesForResident(CountAllResponsesForResidentRequest request) =>
            new CountAllResponsesForResidentResponse { count = _store.Query(typeof(InterviewResponse), o => Eq(((InterviewResponse)o).ngsResidentId, request.ngsResidentId)).Count };

        /// <summary>Keeps a surveyor's answer, replacing the one given before to the same question.</summary>
        object SaveInterviewResponse(SaveInterviewResponseRequest request)
        {
            InterviewResponse r = request.interviewResponse;
            InterviewResponse old = _store.Query(typeof(InterviewResponse), o => SameProbe(o, r)).Cast<InterviewResponse>().FirstOrDefault();
            r.ngsInterviewResponseId = old?.ngsInterviewResponseId ?? _store.NextId("InterviewResponse").ToString();
            Audit(r);
            r.revisionNum = Math.Max(r.revisionNum, (old?.revisionNum ?? 0) + 1);
            Replace(r, o => SameProbe(o, r));
            dynamic resp = Activator.CreateInstance(typeof(SaveInterviewResponseResponse));
            resp.interviewResponse = r;
            Records.Set(resp, "success", true);
            return resp;
        }

        AddCustomCareAreaProbeResponse AddCustomCareAreaProbe(AddCustomCareAreaProbeRequest request)
        {
            Replace(request, o => SameProbe(o, request), "CustomCareAreaProbe");
            return new AddCustomCareAreaProbeResponse { success = true };
        }

        RemoveCustomCareAreaProbeResponse RemoveCustomCareAreaProbe(RemoveCustomCareAreaProbeRequest request) =>
            new RemoveCustomCareAreaProbeResponse { success = _store.Delete(typeof(AddCustomCareAreaProbeRequest), o => SameProbe(o, request), "CustomCareAreaProbe") > 0 };

        /// <summary>The interview types (probes) each mode asks.</summary>
        static InterviewType[] TypesOf(InterviewMode mode) =>
            mode == InterviewMode.INTERVIEW ? new[] { InterviewType.RI }
            : mode == InterviewMode.OBSERVATION ? new[] { InterviewType.RO }
            : mode == InterviewMode.RECORD_REVIEW ? new[] { InterviewType.RR, InterviewType.RRI }
            : new[] { InterviewType.RI, InterviewType.RO };

        /// <summary>
        /// A resident's interview for one surveyor and mode: an entry per care area with probes of the mode's types that the
        /// resident was triggered for, the surveyor added or answered, with the surveyor's answers, document and RO comparisons;
        /// the care areas not triggered are offered as custom ones. Read-only when the resident is assigned to another surveyor.
        /// </summary>
        GetInterviewDataForEventResidentUserAndInterviewModeResponse GetInterviewDataForEventResidentUserAndInterviewMode(GetInterviewDataForEventResidentUserAndInterviewModeRequest request)
        {
            InterviewType[] types = TypesOf(request.interviewMode);
            Func<object, bool> ofResident = o => Eq(Records.Get(o, "eventId"), request.eventId) && Eq(Records.Get(o, "ngsResidentId"), request.ngsResidentId);
            Func<object, bool> mine = o => ofResident(o) && Eq(Records.Get(o, "surveyorId"), request.surveyorId);
            var resident = All<Bravilio.NH.ResidentServiceReference.Resident>(r => ofResident(r)).FirstOrDefault();
            var triggered = (resident?.careAreas ?? new Bravilio.NH.ResidentServiceReference.ResidentCareArea[0]).Select(c => c.careAreaId).ToList();
            var answers = All<InterviewResponse>(a => ofResident(a));
            var added = All<AddCustomCareAreaProbeRequest>(a => mine(a), "CustomCareAreaProbe");
            var data = new List<InterviewData>();
            var custom = new List<CustomCareArea>();
            foreach (CareArea ca in All<CareArea>().OrderBy(c => c.sortOrder))
            {
                var probes = (ca.careAreaProbes ?? new CareAreaProbe[0]).Select(p => p.interviewType).Where(t => types.Any(x => x.ToString() == t)).Distinct().ToList();
                if (probes.Count == 0) continue;
                Func<object, bool> here = o => Eq(Records.Get(o, "careAreaId"), ca.careAreaId) && probes.Contains(Records.Text(Records.Get(o, "interviewType")));
                bool own = triggered.Any(id => Eq(id, ca.careAreaId)), chosen = added.Any(a => Eq(a.careAreaId, ca.careAreaId));
                var given = answers.Where(a => mine(a) && here(a)).ToArray();
                if (!own) custom.Add(new CustomCareArea { careAreaId = ca.careAreaId, interviewType = probes[0], shortDescription = ca.shortDescription ?? ca.description, chosenCareAreaId = chosen });
                if (!own && !chosen && given.Length == 0) continue;
                data.Add(new InterviewData
                {
                    careAreaId = ca.careAreaId,
                    requiredCareAreaInterviewTypes = probes.Select(t => (InterviewType)Enum.Parse(typeof(InterviewType), t)).ToArray(),
                    interviewResponse = given,
                    interviewDoc = All<InterviewDoc>(d => mine(d) && Eq(d.careAreaId, ca.careAreaId)).FirstOrDefault(),
                    roCompareResponse = All<InterviewROCompareResponse>(r => mine(r) && here(r)).ToArray(),
                    isComplaint = answers.Any(a => Eq(a.careAreaId, ca.careAreaId) && a.interviewType == "CMP"),
                    isVisible = true
                });
            }
            return new GetInterviewDataForEventResidentUserAndInterviewModeResponse
            {
                interviewTypesForMode = types,
                interviewData = data.ToArray(),
                interviewIsReadOnly = resident != null && !Blank(resident.assignedSurveyor) && !Eq(resident.assignedSurveyor, request.surveyorId),
                customCareAreaProbes = custom.ToArray()
            };
        }
    }
}
