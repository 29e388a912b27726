// NHServer (stand-in for the survey server): Resident port, the operations that change or compute
// over the event's residents (its requests name the event by EventKey and the resident by Key).
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.ResidentServiceReference;

namespace NHServer
{
    public partial class Operations
    {
        /// <summary>The event's residents, not the facility's own.</summary>
        List<Resident> Residents(object eventId, Func<Resident, bool> where = null) =>
            All<Resident>(r => Eq(r.eventId, eventId) && !IsFacility(r) && (where == null || where(r)));

        /// <summary>The facility's own resident (complaints about the facility name it) has MDS number -1.</summary>
        static bool IsFacility(object resident) => Eq(Records.Get(resident, "mdsResidentNum"), -1);

        GetFacilityResidentForEventResponse GetFacilityResidentForEvent(GetFacilityResidentForEventRequest request) =>
            new GetFacilityResidentForEventResponse { facilityResidentId = All<Resident>(r => Eq(r.eventId, request.EventKey) && IsFacility(r)).Select(r => r.ngsResidentId).FirstOrDefault() };

        /// <summary>Drops a resident and says which, as the dialog shows it.</summary>
        DeleteResidentResponse DeleteResident(DeleteResidentRequest request)
        {
            Resident r = All<Resident>(x => Eq(x.ngsResidentId, request.Key)).FirstOrDefault();
            if (r != null) _store.Delete(typeof(Resident), o => Eq(((Resident)o).ngsResidentId, request.Key));
            return new DeleteResidentResponse { success = r != null, message = r == null ? NotFound(request.Key) : "Resident " + (r.lastName + ", " + r.firstName).Trim(',', ' ') + " was deleted." };
        }

        /// <summary>Changes one resident of the event; false when the event has no such resident.</summary>
        bool ChangeResident(object eventId, object residentId, Action<Resident> change)
        {
            Resident r = Residents(eventId, x => Eq(x.ngsResidentId, residentId)).FirstOrDefault();
            if (r == null) return false;
            change(r);
            Keep(r, x => Eq(x.eventId, r.eventId) && Eq(x.ngsResidentId, r.ngsResidentId));
            return true;
        }

        static string NotFound(object residentId) => "Resident " + residentId + " is not in the survey.";

        object AllowResidentInUnnecessaryMedicationsSelection(AllowResidentInUnnecessaryMedicationsSelectionRequest request)
        {
            bool ok = ChangeResident(request.EventKey, request.Key, r => r.unnecMedSelectionProhibitionSwitch = "0");
            dynamic resp = new AllowResidentInUnnecessaryMedicationsSelectionResponse();
            Records.Set(resp, "message", ok ? null : NotFound(request.Key));
            return resp;
        }

        /// <summary>A prohibited resident is taken out of the unnecessary-medications selection.</summary>
        object ProhibitResidentFromUnnecessaryMedicationsSelection(ProhibitResidentFromUnnecessaryMedicationsSelectionRequest request)
        {
            bool ok = ChangeResident(request.EventKey, request.Key, r => { r.unnecMedSelectionProhibitionSwitch = "1"; r.unnecMedSelectionSwitch = "0"; });
            dynamic resp = new ProhibitResidentFromUnnecessaryMedicationsSelectionResponse();
            Records.Set(resp, "message", ok ? null : NotFound(request.Key));
            return resp;
        }

        /// <summary>Selects for the unnecessary-medications review the sampled residents not prohibited from it.</summary>
        CalculateUnnecessaryMedicationsResponse CalculateUnnecessaryMedications(CalculateUnnecessaryMedicationsRequest request)
        {
            foreach (Resident r in Residents(request.EventKey))
            {
                bool selected = r.investigateSwitch == 1 && r.unnecMedSelectionProhibitionSwitch != "1";
                ChangeResident(r.eventId, r.ngsResidentId, x =>
                {
                    x.unnecMedSelectionSwitch = selected ? "1" : "0";
                    Records.Set(x, "unnecMedCalculationText", selected ? "In the sample" : x.unnecMedSelectionProhibitionSwitch == "1" ? "Prohibited" : "Not in the sample");
                });
            }
            return new CalculateUnnecessaryMedicationsResponse();
        }

