#region

using Bravilio.NH.Model;

#endregion

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface ISurveyService {

        /// <summary>
        /// Get Survey data
        /// </summary>
        /// <param name="inEventId">event ID</param>
        /// <returns>SurveyModel</returns>
        /// <remarks>Could put each of these service calls in its own interface if desired.</remarks>
        SurveyModel GetSurvey(string inEventId);
    }
}
