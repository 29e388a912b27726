using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bravilio.NH.Model;
using Bravilio.NH.ResidentServiceReference;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Runtime class registered by ViewModelLocator. Its members are written with the service's proxy
    /// in the issue that completes the services; until then each throws NotImplementedException.
    /// </summary>
    public partial class ResidentService : IResidentService
    {
        public ResidentModel GetResident(string inResidentInternalId, out string inErrorMessage)
        {
            inErrorMessage = "";
            throw new System.NotImplementedException();
        }

        public void SetFacilityResidentId()
        {
            throw new System.NotImplementedException();
        }

        public List<ResidentModel> GetResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public List<ResidentModel> GetResidentsForEventAndAssignedSurveyor(string inEventId, string inAssignedSurveyor, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public List<ResidentModel> GetResidentsForEventAndInterviewReasons(string inEventId, string inInterviewReasons, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public long GetCountOfResidentsforEventandInvestigateSwitch(string inEventId, int inSwitchVal)
        {
            throw new System.NotImplementedException();
        }

        public long GetCountOfOffsiteComplaintResidentsforEvent(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public long GetCountOfNonOffsiteComplaintResidentsforEvent(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public long GetCountOfInitialPoolResidentsforEvent(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public long GetCountOfInitialPoolResidentsforEventAndStaff(string inEventId, string inAssignedSurveyor)
        {
            throw new System.NotImplementedException();
        }

        public List<ResidentModel> GetResidentsForEventAndInvestigateSwitch(string inEventId, int inInvestigateSwitch, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public List<ResidentModel> GetSampleCandidatesForEvent(string inEventId, bool includeFacility = false)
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

        public Dictionary<string, string> GetSampleMenuMapForMenu(string inMenuId)
        {
            throw new System.NotImplementedException();
        }

        public ClosedRecordResidentModel GetClosedRecordCandidate(string inEventId, string inResidentId)
        {
            throw new System.NotImplementedException();
        }

        public List<ClosedRecordResidentModel> GetClosedRecordCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public List<ClosedRecordResidentModel> GetAllIncClosedResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewResponses(string sourceResidentID, string destinationResidentID, List<string> interviewTypes)
        {
            throw new System.NotImplementedException();
        }

        public DeleteResidentResponse DeleteResident(string residentID)
        {
            throw new System.NotImplementedException();
        }

        public string GetRoCompIPScreeningCriteriaForResidentAndEvent(string inEventId, string inResidentInternalId)
        {
            throw new System.NotImplementedException();
        }

        public string CalculateUnnecessaryMedications(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public string GetSurveyorRemovedTextforEventAndResident(string inEventId, string inResidentInternalId)
        {
            throw new System.NotImplementedException();
        }

        public string GetROTbpSANgsResidentId(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public List<SampleAreaResidentsModel> GetCareAreaSampleCandidatesForEvent(string inEventId, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public bool copySampleDocForResidentCareArea(string inEventId, string inResidentID, string inToCareAreaId, string inFromCareAreaId, string inSurveyorId)
        {
            throw new System.NotImplementedException();
        }

        public List<CareAreaResidentsModel> GetCareAreaResidentsForEvent(string inEventId, bool includeFacility = false)
        {
            throw new System.NotImplementedException();
        }

        public ResidentModel SaveResident(ResidentModel inResident, bool deleteData = false)
        {
            throw new System.NotImplementedException();
        }

        public ObservableCollection<ResidentInterviewReasonModel> SaveResidentInterviewReasons(string inResidentInternalId, ObservableCollection<ResidentInterviewReasonModel> inResidentInterviewReasons)
        {
            throw new System.NotImplementedException();
        }

        public ObservableCollection<ResidentSurveyorSortModel> SaveResidentSurveyorSorts(string inResidentInternalId, ObservableCollection<ResidentSurveyorSortModel> inResidentSurveyorSorts)
        {
            throw new System.NotImplementedException();
        }

        public ResidentSurveyorRemovedModel SaveResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved)
        {
            throw new System.NotImplementedException();
        }

        public void SaveResidentCareAreas(ObservableCollection<ResidentTriggeredCareAreaModel> inCAResp)
        {
            throw new System.NotImplementedException();
        }

        public void SaveSingleCareAreasResponse(ResidentTriggeredCareAreaRespModel inCAResp, bool skipRules = false)
        {
            throw new System.NotImplementedException();
        }

        public bool SaveClosedRecordResident(ClosedRecordResidentModel inResident)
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

        public void ResetSurveyorSorts()
        {
            throw new System.NotImplementedException();
        }

        public ResidentSurveyorRemovedModel GetSpecificResidentSurveyorRemoved(string inResidentInternalId, string inEventId, string inSurveyorId)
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

        public bool ResetResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved)
        {
            throw new System.NotImplementedException();
        }

        public bool ResidentHasInitialPoolData(string inResidentId, string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public bool clearIntakeResidentId(string intakeResidentId, string intakeId, List<string> taskNames)
        {
            throw new System.NotImplementedException();
        }

        public void GetAreasNeededByEventId(string inEventId, out bool needsDialysis, out bool needsHospice, out bool needsVent, out int tbpFurtherInvestigateCount, out int tbpNoIssueCount, out int infectionTaskResidentsWithTBPNoIssueCount)
        {
            needsDialysis = false;
            needsHospice = false;
            needsVent = false;
            tbpFurtherInvestigateCount = 0;
            tbpNoIssueCount = 0;
            infectionTaskResidentsWithTBPNoIssueCount = 0;
            throw new System.NotImplementedException();
        }
    }
}