        /// <summary>Unlinks an intake's complaint resident from the event's resident (offsite preparation).</summary>
        ClearIntakeResidentIdResponse ClearIntakeResidentId(ClearIntakeResidentIdRequest request)
        {
            var survey = All<Bravilio.NH.OffsiteServiceReference.OffsitePrepSurvey>(s => Eq(s.eventId, request.EventKey)).FirstOrDefault();
            var hits = (survey?.offsiteComplaintResidents ?? new Bravilio.NH.OffsiteServiceReference.OffsiteComplaintResident[0])
                .Where(c => Eq(c.intakeId, request.IntakeId) && Eq(c.ngsResidentId, request.IntakeResidentId)).ToList();
            foreach (var c in hits) c.ngsResidentId = null;
            if (hits.Count > 0) Keep(survey, s => Eq(s.eventId, survey.eventId));
            return new ClearIntakeResidentIdResponse { success = hits.Count > 0 };
        }

        /// <summary>Copies a surveyor's interview document of one care area of a resident to another care area.</summary>
        CopySampleDocResponse CopySampleDoc(CopySampleDocRequest request)
        {
            var from = All<Bravilio.NH.InterviewServiceReference.InterviewDoc>(d => Eq(d.eventId, request.EventKey) && Eq(d.ngsResidentId, request.Key)
                && Eq(d.careAreaId, request.FromCareAreaId) && (Blank(request.SurveyorId) || Eq(d.surveyorId, request.SurveyorId)));
            foreach (var d in from)
            {
                d.careAreaId = request.ToCareAreaId;
                d.ngsInterviewDocId = _store.NextId("InterviewDoc").ToString();
                Keep(d, o => Eq(o.eventId, d.eventId) && Eq(o.ngsResidentId, d.ngsResidentId) && Eq(o.careAreaId, d.careAreaId) && Eq(o.surveyorId, d.surveyorId));
            }
            return new CopySampleDocResponse { success = from.Count > 0 };
        }

        /// <summary>Moves a resident's interview answers (of the types named, or all) and documents to another resident.</summary>
        MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewsAndSurveysToNewResident(MoveInterviewsAndSurveysToNewResidentRequest request)
        {
            var types = request.InterviewTypes ?? new string[0];
            int moved = 0;
            foreach (var a in All<Bravilio.NH.InterviewServiceReference.InterviewResponse>(a => Eq(a.eventId, request.EventObjId) && Eq(a.ngsResidentId, request.Key)
                && (types.Length == 0 || types.Contains(a.interviewType))))
            {
                _store.Delete(a.GetType(), o => Eq(Records.Get(o, "ngsInterviewResponseId"), a.ngsInterviewResponseId));
                a.ngsResidentId = request.NewResidentObjId;
                _store.Put(a);
                moved++;
            }
            foreach (var d in All<Bravilio.NH.InterviewServiceReference.InterviewDoc>(d => Eq(d.eventId, request.EventObjId) && Eq(d.ngsResidentId, request.Key)))
            {
                _store.Delete(d.GetType(), o => Eq(Records.Get(o, "ngsInterviewDocId"), d.ngsInterviewDocId));
                d.ngsResidentId = request.NewResidentObjId;
                _store.Put(d);
                moved++;
            }
            return new MoveInterviewsAndSurveysToNewResidentResponse { IsSuccess = true, ErrorMessage = moved == 0 ? "Nothing recorded for resident " + request.Key : null };
        }

        /// <summary>A resident has initial-pool data when it has an initial-pool status or any interview answer.</summary>
        ResidentHasInitialPoolDataResponse ResidentHasInitialPoolData(ResidentHasInitialPoolDataRequest request) =>
            new ResidentHasInitialPoolDataResponse
            {
                hasInitialPoolData = Residents(request.EventKey, r => Eq(r.ngsResidentId, request.Key) && !Blank(r.initialPoolStatus)).Count > 0
                    || All<Bravilio.NH.InterviewServiceReference.InterviewResponse>(a => Eq(a.eventId, request.EventKey) && Eq(a.ngsResidentId, request.Key)).Count > 0
            };

