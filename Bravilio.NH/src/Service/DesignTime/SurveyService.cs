/*
 * Returns a fixed survey record for any event id, with no data source behind it.
 */
using System;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    public class SurveyService : ISurveyService
    {
        /// <summary>
        /// Only EventId echoes the argument and every other field is constant; a new object is
        /// built on each call, so a caller's changes never reach the next call.
        /// </summary>
        public SurveyModel GetSurvey(string inEventId)
        {
            // Build mock up data
            return new SurveyModel
            {
                EventId = inEventId, 
                FacId = "11111",
                ExitDate = new DateTime(2017, 12, 1),
                StartDate = new DateTime(2017, 11, 30),
                SpecialSurveySwitch = "",
                SurvCateg = "A"
            };
        }
    }
}
