using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    /// <summary>
    /// Design-time facility tasks: no tasks, and each save hands back what it was given.
    /// </summary>
    public partial class FacilityTaskService : IFacilityTaskService
    {
        public FacilityTaskModel.MedAdmin GetMedAdmin(string inStaffID)
        {
            return new FacilityTaskModel.MedAdmin();
        }

        public List<FacilityTaskModel> GetFacilityTasks()
        {
            return new List<FacilityTaskModel>();
        }

        public List<FacilityTaskModel.TaskMatrix> GetTaskMatrix(string inEventId, string inTaskId, string inStaffId)
        {
            return new List<FacilityTaskModel.TaskMatrix>();
        }

        public int GetCountOfMatrixAndResponseByTaskIdAndStaffId(string inEventId, string inTaskId, string inStaffId)
        {
            return 0;
        }

        public FacilityTaskModel.TaskMatrix SaveFacilityTaskMatrix(FacilityTaskModel.TaskMatrix ioTaskMatrix)
        {
            return ioTaskMatrix;
        }

        public void GetFacilityTaskDefnInfo(FacilityTaskModel ioModel)
        {
        }

        public FacilityTaskModel GetFacilityTaskCEs(FacilityTaskModel ioTask)
        {
            return ioTask;
        }

        public string FacilityTasksTrigger(string inEventId)
        {
            return "";
        }

        public string ArbitrationTaskTrigger(string inEventId)
        {
            return "";
        }

        public FacilityTaskModel.Response SaveFacilityTaskCEResponse(FacilityTaskModel.Probe ioProbe, FacilityTaskModel.Response inResponse, List<FacilityTaskModel.Probe> outUpdatedProbes)
        {
            return inResponse;
        }

        public FacilityTaskModel.Response.Tag SaveFacilityTaskResponseTags(FacilityTaskModel.Probe ioProbe, FacilityTaskModel.Response.Tag inNgsResponseTag)
        {
            return inNgsResponseTag;
        }

        public ObservableCollection<FacilityTaskModel.Surveyor> SaveFacilityTaskAssignedSurveyors(string inEventId, string inTaskId, List<string> inStaffIds)
        {
            return new ObservableCollection<FacilityTaskModel.Surveyor>();
        }

        public FacilityTaskModel AddFacilityTask(string inEventId, string inTaskId, string inStaffId)
        {
            return new FacilityTaskModel();
        }

        public FacilityTaskModel RemoveFacilityTask(string inEventId, string inTaskId, string inStaffId, string inDeletionReason)
        {
            return new FacilityTaskModel();
        }

        public List<FacilityTaskModel> GetAbsentFacilityTasks(string inEventId)
        {
            return new List<FacilityTaskModel>();
        }

        public FacilityTaskModel SetFacilityTaskComplaintSwitch(string inEventId, string inTaskId, string inStaffId, string inTaskComplaintSwitch, string inIntakeIdList)
        {
            return new FacilityTaskModel();
        }

        public FacilityTaskModel GetResidents(FacilityTaskModel ioTask)
        {
            return ioTask;
        }

        public bool AddOrUpdateResident(FacilityTaskModel.Resident[] inResidentList)
        {
            return true;
        }

        public bool RemoveResident(FacilityTaskModel.Resident inResident)
        {
            return true;
        }

        public string ResidentInterviewDocumentation(string inViewType, FacilityTaskModel.Resident inSrcResident)
        {
            return "";
        }

        public string ResidentInterviewDocumentationByTaskId(string inResident, string inTask)
        {
            return "";
        }

        public string AllResidentInterviewDocumentation(string facilityTask)
        {
            return "";
        }

        public string SaveSurveyor(FacilityTaskModel.Surveyor inSrvyr)
        {
            return "";
        }

        public string SaveCENotes(FacilityTaskModel.Probe inProbe)
        {
            return "";
        }

        public FacilityTaskModel.MedAdmin SaveMedAdmin(FacilityTaskModel.MedAdmin inMedAdmin)
        {
            return inMedAdmin;
        }

        public bool SaveMedStorage(FacilityTaskModel.MedStorage inMedStorage)
        {
            return true;
        }

        public bool SavePrimarySurveyor(string inEventId, string inTaskId, string inStaffId)
        {
            return true;
        }

        public List<string> GetAssociatedCareAreaIDs(string inEventId, string inTaskId)
        {
            return new List<string>();
        }

        public Dictionary<string, Dictionary<string, string>> GetAllCitedTags(string inEventID)
        {
            return new Dictionary<string, Dictionary<string, string>>();
        }

        public string GetAllSurveyorsNotes(string inEventID, string inTaskID)
        {
            return "";
        }
    }
}
