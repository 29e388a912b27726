using Bravilio.NH.ResidentServiceReference;
using System;
using System.Collections.Generic;
using System.Linq;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Design-time resident service that serves three fixed residents built once in the
    /// constructor. Only the read operations are answered; other members throw
    /// NotImplementedException, so screens that call them fail at design time.
    /// </summary>
    public class ResidentService : IResidentService
    {

        private List<ResidentModel> residents;
        private List<CareAreaResidentsModel> caresidents;
        private List<SampleAreaResidentsModel> saresidents;

        #region Constructors

        public ResidentService()
        {
            // The lists must be filled here, because every lookup below reads them and would throw
            // on a null list before this runs.
            InitResidents();
        }

        #endregion

        #region Methods

        public ResidentModel GetResident(string inNgsResidentId, out string inErrorMessage)
        {
            // Always empty, since a lookup in memory has no error to report; a caller can treat an
            // empty message as success.
            inErrorMessage = "";
            // Returns null when no resident has the given id. A resident whose NgsResidentId is
            // null makes Equals throw.
            return residents.Find(resident => resident.NgsResidentId.Equals(inNgsResidentId));
        }

        /// <summary>
        /// includeFacility is ignored here and in the other filters that take it.
        /// </summary>
        public List<ResidentModel> GetResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            // All three residents carry App.EventId, so any other event id gives an empty list.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId));
        }

        public string GetROTbpSANgsResidentId(string inEventId)
        {
            return "";
        }

        public List<ResidentModel> GetResidentsForEventAndAssignedSurveyor(string inEventId, string inAssignedSurveyor, bool includeFacility = false)
        {
            // Only resident "1" (App.StaffId) or residents "2" and "3" ("12345") can match,
            // depending on the staff id passed.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId) && resident.AssignedSurveyor.Equals(inAssignedSurveyor));
        }

        public List<ResidentModel> GetResidentsForEventAndInterviewReasons(string inEventId, string inInterviewReasons, bool includeFacility = false)
        {
            // ResidentInterviewReasons holds a collection, so comparing it with a string never
            // matches and this always returns an empty list.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId) && resident.ResidentInterviewReasons.Equals(inInterviewReasons));
        }

        /// <summary>
        /// Every count method returns the total of three whatever the event or filter, so design
        /// views show the same number everywhere.
        /// </summary>
        public long GetCountOfOffsiteComplaintResidentsforEvent(string inEventId)
        {
            return residents.Count;
        }

        public long GetCountOfNonOffsiteComplaintResidentsforEvent(string inEventId)
        {
            return residents.Count;
        }

        public long GetCountOfInitialPoolResidentsforEvent(string inEventId)
        {
            return residents.Count;
        }

        public long GetCountOfResidentsforEventandInvestigateSwitch(string inEventId, int inSwitchVal)
        {
            return residents.Count;
        }

        public long GetCountOfInitialPoolResidentsforEventAndStaff(string inEventId, string inAssignedSurveyor)
        {
            return residents.Count;
        }

        public List<ResidentModel> GetSampleCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            // Every sample resident has both switches set to 1, so all residents of the event
            // match before the interview-reason test is reached.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId) && 
                (
                    resident.PreInvestigateSwitch.Equals(1) || resident.InvestigateSwitch.Equals(1)
                    ||
                    resident.ResidentInterviewReasons.Equals("05")
                ));
        }

        public ClosedRecordResidentModel GetClosedRecordCandidate(string inEventId, string inResidentId)
        {
            throw new System.NotImplementedException();
        }

        public List<ClosedRecordResidentModel> GetClosedRecordCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public List<SampleMenuModel> GetSampleMenuForEvent(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public SampleMenuModel GetSampleMenuItem(string inEventId, string inMenuId)
        {
            throw new System.NotImplementedException();
        }

        public System.Collections.Generic.Dictionary<string, string> GetSampleMenuMapForMenu(string inMenuId)
        {
            throw new System.NotImplementedException();
        }

        public List<ClosedRecordResidentModel> GetAllIncClosedResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public bool FinalizeClosedRecordSample(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public bool copySampleDocForResidentCareArea(string inEventId, string inResidentID, string inToCareAreaId, string inFromCareAreaId, string inSurveyorId)
        {
            throw new System.NotImplementedException();
        }

        public void GetAreasNeededByEventId(string inEventId, out bool needsDialysis, out bool needsHospice, out bool needsVent, out int tbpFurtherInvestigateCount, out int tbpNoIssueCount, out int infectionTaskResidentsWithTBPNoIssueCount)
        {
            throw new System.NotImplementedException();
        }

        public string GetRoCompIPScreeningCriteriaForResidentAndEvent(string inEventId, string inResidentInternalId)
        {
            throw new System.NotImplementedException();
        }

        public void SetFacilityResidentId()
        {
            throw new System.NotImplementedException();
        }

        public string GetSurveyorRemovedTextforEventAndResident(string inEventId, string inResidentInternalId)
        {
            throw new System.NotImplementedException();
        }

        public ResidentSurveyorRemovedModel GetSpecificResidentSurveyorRemoved(string inResidentInternalId, string inEventId, string inSurveyorId)
        {
            throw new System.NotImplementedException();
        }

        public bool ResidentHasInitialPoolData(string inResidentId, string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public bool ResetResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved)
        {
            throw new System.NotImplementedException();
        }

        public List<ResidentModel> GetResidentsForEventAndInvestigateSwitch(string inEventId, int inInvestigateSwitch, bool includeFacility = false)
        {
            // Filters on PreInvestigateSwitch even though the parameter is named for the
            // investigate switch; for the sample data both are 1, so passing 1 returns all three
            // and any other value returns none.
            return residents.FindAll(resident => resident.EventId.Equals(inEventId) && resident.PreInvestigateSwitch.Equals(inInvestigateSwitch));
        }

        public List<CareAreaResidentsModel> GetCareAreaResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            // Returns the shared list itself, not a copy, and ignores the event id; changes a
            // caller makes show up in later calls.
            return caresidents;
        }

        public List<SampleAreaResidentsModel> GetCareAreaSampleCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            // saresidents is never assigned in InitResidents, so this returns null.
            return saresidents;
        }

        public MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewResponses(string sourceResidentID, string destinationResidentID, System.Collections.Generic.List<string> interviewTypes)
        {
            throw new System.NotImplementedException();
        }

        public DeleteResidentResponse DeleteResident(string eesidentId)
        {
            throw new System.NotImplementedException();
        }

        public string CalculateUnnecessaryMedications(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public ResidentModel SaveResident(ResidentModel inResident, bool deleteData = false)
        {
            throw new System.NotImplementedException();
        }

        public bool SaveClosedRecordResident(ClosedRecordResidentModel inResident)
        {
            throw new System.NotImplementedException();
        }

        public System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel> SaveResidentInterviewReasons(string inResidentInternalId, System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel> inResidentInterviewReasons)
        {
            throw new System.NotImplementedException();
        }

        public System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel> SaveResidentSurveyorSorts(string inResidentInternalId, System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel> inResidentSurveyorSorts)
        {
            throw new System.NotImplementedException();
        }

        public void ResetSurveyorSorts()
        {
            throw new System.NotImplementedException();
        }

        public ResidentSurveyorRemovedModel SaveResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved)
        {
            throw new System.NotImplementedException();
        }

        public void SaveResidentCareAreas(System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel> inCAResp)
        {
            throw new System.NotImplementedException();
        }

        public void SaveSingleCareAreasResponse(ResidentTriggeredCareAreaRespModel inCAResp, bool skipRules = false)
        {
            throw new System.NotImplementedException();
        }

        public string getInterviewDocForResidentCareArea(string inEventId, string inResidentID, string inCareAreaId, string inSurveyorId = null)
        {
            throw new System.NotImplementedException();
        }

        public string ProhibitResidentFromUnnecessaryMedicationsSelection(ResidentModel inResident)
        {
            throw new System.NotImplementedException();
        }

        public string AllowResidentInUnnecessaryMedicationsSelection(ResidentModel inResident)
        {
            throw new System.NotImplementedException();
        }

        public ResidentCareAreaRemovedModel GetSpecificResidentCareAreaRemoved(string inResidentInternalId, string inEventId, string inCareAreaId)
        {
            throw new System.NotImplementedException();
        }

        public bool ResetResidentCareAreaRemoved(ResidentCareAreaRemovedModel inResidentCareAreaRemoved)
        {
            throw new System.NotImplementedException();
        }

        public ResidentCareAreaRemovedModel SaveResidentCareAreaRemoved(ResidentCareAreaRemovedModel inResidentCareAreaRemoved)
        {
            throw new System.NotImplementedException();
        }

        public bool clearIntakeResidentId(string intakeResidentId, string intakeId, System.Collections.Generic.List<string> taskNames)
        {
            throw new System.NotImplementedException();
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Builds the residents before the care-area groups, because each group is computed from
        /// the residents' CareAreas when it is added; a resident added after a group is built will
        /// not appear in it.
        /// </summary>
        private void InitResidents()
        {
            residents = new List<ResidentModel>();

            ResidentModel newResident = new ResidentModel
            {
                NgsResidentId = "1",
                InvestigateSwitch = 1,
                PreInvestigateSwitch = 1,
                EventId = App.EventId,
                MdsResidentNum = 1,
                SurveyResidentNum = 1,
                LastName = "Smith",
                FirstName = "Jane",
                MiddleName = "A",
                RoomNumber = "111A",
                InterviewStatus = "01",
                BimsScore = "23",
                DateOfAdmission = new DateTime(1999, 3, 17),
                OtherText = "",
                AssignedSurveyor = App.StaffId,
                InterviewCompleteSwitch = 1,
                ObservationsCompleteSwitch = 1,
                RecordreviewCompleteSwitch = 1
            };
            // This first collection is replaced two lines down before it is used, so only reason
            // "102" (code "03") ends up on resident "1".
            var residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "101", NgsResidentId = "1", EventId = App.EventId, ReasonInterviewedCode = "01", ReasonOtherText = "" });
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "102", NgsResidentId = "1", EventId = App.EventId, ReasonInterviewedCode = "03", ReasonOtherText = "" });
            // ResidentInterviewReasons stays a collection, so the string compare in
            // GetResidentsForEventAndInterviewReasons and the "05" test in
            // GetSampleCandidatesForEvent never match it.
            newResident.ResidentInterviewReasons = residentInterviewReasons;

            var residentSurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>();
            residentSurveyorSorts.Add(new ResidentSurveyorSortModel { NgsResidentSurveyorSortId = "101", NgsResidentId = "1", EventId = App.EventId, StaffId = "RWEST", StaffSortValue = 3 });
            // Copies the sort list into a new collection, so the local list can be reassigned for
            // the next resident without touching this one.
            newResident.SurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>(residentSurveyorSorts);

            var residentAreas = new System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel>();
            residentAreas.Add(new ResidentTriggeredCareAreaModel { CareAreaId = "CA004", Description = "Abuse" });
            newResident.CareAreas = residentAreas;
            residents.Add(newResident);

            newResident = new ResidentModel
            {
                NgsResidentId = "2",
                InvestigateSwitch = 1,
                PreInvestigateSwitch = 1,
                EventId = App.EventId,
                MdsResidentNum = 2,
                SurveyResidentNum = 222,
                LastName = "Chamberlain",
                FirstName = "Elizabeth",
                MiddleName = "E",
                RoomNumber = "112A",
                InterviewStatus = "01",
                BimsScore = "23",
                DateOfAdmission = new DateTime(1998, 6, 2),
                OtherText = "",
                AssignedSurveyor = "12345",
                InterviewCompleteSwitch = 0,
                ObservationsCompleteSwitch = 0,
                RecordreviewCompleteSwitch = 1
            };
            // Only the second collection is kept, so resident "2" ends up with reason "104" (code
            // "05").
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "103", NgsResidentId = "2", EventId = App.EventId, ReasonInterviewedCode = "04", ReasonOtherText = "" });
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "104", NgsResidentId = "2", EventId = App.EventId, ReasonInterviewedCode = "05", ReasonOtherText = "" });
            newResident.ResidentInterviewReasons = residentInterviewReasons;

            residentSurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>();
            // The sort row repeats id "101" and NgsResidentId "1" for resident "2"; the ids are
            // not kept unique per resident.
            residentSurveyorSorts.Add(new ResidentSurveyorSortModel { NgsResidentSurveyorSortId = "101", NgsResidentId = "1", EventId = App.EventId, StaffId = "RWEST", StaffSortValue = 1 });
            newResident.SurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>(residentSurveyorSorts);

            residentAreas = new System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel>();
            residentAreas.Add(new ResidentTriggeredCareAreaModel { CareAreaId = "CA035", Description = "Smoking" });
            newResident.CareAreas = residentAreas;
            residents.Add(newResident);

            newResident = new ResidentModel
            {
                NgsResidentId = "3",
                InvestigateSwitch = 1,
                PreInvestigateSwitch = 1,
                EventId = App.EventId,
                MdsResidentNum = 3,
                SurveyResidentNum = 3,
                LastName = "Mason",
                FirstName = "Charles",
                MiddleName = "J",
                RoomNumber = "113A",
                InterviewStatus = "01",
                BimsScore = "23",
                DateOfAdmission = new DateTime(1996, 7, 28),
                OtherText = "",
                AssignedSurveyor = "12345",
                InterviewCompleteSwitch = 1,
                ObservationsCompleteSwitch = 0,
                RecordreviewCompleteSwitch = 0
            };
            // Again only the second collection is kept, so resident "3" ends up with reason "106"
            // (code "01").
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "105", NgsResidentId = "3", EventId = App.EventId, ReasonInterviewedCode = "03", ReasonOtherText = "" });
            residentInterviewReasons = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            residentInterviewReasons.Add(new ResidentInterviewReasonModel { NgsResidentInterviewReasonId = "106", NgsResidentId = "3", EventId = App.EventId, ReasonInterviewedCode = "01", ReasonOtherText = "" });
            newResident.ResidentInterviewReasons = residentInterviewReasons;

            residentSurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>();
            residentSurveyorSorts.Add(new ResidentSurveyorSortModel { NgsResidentSurveyorSortId = "101", NgsResidentId = "1", EventId = App.EventId, StaffId = "RWEST", StaffSortValue = 2 });
            newResident.SurveyorSorts = new System.Collections.ObjectModel.ObservableCollection<ResidentSurveyorSortModel>(residentSurveyorSorts);

            residentAreas = new System.Collections.ObjectModel.ObservableCollection<ResidentTriggeredCareAreaModel>();
            residentAreas.Add(new ResidentTriggeredCareAreaModel { CareAreaId = "CA004", Description = "Abuse" });
            newResident.CareAreas = residentAreas;
            residents.Add(newResident);

            // Each group holds the residents whose CareAreas contain its id: CA004 gets residents
            // "1" and "3", CA035 gets resident "2".
            caresidents = new List<CareAreaResidentsModel>();
            caresidents.Add(new CareAreaResidentsModel
            {
                NgsDefinitionCareAreaId = "01A3A071-B66E-4BD9-9902-ED6F77761AC3",
                VersionNum = 1,
                CareAreaId = "CA004",
                Description = "Abuse",
                ShortDescription = "Abuse",
                SortOrder = 4,
                ResidentModels = new System.Collections.ObjectModel.ObservableCollection<ResidentModel>(residents.FindAll(p => p.CareAreas.Where(q => q.CareAreaId == "CA004").ToList().Count > 0)),
                RevisionNum = 0,
                CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM"),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM"),
                LastUpdatedBy = "ZALLENIX",
            });
            // The Dialysis group filters on "CA035", so it shows the same resident as Smoking.
            caresidents.Add(new CareAreaResidentsModel
            {
                NgsDefinitionCareAreaId = "0FA37773-FD6B-48AB-A61E-AA17893396BC",
                VersionNum = 1,
                CareAreaId = "CA032",
                Description = "Dialysis",
                ShortDescription = "Dialysis",
                SortOrder = 32,
                ResidentModels = new System.Collections.ObjectModel.ObservableCollection<ResidentModel>(residents.FindAll(p => p.CareAreas.Where(q => q.CareAreaId == "CA035").ToList().Count > 0)),
                RevisionNum = 0,
                CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM"),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM"),
                LastUpdatedBy = "ZALLENIX",
            });
            caresidents.Add(new CareAreaResidentsModel
            {
                NgsDefinitionCareAreaId = "04863A35-B3D3-43AA-B466-FACBAFBF6DA2",
                VersionNum = 1,
                CareAreaId = "CA035",
                Description = "Smoking",
                ShortDescription = "Smoking",
                SortOrder = 35,
                ResidentModels = new System.Collections.ObjectModel.ObservableCollection<ResidentModel>(residents.FindAll(p => p.CareAreas.Where(q => q.CareAreaId == "CA035").ToList().Count > 0)),
                RevisionNum = 0,
                CreatedDate = DateTime.Parse("12/21/2016 12:00:00 AM"),
                CreatedBy = "ZALLENIX",
                LastUpdatedDate = DateTime.Parse("12/21/2016 12:00:00 AM"),
                LastUpdatedBy = "ZALLENIX",
            });
        }

        #endregion
    }
}
