/*
 * Gives question lookups and saves empty results with no error message, and keeps a single
 * entrance conference in memory: AddEntranceConference stores it, and GetEntranceConference
 * returns it only for a matching event ID.
 */
using System.Collections.Generic;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    partial class EntranceConferenceService : IEntranceConferenceService
    {
        public EntranceConferenceService()
        {

        }

        public List<EntranceConferenceQuestionModel> GetQuestions(out string inErrorMessage)
        {
            inErrorMessage = "";
            return new List<EntranceConferenceQuestionModel>(0);
        }
        public string SaveQuestionResponse(int inQuestionNumber, string inQuestionSwitch)
        {
            return "";
        }
    
        /// <summary>
        /// Holds only the most recent conference added; each add replaces the previous one.
        /// </summary>
        private EntranceConferenceModel entranceConference;

        public EntranceConferenceModel GetEntranceConference(string eventId)
        {
            // Never returns null: after adding EventID "A", a request for "B" yields a new model
            // with EventID "B".
            return entranceConference != null && entranceConference.EventID == eventId ? entranceConference : new EntranceConferenceModel { EventID = eventId };
        }

        public string AddEntranceConference(EntranceConferenceModel entConf)
        {
            entranceConference = entConf;
            return entConf.EventID;
        }
    }
}
