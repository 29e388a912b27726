using Bravilio.NH.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Bravilio.NH.ResidentServiceReference;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IResidentService
    {

        /// <summary>
        /// Get Resident
        /// </summary>
        /// <param name="inResidentInternalId">Resident's Internal ID</param>
        /// <param name="inErrorMessage">Resident Errors (facility mapping)</param>
        /// <returns>resident</returns>
        ResidentModel GetResident(string inResidentInternalId, out string inErrorMessage);

        /// <summary>
        /// Verifies that the new facility resident id is set 
        /// </summary>
        /// <remarks>
        /// These typically don't change, but they can if a new facility file is uploaded. Running this method against a file where
        /// the facility ids existed will erase those entries.
        /// </remarks>
        void SetFacilityResidentId();


        /// <summary>
        /// Get residents for event
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="includeFacility"></param>
        /// <returns>List of residents</returns>
        List<ResidentModel> GetResidentsForEvent(string inEventId, bool includeFacility = false);

        /// <summary>
        /// Get residents for the event and Assigned Surveyor
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="inAssignedSurveyor">Surveyor assigned</param>
        /// <param name="includeFacility"></param>
        /// <returns>List of residents</returns>
        List<ResidentModel> GetResidentsForEventAndAssignedSurveyor(string inEventId, string inAssignedSurveyor, bool includeFacility = false);

        /// <summary>
        /// Get residents for the event and Interview Reasons
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="inInterviewReasons">Reasons for interview (Sort Category)</param>
        /// <param name="includeFacility"></param>
        /// <returns>List of residents</returns>
        List<ResidentModel> GetResidentsForEventAndInterviewReasons(string inEventId, string inInterviewReasons, bool includeFacility = false);

        /// <summary>
        /// Get count of residents for the event and Investigate Switch
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="inSwitchVal">Resident's Investigation Switch</param>
        /// <returns>Count of matching residents</returns>

        long GetCountOfResidentsforEventandInvestigateSwitch(string inEventId, int inSwitchVal);

        /// <summary>
        /// Get count of residents for the event that are from an offsite complaint file
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <returns>Count of residents for the event that are from an offsite complaint file</returns>
        long GetCountOfOffsiteComplaintResidentsforEvent(string inEventId);

        /// <summary>
        /// Get count of residents for the event that are not from an offsite complaint file
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <returns>Count of residents for the event that are not from an offsite complaint file</returns>
        long GetCountOfNonOffsiteComplaintResidentsforEvent(string inEventId);

        /// <summary>
        /// Get count of residents sampled on initial pool
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <returns>Count of residents</returns>
        long GetCountOfInitialPoolResidentsforEvent(string inEventId);

        /// <summary>
        /// Get count of residents sampled on initial pool
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="inAssignedSurveyor">Surveyor assigned</param>
        /// <returns>Count of residents</returns>
        long GetCountOfInitialPoolResidentsforEventAndStaff(string inEventId, string inAssignedSurveyor);

        /// <summary>
        /// Get residents for the event and Investigate Switch
        /// </summary>
        /// <param name="inEventId">Event of interest</param>>
        /// <param name="inInvestigateSwitch">Resident's Investigation Switch</param>
        /// <param name="includeFacility"></param>
        /// <returns>List of residents</returns>
        List<ResidentModel> GetResidentsForEventAndInvestigateSwitch(string inEventId, int inInvestigateSwitch, bool includeFacility = false);

        /// <summary>
        /// Get Sample Candidates for event
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="includeFacility"></param>
        /// <returns>List of residents</returns>
        List<ResidentModel> GetSampleCandidatesForEvent(string inEventId, bool includeFacility = false);

        /// <summary>
        /// Get Sample Menu items for event
        /// </summary>
        /// <param name="inEventId">Event of Interest</param>
        /// <returns>List of sample menu model</returns>
        List<SampleMenuModel> GetSampleMenuForEvent(string inEventId);

        /// <summary>
        /// Get Sample Menu item for event
        /// </summary>
        /// <param name="inEventId">Event of Interest</param>
        /// <param name="inMenuId">ID of sample menu of interest</param>
        /// <returns>Sample Menu Model for single sample menu item</returns>
        SampleMenuModel GetSampleMenuItem(string inEventId, string inMenuId);

        /// <summary>
        /// Get ID pairs of residents/surveyors as specified in the samplemenu map table
        /// </summary>
        /// <param name="inMenuId">Sample menu ID of interest</param>
        /// <returns>Dictionary of resident/surveyor ID pairs</returns>
        Dictionary<string, string> GetSampleMenuMapForMenu(string inMenuId);

        /// <summary>
        /// Get closed record candidate
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="inResidentId">Resident of interest</param>
        /// <returns>Closed record candidate</returns>
        ClosedRecordResidentModel GetClosedRecordCandidate(string inEventId, string inResidentId);

        /// <summary>
        /// Get Closed Record Candidates for event
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="includeFacility"></param>
        /// <returns>List of residents</returns>
        List<ClosedRecordResidentModel> GetClosedRecordCandidatesForEvent(string inEventId, bool includeFacility = false);

        /// <summary>
        /// Get all Closed Record Candidates for event
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="includeFacility"></param>
        /// <returns>List of residents</returns>
        List<ClosedRecordResidentModel> GetAllIncClosedResidentsForEvent(string inEventId, bool includeFacility = false);
        
        /// <summary>
        ///  Move Interview and Survey responses of a resident of past admission,  from Old Resident to New Resident 
        /// </summary>
        /// <param name="sourceResidentID"></param>
        /// <param name="destinationResidentID"></param>
        /// <param name="interviewTypes"></param>
        /// <returns>
        /// MoveInterviewsAndSurveysToNewResidentResponse - 
        ///   IsSuccess (Newly Added Resident Response wherever needed)
        ///   ErrorMessage
        /// </returns>
        MoveInterviewsAndSurveysToNewResidentResponse MoveInterviewResponses(string sourceResidentID, string destinationResidentID, List<string> interviewTypes);

        /// <summary>
        /// Delete a resident and all associated NGS Resident data.
        /// Generally, this is only to be used in cases where the Facility/Admission/Encounter ID changes for
        /// a resident. That will typically happen with an NPR when HIPAA is off.
        /// </summary>
        /// <param name="residentID">NGS BravilioID key</param>
        /// <returns>
        /// DeleteResidentResponse
        ///   IsSuccess 
        ///   Message
        /// </returns>
        /// <remarks>
        /// At survey-time, to clean up, different architecture should be used :-)
        /// </remarks>
        DeleteResidentResponse DeleteResident(string residentID);

        /// <summary>
        /// Get RO Comparison IP Screening Criteria for Event and Resident
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="inResidentInternalId">ID of NGS Resident</param>
        /// <returns>IP Screening Criteria</returns>
        string GetRoCompIPScreeningCriteriaForResidentAndEvent(string inEventId, string inResidentInternalId);

        /// <summary>
        /// Calculate Unnecessary Medications
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <returns>Empty string on success, error message otherwise</returns>
        string CalculateUnnecessaryMedications(string inEventId);

        /// <summary>
        /// Get Surveyor Removed Text for Event and Resident
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="inResidentInternalId">ID of NGS Resident</param>
        /// <returns>Surveyor Removed Text note</returns>
        string GetSurveyorRemovedTextforEventAndResident(string inEventId, string inResidentInternalId);

        /// <summary>
        /// Get RO CompIP IP Screening Criteria for Event and Resident
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <returns>ngsResidentId from mostrecent ResPre interview where ro_compip = 1</returns>
        string GetROTbpSANgsResidentId(string inEventId);

        /// <summary>
        /// Get Care Area sample candidates for event
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="includeFacility"></param>
        /// <returns>List of residents</returns>
        List<SampleAreaResidentsModel> GetCareAreaSampleCandidatesForEvent(string inEventId, bool includeFacility = false);

        /// <summary>
        /// Copy a residents Care Area sample doc.
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="inResidentID">ngsResidentId</param>
        /// <param name="inToCareAreaId">care area code of the destination</param>
        /// <param name="inFromCareAreaId">care area code of the source</param>
        /// <param name="inSurveyorId">staff id (if called during team meeting)</param>
        /// <returns>True on success.</returns>
        bool copySampleDocForResidentCareArea(string inEventId, string inResidentID, string inToCareAreaId, string inFromCareAreaId, string inSurveyorId);

        /// <summary>
        /// Get Care Area Residents for event
        /// The routine will get a list of residents and their assigned care areas.  This is the
        /// primary store of a specific resident & care area.  The ResidentModel will actually get
        /// NgsResidentCare areas, but that table is generally run on Team Meeting and sample modications only
        /// </summary>
        /// <param name="inEventId">Event of interest</param>
        /// <param name="includeFacility">source data for dropdowns</param>
        /// <returns>List of residents</returns>
        List<CareAreaResidentsModel> GetCareAreaResidentsForEvent(string inEventId, bool includeFacility = false);

        /// <summary>
        /// Save Resident Data
        /// </summary>
        /// <param name="inResident">Resident to save</param>
        /// <param name="deleteData">Whether resident data should be deleted</param>
        /// <returns>Resulting resident</returns>
        ResidentModel SaveResident(ResidentModel inResident, bool deleteData = false);

        /// <summary>
        /// Save Resident Sort Reasons
        /// </summary>
        /// <param name="inResidentInterviewReasons">Resident Interview Reasons to save</param>
        /// <returns>Resulting resident Care Area responses</returns>
        ObservableCollection<ResidentInterviewReasonModel> SaveResidentInterviewReasons(string inResidentInternalId, 
            ObservableCollection<ResidentInterviewReasonModel> inResidentInterviewReasons);

        /// <summary>
        /// Save Resident Sort Reasons
        /// </summary>
        /// <param name="inResidentSurveyorSorts">Resident Surveyor Sort info to save</param>
        /// <returns>Resulting resident</returns>
        ObservableCollection<ResidentSurveyorSortModel> SaveResidentSurveyorSorts(string inResidentInternalId,
            ObservableCollection<ResidentSurveyorSortModel> inResidentSurveyorSorts);

        /// <summary>
        /// Save resident <-> surveyor removed data (for interviewer reasons)
        /// </summary>
        /// <param name="inResidentSurveyorRemoved">Resident Surveyor info to save</param>
        /// <returns>Resulting resident</returns>
        ResidentSurveyorRemovedModel SaveResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved);

        /// <summary>
        /// Save Resident care areas
        /// </summary>
        /// <param name="inCAResp">Care areas</param>
        void SaveResidentCareAreas(ObservableCollection<ResidentTriggeredCareAreaModel> inCAResp);

        /// <summary>
        /// Save Resident care area response
        /// </summary>
        /// <param name="inCAResp">Care area response</param>
        /// <param name="skipRules">Don't save Required- type hours changes</param>
        void SaveSingleCareAreasResponse(ResidentTriggeredCareAreaRespModel inCAResp, bool skipRules = false);

        /// <summary>
        /// Save Closed Record Resident Data
        /// </summary>
        /// <param name="inResident">Resident to save</param>
        /// <returns>True on successful save</returns>
        bool SaveClosedRecordResident(ClosedRecordResidentModel inResident);

        /// <summary>
        /// Retreives the RTF document for a Resident - Task pair
        /// </summary>
        /// <param name="inEventId">EventId of interest</param>
        /// <param name="inResidentID">ngsResidentId</param>
        /// <param name="inCareAreaId">care area code</param>
        /// <param name="inSurveyorId">staff id (if called during team meeting)</param>
        /// <returns>RTF document content</returns>
        string getInterviewDocForResidentCareArea(string inEventId, string inResidentID, string inCareAreaId, string inSurveyorId = null);

        /// <summary>
        /// Prohibit Resident From Unnecessary Medications Selection
        /// </summary>
        /// <param name="inResident">Residents to prohibit</param>
        /// <returns>List of issues or null if no issues found</returns>
    string ProhibitResidentFromUnnecessaryMedicationsSelection(ResidentModel inResident);

        /// <summary>
        /// Allow Resident From Unnecessary Medications Selection
        /// </summary>
        /// <param name="inResident">Residents to allow</param>
        /// <returns>List of issues or null if no issues found</returns>
        string AllowResidentInUnnecessaryMedicationsSelection(ResidentModel inResident);

        /// <summary>
        /// Clean out all Resident Surveyor Sort records.
        /// </summary>
        void ResetSurveyorSorts();

        /// <summary>
        /// Returns the surveyor removed model for the resident
        /// </summary>
        /// <param name="inResidentInternalId">Internal id</param>
        /// <param name="inSurveyorId">The surveyor</param>
        /// <param name="inEventId">event id</param>
        /// <returns>Surveyor Removed Model</returns>
        ResidentSurveyorRemovedModel GetSpecificResidentSurveyorRemoved(string inResidentInternalId, string inEventId, string inSurveyorId);

        /// <summary>
        /// Returns the Care Area removed model for the resident
        /// </summary>
        /// <param name="inResidentInternalId">Internal id</param>
        /// <param name="inCareAreaId">The care area</param>
        /// <param name="inEventId">event id</param>
        /// <returns>Care Area Removed Model</returns>
        ResidentCareAreaRemovedModel GetSpecificResidentCareAreaRemoved(string inResidentInternalId, string inEventId, string inCareAreaId);

        /// <summary>
        /// Resets the care area removed
        /// </summary>
        /// <param name="inResidentCareAreaRemoved">Reset the care area removed</param>
        /// <returns>Success/failure</returns>
        bool ResetResidentCareAreaRemoved(ResidentCareAreaRemovedModel inResidentCareAreaRemoved);

        /// <summary>
        /// Save the resident/care area removed info
        /// </summary>
        /// <param name="inResidentCareAreaRemoved">Removed info to save</param>
        /// <returns>Model passed in/observable for the removed care-area</returns>
        ResidentCareAreaRemovedModel SaveResidentCareAreaRemoved(ResidentCareAreaRemovedModel inResidentCareAreaRemoved);

        /// <summary>
        /// Resets the resident surveyor removed
        /// </summary>
        /// <param name="inResidentSurveyorRemoved">Resident surveyor removed</param>
        /// <returns>Success/failure</returns>
        bool ResetResidentSurveyorRemoved(ResidentSurveyorRemovedModel inResidentSurveyorRemoved);

        /// <summary>
        /// Checks if existing resident has initial pool data
        /// </summary>
        /// <param name="inResidentId">NGS BravilioID of the resident</param>
        /// <param name="inEventId">Event EventID</param>
        /// <returns>True if the resident has initial pool data else false</returns>
        bool ResidentHasInitialPoolData(string inResidentId, string inEventId);

        /// <summary>
        /// Removes intake ids from intake PT tasks
        /// </summary>
        /// <param name="intakeResidentId">internal resident Id</param>
        /// <param name="intakeId">intake Id</param>
        /// <param name="taskNames">TaskIds affected</param>
        /// <returns>true if any rows updated otherwise false</returns>
        bool clearIntakeResidentId(string intakeResidentId, string intakeId, List<string> taskNames);

        /// <summary>
        /// Determines if any resident has specific care areas
        /// </summary>
        /// <param name="inEventId">EventID of the event</param>
        /// <param name="needsDialysis">Whether any residents were triggered for KID TBP (which means we need a KID facility task)</param>
        /// <param name="needsHospice">Whether any residents were triggered for HPCT TBP (which means we need a HPCT facility task)</param>
        /// <param name="needsVent">Whether any residents were triggered for VENT TBP (which means we need a VENT facility task)</param>
        /// <param name="tbpFurtherInvestigateCount">Count of residents with further investigation TBPs</param>
        /// <param name="tbpNoIssueCount">Number of identified no-issue TBPs</param>
        /// <param name="infectionTaskResidentsWithTBPNoIssueCount">count of residents triggered to the infection task who also have tbp no issues</param>
        /// <returns>desired values (true/false or counts)</returns>
        void GetAreasNeededByEventId(string inEventId, out bool needsDialysis, out bool needsHospice, out bool needsVent, out int tbpFurtherInvestigateCount, out int tbpNoIssueCount, out int infectionTaskResidentsWithTBPNoIssueCount);
    }
}
