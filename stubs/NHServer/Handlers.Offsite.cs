// NHServer (stand-in for the survey server): Offsite port. The offsite preparation record of an event
// is kept as saved; its counts, team size, staff concerns and unassigned residents are computed
// from the event's records when it is read.
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.OffsiteServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        /// <summary>The records of a kind that belong to an event, as they were saved.</summary>
        List<object> OfEvent(string kind, object eventId) => _store.Query(typeof(object), o => Eq(Records.Get(o, "eventId"), eventId), kind);

        OffsitePrepSurvey Offsite(string eventId)
        {
            OffsitePrepSurvey s = All<OffsitePrepSurvey>(o => o.eventId == eventId).FirstOrDefault() ?? new OffsitePrepSurvey { eventId = eventId };
            object ngs = OfEvent("NgsSurvey", eventId).FirstOrDefault();
            if (ngs != null)
            {
                s.ngsSurveyId = Records.Text(Records.Get(ngs, "ngsSurveyId"));
                s.versionNum = Convert.ToSingle(Records.Get(ngs, "versionNum") ?? 0f);
                s.saFacilityCensus = Convert.ToInt32(Records.Get(ngs, "facilityCensus") ?? 0);
            }
            var residents = Residents(eventId);
            s.numOfInitialPoolResidents = residents.Count;
            s.surveyTeamSize = OfEvent("NgsSrvyTeam", eventId).Count;
            s.unAssignedOffsiteResidents = residents.Where(r => Blank(Records.Get(r, "assignedSurveyor")))
                .Select(r => new ResidentName { lastName = Records.Text(Records.Get(r, "lastName")), FirstName = Records.Text(Records.Get(r, "firstName")) }).ToArray();
            s.offsiteStaffConcerns = All<OffsiteStaffConcern>(c => c.eventId == eventId).ToArray();
            return s;
        }

        GetOffsitePrepSurveyResponse GetOffsitePrepSurvey(GetOffsitePrepSurveyRequest request) =>
            new GetOffsitePrepSurveyResponse { offsitePrepSurvey = Offsite(request.eventId) };

        SaveOffsitePrepSurveyResponse SaveOffsitePrepSurvey(SaveOffsitePrepSurveyRequest request)
        {
            OffsitePrepSurvey s = request.offsitePrepSurvey;
            s.offsiteStaffConcerns = null; // kept as records of their own
            Keep(s, o => o.eventId == s.eventId);
            return new SaveOffsitePrepSurveyResponse { offsitePrepSurvey = Offsite(s.eventId) };
        }

        SaveOffsiteStaffConcernResponse SaveOffsiteStaffConcern(SaveOffsiteStaffConcernRequest request)
        {
            OffsiteStaffConcern c = request.offsiteStaffConcern;
            if (Blank(c.staffConcernId)) c.staffConcernId = _store.NextId("OffsiteStaffConcern").ToString();
            Keep(c, o => o.eventId == c.eventId && o.staffConcernId == c.staffConcernId);
            return new SaveOffsiteStaffConcernResponse { offsiteStaffConcern = c };
        }

        /// <summary>The complaint residents of the offsite preparation who are not residents of the survey's sample, or nothing when all are.</summary>
        ValidateComplaintSampleResponse ValidateComplaintSample(ValidateComplaintSampleRequest request)
        {
            var ids = new HashSet<string>(OfEvent("Resident", request.eventId).Select(r => Records.Text(Records.Get(r, "ngsResidentId"))));
            OffsitePrepSurvey s = All<OffsitePrepSurvey>(o => o.eventId == request.eventId).FirstOrDefault();
            var missing = (s?.offsiteComplaintResidents ?? new OffsiteComplaintResident[0]).Where(r => !ids.Contains(r.ngsResidentId ?? ""))
                .Select(r => (r.residentLastName + ", " + r.residentFirstName).Trim(' ', ',') + (Blank(r.intakeId) ? "" : " (intake " + r.intakeId + ")")).ToList();
            return new ValidateComplaintSampleResponse { message = missing.Count == 0 ? null : "Complaint residents not in the sample: " + string.Join("; ", missing) };
        }
    }
}
