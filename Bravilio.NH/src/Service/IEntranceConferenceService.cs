using Bravilio.NH.Model;
using System.Collections.Generic;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IEntranceConferenceService
    {
        /// <summary>
        /// Get Entrance Conference
        /// </summary>
        /// <param name="eventId">Event Id</param>
        /// <returns>Entrance Conference model</returns>
        EntranceConferenceModel GetEntranceConference(string eventId);

        /// <summary>
        /// Add Entrance Conference
        /// </summary>
        /// <param name="entConf">Entrance Conference model</param>
        /// <returns>Z ID</returns>
        string AddEntranceConference(EntranceConferenceModel entConf);

        /// <summary>
        /// Get Entrance Conference Questions
        /// </summary>
        /// <returns>List of entrance conference questions</returns>
        List<EntranceConferenceQuestionModel> GetQuestions(out string inErrorMessage);

        /// <summary>
        /// Save Entrance Conference Questions Response
        /// </summary>
        /// <param name="inQuestionNumber">Question Number</param>
        /// <param name="inQuestionSwitch">Question Switch</param>
        /// <returns>Error message</returns>
        string SaveQuestionResponse(int inQuestionNumber, string inQuestionSwitch);
    }
}
