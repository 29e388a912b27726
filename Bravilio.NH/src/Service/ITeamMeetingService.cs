using Bravilio.NH.Model;
using System.Collections.Generic;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface ITeamMeetingService
    {
        /// <summary>
        /// Get Team Meeting Questions
        /// </summary>
        /// <returns>List of team meeting questions</returns>
        List<TeamMeetingQuestionModel> GetQuestions(out string inNotes, out string inErrorMessage);

        /// <summary>
        /// Save Team Meeting Questions Response
        /// </summary>
        /// <param name="inQuestionNumber">Question Number</param>
        /// <param name="inQuestionSwitch">Question Switch</param>
        /// <param name="inQuestionText">Question Text</param>
        /// <returns>Error message</returns>
        string SaveQuestionResponse(int inQuestionNumber, string inQuestionSwitch, string inQuestionText);

        /// <summary>
        /// Save Team Meeting Questions Notes to the Database
        /// </summary>
        /// <param name="inNotes">Team Meeting Notes</param>
        /// <returns>empty string if no errors. Otherwise, errors</returns>
        string SaveNotes(string inNotes);
    }
}
