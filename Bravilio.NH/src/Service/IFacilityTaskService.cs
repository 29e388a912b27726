using Bravilio.NH.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bravilio.NH.Service
{
    using Bravilio.NH;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IFacilityTaskService
    {
        /// <summary>
        /// Get the MedAdmin information for this event
        /// </summary>
        /// <param name="inStaffID">Staff ID to match</param>
        /// <returns>MedAdmin information</returns>
        FacilityTaskModel.MedAdmin GetMedAdmin(string inStaffID);

        /// <summary>
        /// Get Facility Tasks
        /// </summary>
        /// <returns>List of FacilityTasks</returns>
        List<FacilityTaskModel> GetFacilityTasks();

        /// <summary>
        /// Get Facility Matrix list
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inTaskId">Facility Task Id</param>
        /// <param name="inStaffId">Assigned Surveyor Id</param>
        /// <returns>List of Matrices</returns>
        List<FacilityTaskModel.TaskMatrix> GetTaskMatrix(string inEventId, string inTaskId, string inStaffId);

        /// <summary>
        /// Determines what type of task matrix should be displayed
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inTaskId">Facility Task Id</param>
        /// <param name="inStaffId">Assigned Surveyor Id</param>
        /// <returns>count of matrices</returns>
        int GetCountOfMatrixAndResponseByTaskIdAndStaffId(string inEventId, string inTaskId, string inStaffId);

        /// <summary>
        /// Save Facility Task Matrix
        /// </summary>
        /// <param name="ioTaskMatrix">Task matrix data to save</param>
        /// <returns>Updated task matrix data</returns>
        FacilityTaskModel.TaskMatrix SaveFacilityTaskMatrix(FacilityTaskModel.TaskMatrix ioTaskMatrix);

        /// <summary>
        /// Get definition info for Facility Task
        /// </summary>
        /// <param name="ioModel">Task</param>
        void GetFacilityTaskDefnInfo(FacilityTaskModel ioModel);

        /// <summary>
        /// Get CEs for Facility Task
        /// </summary>
        /// <param name="ioTask">Task</param>
        /// <returns>Task</returns>
        FacilityTaskModel GetFacilityTaskCEs(FacilityTaskModel ioTask);

        /// <summary>
        /// Determine if the Facility Task must be triggered or not
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>Trigger status</returns>
        string FacilityTasksTrigger(string inEventId);

        /// <summary>
        /// Determine if the Arbitration Task must be triggered or not
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>Trigger status</returns>
        string ArbitrationTaskTrigger(string inEventId);

        /// <summary>
        /// Save response to a probe
        /// </summary>
        /// <param name="ioProbe">Probe that is being responded to</param>
        /// <param name="inResponse">Response being saved</param>
        /// <param name="outUpdatedProbes">Probes with rules applied</param>
        /// <returns>Response</returns>
        FacilityTaskModel.Response SaveFacilityTaskCEResponse(FacilityTaskModel.Probe ioProbe,
            FacilityTaskModel.Response inResponse, List<FacilityTaskModel.Probe> outUpdatedProbes);

        /// <summary>
        /// Save a specific response tag 
        /// </summary>
        /// <param name="ioProbe">The parent Response is Probe</param>
        /// <param name="inNgsResponseTag">Tag to save</param>
        /// <returns>NgsResponseTag</returns>
        FacilityTaskModel.Response.Tag SaveFacilityTaskResponseTags(FacilityTaskModel.Probe ioProbe,
            FacilityTaskModel.Response.Tag inNgsResponseTag);

        /// <summary>
        /// Save assigned surveyors to the task
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inTaskId">Facility Task Id</param>
        /// <param name="inStaffIds">Surveyor Ids to assign to task</param>
        /// <returns> A list of surveyors (for updating imitial item) </returns>
        ObservableCollection<FacilityTaskModel.Surveyor> SaveFacilityTaskAssignedSurveyors(string inEventId, string inTaskId, List<string> inStaffIds);

        /// <summary>
        /// Add a task for the event
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inTaskId">Facility Task Id</param>
        /// <param name="inStaffId">To Whom it should be assigned in case of CfA assignment</param>
        /// <returns>The resulting task</returns>
        FacilityTaskModel AddFacilityTask(string inEventId, string inTaskId, string inStaffId);

        /// <summary>
        /// Remove a task for an event
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inTaskId">Facility Task Id</param>
        /// <param name="inStaffId">Staff ID</param>
        /// <param name="inDeletionReason">Deletion Reason</param>
        /// <returns>The input task (now setting AssignedSurveyor to blank)</returns>
        FacilityTaskModel RemoveFacilityTask(string inEventId, string inTaskId, string inStaffId, string inDeletionReason);

        /// <summary>
        /// Get list of facility tasks for an event that are absent
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>List of absent FacilityTasks</returns>
        List<FacilityTaskModel> GetAbsentFacilityTasks(string inEventId);

       /// <summary>
        /// Store Facility Task - Location switch 
        /// </summary>
        /// <param name="inEventId">Event</param>
        /// <param name="inTaskId">Task</param>
        /// <param name="inStaffId">Staff</param>
        /// <param name="inTaskComplaintSwitch">Complaint switch</param>
        /// <param name="inIntakeIdList">List of complaint intake ids</param>
        /// <returns>Facility Task Model</returns>
        FacilityTaskModel SetFacilityTaskComplaintSwitch(string inEventId, string inTaskId, string inStaffId, string inTaskComplaintSwitch, string inIntakeIdList);

        /// <summary>
        /// Get residents for Facility Task
        /// </summary>
        /// <param name="ioTask">Task</param>
        /// <returns>Task</returns>
        FacilityTaskModel GetResidents(FacilityTaskModel ioTask);

        /// <summary>
        /// Add/Update list of residents for the Facility Task
        /// </summary>
        /// <param name="inResidentList">Resident data to factoring into facility tasks</param>
        bool AddOrUpdateResident(FacilityTaskModel.Resident[] inResidentList);

        /// <summary>
        /// Removes resident from involvement in facility tasks
        /// </summary>
        /// <param name="inResident">Resident to remove</param>
        bool RemoveResident(FacilityTaskModel.Resident inResident);

        /// <summary>
        /// Resident Interviews Documentation 
        /// </summary>
        /// <param name="inViewType">Interview Type</param>
        /// <param name="inSrcResident">Source Resident info</param>
        /// <returns>Interview Document</returns>
        string ResidentInterviewDocumentation(string inViewType, FacilityTaskModel.Resident inSrcResident);

        /// <summary>
        /// Resident Interviews Documentation by Task Id
        /// </summary>
        /// <param name="inResident">Resident Id</param>
        /// <param name="inTask">Task Id</param>
        /// <returns>Resident Interview document</returns>
        string ResidentInterviewDocumentationByTaskId(string inResident, string inTask);

        /// <summary>
        /// All Resident Interviews Documenation
        /// </summary>
        /// <param name="facilityTask">Facility Task</param>
        /// <returns>All Resident Interview Documents</returns>
        string AllResidentInterviewDocumentation(string facilityTask);

        /// <summary>
        /// Save Surveyor
        /// </summary>
        /// <param name="inSrvyr">Surveyor to save</param>
        /// <returns>Success message (or empty if success)</returns>
        string SaveSurveyor(FacilityTaskModel.Surveyor inSrvyr);

       /// <summary>
        /// Save Probe Notes data to database
        /// </summary>
        /// <param name="inProbe"></param>
        /// <returns></returns>
        string SaveCENotes(FacilityTaskModel.Probe inProbe);

        /// <summary>
        /// Save the MedAdmin/MedStorage info
        /// </summary>
        /// <param name="inMedAdmin">MedAdmin data to save</param>
        /// <returns>Returns the MedAdmin data</returns>
        FacilityTaskModel.MedAdmin SaveMedAdmin(FacilityTaskModel.MedAdmin inMedAdmin);

        /// <summary>
        /// Save the MedStorage info
        /// </summary>
        /// <param name="inMedStorage">MedStorage data to save</param>
        /// <returns>Returns if MedStorage was Saved</returns>
        bool SaveMedStorage(FacilityTaskModel.MedStorage inMedStorage);

        /// <summary>
        /// Save the MedAdmin primary surveyor's staff Id
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inTaskId">Task Id</param>
        /// <param name="inStaffId">MedAdmin primary surveyor's staff Id</param>
        /// <returns>Returns if Primary Surveyor was Saved</returns>
        bool SavePrimarySurveyor(string inEventId, string inTaskId, string inStaffId);

        /// <summary>
        /// Get Care Areas associated with task
        /// </summary>
        /// <param name="inEventId">Event ID</param>
        /// <param name="inTaskId">Task to search upon</param>
        /// <returns>List of care Areas</returns>
        List<string> GetAssociatedCareAreaIDs(string inEventId, string inTaskId);
        
        /// <summary>
        /// Get all PT tags associated with the event
        /// </summary>
        /// <param name="inEventID">Event ID to search upon</param>
        /// <returns>Facility Task NGS ID and a list of tags and Reason Codes</returns>
        Dictionary<string, Dictionary<string, string>> GetAllCitedTags(string inEventID);

        /// <summary>
        /// Gets Event level notes added by all of the CfAs assigned to a specific Task
        /// </summary>
        /// <param name="inEventID">Event ID to search upon</param>
        /// <param name="inTaskID">Task ID to search upon</param>
        /// <returns>Concatenated notes from all Staff</returns>
        string GetAllSurveyorsNotes(string inEventID, string inTaskID);
    }
}
