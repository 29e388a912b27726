namespace Bravilio.NH.Service
{
    using System.Collections.Generic;
    using Bravilio.NH.InterviewServiceReference;
    using Model;

    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IInterviewService
    {
        /// <summary>
        /// Get All Care Areas
        /// </summary>
        /// <returns>List of care areas</returns>
        List<CareAreaModel> GetAllCareAreas();

        /// <summary>
        /// Get All Care Areas
        /// </summary>
        /// <returns>Dictionary of care areas</returns>
        Dictionary<string, CareAreaModel> GetAllCareAreasDict();

        /// <summary>
        /// Get All Care Area Probes
        /// </summary>
        /// <returns>List of care area probess</returns>
        List<CareAreaProbeModel> GetAllCareAreaProbes();

        /// <summary>
        /// Get Care Area Responses
        /// </summary>
        /// <param name="inResident">Resident</param>
        /// <param name="inInterviewMode">Conents of all CAs will differ depending on interview type (doc missed / not requested / SOC, ROC, Crosscheck)</param>
        /// <returns>List of care area responses and whether responses are read only (crosscheck mode is read only)</returns>
        List<CareAreaResponseModel> GetCareAreaResponses(ResidentModel inResident, InterviewMode inInterviewMode,
            out bool inIsReadOnly, out CustomCareArea[] inCustomCareAreas);

        /// <summary>
        /// Get Care Area Responses
        /// </summary>
        /// <param name="inResident">Resident</param>
        /// <param name="inInterviewMode">Conents of all CAs will differ depending on interview type (doc missed / not requested / SOC, ROC, Crosscheck)</param>
        /// <param name="inIsReadOnly">whether responses are read only (crosscheck mode is read only)</param>
        /// <returns>List of care area responses</returns>
        /// <remarks>This version of the call exists due to MULTI_TEST framework issues.  When multi-test is on & caller is within non-Nursing Home Survey setup,
        /// it gets a conflicting Table config error (Validator for route data type System.Collections.Generic.IEnumerable`1<Bravilio.NH.WindowViewModel>)</remarks>
        List<CareAreaResponseModel> GetCareAreaResponses(ResidentModel inResident, InterviewMode inInterviewMode,
                    out bool inIsReadOnly);
        /// <summary>
        /// Count All Responses for resident (both Unique and NonUnique
        /// </summary>
        /// <param name="ngsResidentId">Resident Key</param>
        /// <returns>Count of all responses</returns>
        long CountAllResponsesForResident(string ngsResidentId);

        /// <summary>
        /// Save Care Area response
        /// </summary>
        /// <param name="inCAResp">Care area response</param>
        void SaveCareArea(CareAreaResponseModel inCAResp);

        /// <summary>
        /// Save Care Area Probe response
        /// </summary>
        /// <param name="inProbe">Probe response</param>
        /// <param name="outChangedResponses">Responses that should be updated based on rules</param>
        /// <returns>Whether an interview Skip Rule was hit</returns>
        bool SaveCareAreaProbe(CareAreaProbeResponseModel inProbe, Dictionary<string,InterviewData> outChangedResponses);

        /// <summary>
        /// Save ROCompare data
        /// </summary>
        /// <param name="inResp">RO Comparison response</param>
        /// <returns>True if there has been a change</returns>
        bool SaveROCompare(InterviewROCompareResponse inResp);

        /// <summary>
        /// Add custom care area
        /// </summary>
        /// <param name="inResident">Resident</param>
        /// <param name="inCareArea">Care area to add</param>
        /// <returns>Add successfully</returns>
        bool AddCustomCareArea(ResidentModel inResident, CustomCareArea inCareArea);

        /// <summary>
        /// Remove custom care area
        /// </summary>
        /// <param name="inResident">Resident</param>
        /// <param name="inCareArea">Care area to remove</param>
        /// <returns>Removed successfully</returns>
        bool RemoveCustomCareArea(ResidentModel inResident, CustomCareArea inCareArea);
    }
}
