/*
 * Satisfies the team meeting service with empty results: no questions, empty notes and error text,
 * and empty strings from both save calls.
 */
using System.Collections.Generic;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    internal class TeamMeetingService : ITeamMeetingService
    {
        public List<TeamMeetingQuestionModel> GetQuestions(out string inNotes, out string inErrorMessage)
        {
            // C# requires both out parameters to be assigned before returning, and they get empty
            // strings rather than null.
            inNotes = "";
            inErrorMessage = "";
            return new List<TeamMeetingQuestionModel>(0);
        }

        /// <summary>
        /// Nothing is stored; the empty string comes back whatever the arguments.
        /// </summary>
        public string SaveQuestionResponse(int inQuestionNumber, string inQuestionSwitch, string inQuestionText)
        {
            return "";
        }

        public string SaveNotes(string inNotes)
        {
            return "";
        }
    }
}
