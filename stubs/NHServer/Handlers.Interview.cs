// NHServer (stand-in for the survey server): Interview port. A surveyor's answer to one care area's
// interview type for a resident is one record; custom care areas a surveyor adds are kept as the
// requests that add them.
using System;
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
            _store.Delete(typeof(InterviewResponse), o => SameProbe(o, r));
            _store.Put(r);
            dynamic resp = Activator.CreateInstance(typeof(SaveInterviewResponseResponse));
            resp.interviewResponse = r;
            Records.Set(resp, "success", true);
            return resp;
        }

        AddCustomCareAreaProbeResponse AddCustomCareAreaProbe(AddCustomCareAreaProbeRequest request)
        {
            _store.Delete(request.GetType(), o => SameProbe(o, request), "CustomCareAreaProbe");
            _store.Put(request, "CustomCareAreaProbe");
            return new AddCustomCareAreaProbeResponse { success = true };
        }

        RemoveCustomCareAreaProbeResponse RemoveCustomCareAreaProbe(RemoveCustomCareAreaProbeRequest request) =>
            new RemoveCustomCareAreaProbeResponse { success = _store.Delete(typeof(AddCustomCareAreaProbeRequest), o => SameProbe(o, request), "CustomCareAreaProbe") > 0 };
    }
}