        ResetResidentCareAreaRemovedResponse ResetResidentCareAreaRemoved(ResetResidentCareAreaRemovedRequest request)
        {
            CareAreaRemoved c = request.CareAreaRemoved;
            int n = _store.Delete(typeof(CareAreaRemoved), o => Eq(((CareAreaRemoved)o).ngsResidentId, request.Key ?? c?.ngsResidentId)
                && (c == null || Blank(c.careAreaId) || Eq(((CareAreaRemoved)o).careAreaId, c.careAreaId)) && (c == null || Blank(c.eventId) || Eq(((CareAreaRemoved)o).eventId, c.eventId)));
            return new ResetResidentCareAreaRemovedResponse { success = n > 0 };
        }

        ResetResidentSurveyorRemovedResponse ResetResidentSurveyorRemoved(ResetResidentSurveyorRemovedRequest request)
        {
            SurveyorRemoved s = request.SurveyorRemoved;
            int n = _store.Delete(typeof(SurveyorRemoved), o => Eq(((SurveyorRemoved)o).ngsResidentId, request.Key ?? s?.ngsResidentId)
                && (s == null || Blank(s.staffId) || Eq(((SurveyorRemoved)o).staffId, s.staffId)) && (s == null || Blank(s.eventId) || Eq(((SurveyorRemoved)o).eventId, s.eventId)));
            return new ResetResidentSurveyorRemovedResponse { success = n > 0 };
        }

        ResetSurveyorSortsForEventIdAndSurveyorIdResponse ResetSurveyorSortsForEventIdAndSurveyorId(ResetSurveyorSortsForEventIdAndSurveyorIdRequest request)
        {
            _store.Delete(typeof(SurveyorSort), o => Eq(((SurveyorSort)o).eventId, request.EventKey) && Eq(((SurveyorSort)o).staffId, request.SurveyorId));
            return new ResetSurveyorSortsForEventIdAndSurveyorIdResponse();
        }

        Resident[] GetResidentsForEventAndAssignedSurveyor(GetResidentsForEventAndAssignedSurveyorRequest request) =>
            Residents(request.EventKey, r => Eq(r.assignedSurveyor, request.SurveyorKey)).ToArray();

        Resident[] GetResidentsForEventAndInvestigateSwitch(GetResidentsForEventAndInvestigateSwitchRequest request) =>
            Residents(request.EventKey, r => r.investigateSwitch == request.InvestigateSwitch).ToArray();

        GetCountOfResidentsforEventandInvestigateSwitchResponse GetCountOfResidentsforEventandInvestigateSwitch(GetCountOfResidentsforEventandInvestigateSwitchRequest request) =>
            new GetCountOfResidentsforEventandInvestigateSwitchResponse { countOfResidents = Residents(request.EventKey, r => r.investigateSwitch == request.InvestigateSwitch).Count };

        GetCountOfInitialPoolResidentsforEventResponse GetCountOfInitialPoolResidentsforEvent(GetCountOfInitialPoolResidentsforEventRequest request) =>
            new GetCountOfInitialPoolResidentsforEventResponse { countOfInitialPoolResidents = Residents(request.EventKey, r => !Blank(r.initialPoolStatus)).Count.ToString() };

        GetCountOfInitialPoolResidentsforEventAndStaffResponse GetCountOfInitialPoolResidentsforEventAndStaff(GetCountOfInitialPoolResidentsforEventAndStaffRequest request) =>
            new GetCountOfInitialPoolResidentsforEventAndStaffResponse { countOfInitialPoolResidents = Residents(request.EventKey, r => !Blank(r.initialPoolStatus) && Eq(r.assignedSurveyor, request.StaffKey)).Count };

        /// <summary>Residents chosen offsite (offsiteSwitch 1) and the others in the sample.</summary>
        GetCountOfOffsiteComplaintResidentsforEventResponse GetCountOfOffsiteComplaintResidentsforEvent(GetCountOfOffsiteComplaintResidentsforEventRequest request) =>
            new GetCountOfOffsiteComplaintResidentsforEventResponse { countOfOffsiteComplaintResidents = Residents(request.EventKey, r => r.offsiteSwitch == 1).Count };

        GetCountOfNonOffsiteComplaintResidentsforEventResponse GetCountOfNonOffsiteComplaintResidentsforEvent(GetCountOfNonOffsiteComplaintResidentsforEventRequest request) =>
            new GetCountOfNonOffsiteComplaintResidentsforEventResponse { countOfNonOffsiteComplaintResidents = Residents(request.EventKey, r => r.offsiteSwitch != 1 && r.investigateSwitch == 1).Count };
    }
}
