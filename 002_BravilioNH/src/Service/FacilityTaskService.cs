using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Runtime class registered by ViewModelLocator. Its members are written with the service's proxy
    /// in the issue that completes the services; until then each throws NotImplementedException.
    /// </summary>
    public partial class FacilityTaskService : IFacilityTaskService
    {
        public FacilityTaskModel.MedAdmin GetMedAdmin(string inStaffID)
        {
            throw new System.NotImplementedException();
        }

        public List<FacilityTaskModel> GetFacilityTasks()
        {
            throw new System.NotImplementedException();
        }

        public List<FacilityTaskModel.TaskMatrix> GetTaskMatrix(string inEventId, string inTaskId, string inStaffId)
        {
            throw new System.NotImplementedException();
        }

        public int GetCountOfMatrixAndResponseByTaskIdAndStaffId(string inEventId, string inTaskId, string inStaffId)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel.TaskMatrix SaveFacilityTaskMatrix(FacilityTaskModel.TaskMatrix ioTaskMatrix)
        {
            throw new System.NotImplementedException();
        }

        public void GetFacilityTaskDefnInfo(FacilityTaskModel ioModel)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel GetFacilityTaskCEs(FacilityTaskModel ioTask)
        {
            throw new System.NotImplementedException();
        }

        public string FacilityTasksTrigger(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public string ArbitrationTaskTrigger(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel.Response SaveFacilityTaskCEResponse(FacilityTaskModel.Probe ioProbe, FacilityTaskModel.Response inResponse, List<FacilityTaskModel.Probe> outUpdatedProbes)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel.Response.Tag SaveFacilityTaskResponseTags(FacilityTaskModel.Probe ioProbe, FacilityTaskModel.Response.Tag inNgsResponseTag)
        {
            throw new System.NotImplementedException();
        }

        public ObservableCollection<FacilityTaskModel.Surveyor> SaveFacilityTaskAssignedSurveyors(string inEventId, string inTaskId, List<string> inStaffIds)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel AddFacilityTask(string inEventId, string inTaskId, string inStaffId)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel RemoveFacilityTask(string inEventId, string inTaskId, string inStaffId, string inDeletionReason)
        {
            throw new System.NotImplementedException();
        }

        public List<FacilityTaskModel> GetAbsentFacilityTasks(string inEventId)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel SetFacilityTaskComplaintSwitch(string inEventId, string inTaskId, string inStaffId, string inTaskComplaintSwitch, string inIntakeIdList)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel GetResidents(FacilityTaskModel ioTask)
        {
            throw new System.NotImplementedException();
        }

        public bool AddOrUpdateResident(FacilityTaskModel.Resident[] inResidentList)
        {
            throw new System.NotImplementedException();
        }

        public bool RemoveResident(FacilityTaskModel.Resident inResident)
        {
            throw new System.NotImplementedException();
        }

        public string ResidentInterviewDocumentation(string inViewType, FacilityTaskModel.Resident inSrcResident)
        {
            throw new System.NotImplementedException();
        }

        public string ResidentInterviewDocumentationByTaskId(string inResident, string inTask)
        {
            throw new System.NotImplementedException();
        }

        public string AllResidentInterviewDocumentation(string facilityTask)
        {
            throw new System.NotImplementedException();
        }

        public string SaveSurveyor(FacilityTaskModel.Surveyor inSrvyr)
        {
            throw new System.NotImplementedException();
        }

        public string SaveCENotes(FacilityTaskModel.Probe inProbe)
        {
            throw new System.NotImplementedException();
        }

        public FacilityTaskModel.MedAdmin SaveMedAdmin(FacilityTaskModel.MedAdmin inMedAdmin)
        {
            throw new System.NotImplementedException();
        }

        public bool SaveMedStorage(FacilityTaskModel.MedStorage inMedStorage)
        {
            throw new System.NotImplementedException();
        }

        public bool SavePrimarySurveyor(string inEventId, string inTaskId, string inStaffId)
        {
            throw new System.NotImplementedException();
        }

        public List<string> GetAssociatedCareAreaIDs(string inEventId, string inTaskId)
        {
            throw new System.NotImplementedException();
        }

        public Dictionary<string, Dictionary<string, string>> GetAllCitedTags(string inEventID)
        {
            throw new System.NotImplementedException();
        }

        public string GetAllSurveyorsNotes(string inEventID, string inTaskID)
        {
            throw new System.NotImplementedException();
        }
    }
}
