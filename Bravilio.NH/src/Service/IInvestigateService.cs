using Bravilio.NH.Model;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bravilio.NH.Service
{
    using Bravilio.NH;
    using Bravilio.NH.InvestigationServiceReference;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IInvestigateService
    {
        /// <summary>
        /// Get Investigations by resident
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>List of Investigation Groups by Resident</returns>
        List<ResidentGroupModel> GetInvestigationsByResident(string inEventId);

        /// <summary>
        /// Get resulting resident level investigation for a single resident (used only for complaint add/remove interface)
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inResidentId">Resident Id</param>
        /// <returns>Resident level investigation model</returns>
        ResidentGroupModel GetInvestigationForResident(string inEventId, string inResidentId);

        /// <summary>
        /// Get Investigations by investigation id
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>List of Investigation Groups by Investigation</returns>
        List<InvestigationGroupModel> GetInvestigationsByInvestId(string inEventId);

        /// <summary>
        /// Get Investigation assignments by event id
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>List of Investigation Assignments</returns>
        List<InvestigateAssignModel> GetInvestigationAssignments(string inEventId);

        /// <summary> 
        /// Get Absent Investigations by Resident
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>List of absent Investigation Groups by Resident</returns>
        List<ResidentGroupModel> GetAbsentInvestigationsByResident(string inEventId,string inResidentId);

        /// <summary>
        /// Get Count of Investigation complaints
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inResidentId">Resident Id</param>
        /// <returns>int count of investigation complaints</returns>
        int GetCountOfInvestigationComplaintsForEventAndResident(string inEventId, string inResidentId);

        /// <summary>
        /// Get Absent Investigations by Investigation Id
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inInvstId">The Investigation that we want to exclude from this list of investigations.</param>
        /// <returns>List of absent Investigation Groups by Investigation</returns>
        List<InvestigationGroupModel> GetAbsentInvestigationsByInvestId(string inEventId, string inInvstId);

        /// <summary>
        /// Get Investigation Details
        /// </summary>
        /// <param name="ioInvest">Investigation Detail data structure</param>
        /// <returns>Resulting detailed structure</returns>
        InvestigateModel GetInvestigationDetail(InvestigateModel ioInvest);

        /// <summary>
        /// Refresh Investigation Completion (called after responses saved)
        /// </summary>
        /// <param name="ioInvest">Investigation Detail data structure</param>
        /// <returns>Resulting detailed structure</returns>
        InvestigateModel RefreshInvestigationCompletion(InvestigateModel ioInvest);

        /// <summary>
        /// Get Investigation CEs
        /// </summary>
        /// <param name="ioInvest">Investigation</param>
        /// <returns>Investigation</returns>
        InvestigateModel GetInvestigationCEs(InvestigateModel ioInvest);

        /// <summary>
        /// Add a single investigation to an event
        /// </summary>
        /// <param name="inEventId">Event</param>
        /// <param name="inInvstId">Investigation</param>
        /// <param name="inResidentId">Resident</param>
        /// <param name="inStaffId">Staff</param>
        /// <param name="isComplaint">if not a complaint, it represents a resident investigation level</param>
        /// <returns>Resulting investigation</returns>
        InvestigateModel AddInvestigation(string inEventId, string inInvstId, string inResidentId, string inStaffId, bool isComplaint);

        /// <summary>
        /// Remove a single investigation to an event
        /// </summary>
        /// <param name="inEventId">Event</param>
        /// <param name="inInvstId">Investigation</param>
        /// <param name="inResidentId">Resident</param>
        /// <param name="inStaffId">Staff</param>
        /// <param name="inDeletionReason">Deletion reason</param>
        /// <returns>Investigation after remove</returns>
        string RemoveInvestigation(string inEventId, string inInvstId, string inResidentId, string inStaffId, string inDeletionReason);
        /// <summary>
        /// Store Investigate response - Completion switch 
        /// </summary>
        /// <param name="inEventId">Event</param>
        /// <param name="inInvstId">Task</param>
        /// <param name="inResidentId">Resident</param>
        /// <param name="inStaffId">Staff</param>
        /// <param name="inCompletionSwitch">Complete switch</param>
        /// <returns>Investigate Model</returns>
        InvestigateModel SetInvestigationCompletionSwitch(string inEventId, string inInvstId, string inResidentId, string inStaffId, string inCompletionSwitch);

        /// <summary>
        /// Move Investigation Responses of an Investigation  from Old Resident to New Resident 
        /// </summary>
        /// <param name="sourceResidentID"></param>
        /// <param name="destinationResidentID"></param>
        /// <param name="investId"></param>
        /// <returns>
        /// MoveInvestigationsToNewResidentResponse - 
        ///   IsSuccess (Newly Added Resident Response for this Investigation)
        ///   ErrorMessage
        /// </returns>
        MoveInvestigationsToNewResidentResponse MoveInvestigationResponses(string sourceResidentID, string destinationResidentID, string investId);

        /// <summary>
        /// Get Investigation Notes
        /// </summary>
        /// <param name="inInvestigateID">Investigation to search upon</param>
        /// <param name="inResidentID">Resident to search upon (possibly empty)</param>
        /// <returns>Investigation notes</returns>
        string GetInvestigationNotes(string inInvestigateID, string inResidentID);

        /// <summary>
        /// Save assigned surveyors to the task
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <param name="inInvstId">Target investigation</param>
        /// <param name="inResidentId">For specific resident CAs or blank</param>
        /// <param name="inStaffIds">List of ISurveyorModels that pull info from given staffId</param>
        /// <returns>All surveyors</returns>
        ObservableCollection<Surveyor> SaveInvestigationAssignedSurveyors(string inEventId, string inInvstId, string inResidentId, List<string> inStaffIds);

        /// <summary>
        /// Save response to a probe
        /// </summary>
        /// <param name="ioProbe">Probe that is being responded to</param>
        /// <param name="inResponse">Response being saved</param>
        /// <param name="outUpdatedProbes">Resulting probes (possibly same one as passed in, or a new one)</param>
        /// <returns>Resulting response (possibly same as passed in, or a new one)</returns>
        InvestigateModel.Response SaveInvestigationCEResponse(InvestigateModel.Probe ioProbe,
            InvestigateModel.Response inResponse, List<InvestigateModel.Probe> outUpdatedProbes);

        /// <summary>
        /// Save a specific response tag 
        /// </summary>
        /// <param name="ioProbe">The parent Response is Probe</param>
        /// <param name="inNgsResponseTag">Tag to save</param>
        /// <returns>NgsResponseTag</returns>
        InvestigateModel.Response.Tag SaveInvestigationResponseTags(InvestigateModel.Probe ioProbe,
            InvestigateModel.Response.Tag inNgsResponseTag);

        /// <summary>
        /// Save Investigation Surveyor
        /// </summary>
        /// <param name="inSrvyr">Surveyor to save</param>
        /// <returns>Success message (or empty if success)</returns>
        string SaveSurveyor(Surveyor inSrvyr);

        /// <summary>
        /// Save Probe Notes data to database
        /// </summary>
        /// <param name="inProbe"></param>
        /// <returns></returns>
        string SaveCENotes(InvestigateModel.Probe inProbe);

        /// <summary>
        /// Manually force investigation triggers
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>Message of investigates triggered</returns>
        string TriggerInvestigations(string inEventId);

        /// <summary>
        /// Manually force closed record investigation triggers
        /// </summary>
        /// <param name="inEventId">Event Id</param>
        /// <returns>Message of investigates triggered</returns>
        string TriggerClosedRecordInvestigations(string inEventId);

        /// <summary>
        /// Save Investigation resident level notes
        /// </summary>
        /// <param name="inInvest">Investigation to save notes for</param>
        /// <param name="inStaffId">Staff who made a modification to the notes</param>
        /// <returns>Success/failure</returns>
        bool SaveInvestigationResidentNotes(InvestigateModel inInvest, string inStaffId);

        /// <summary>
        /// Get all PT tags associated with the event and the related resident
        /// </summary>
        /// <param name="inEventID">Event ID to search upon</param>
        /// <returns>Resident NGS ID and a list of tags and Reason Codes</returns>
        Dictionary<string, Dictionary<string, string>> GetAllCitedTags(string inEventID);
    }
}
