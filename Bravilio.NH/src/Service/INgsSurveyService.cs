namespace Bravilio.NH.Service {
    using Model;

    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface INgsSurveyService {
        /// <summary>
        /// Get NGSSurvey data
        /// </summary>
        /// <param name="inEventId">event ID</param>
        /// <returns>NgsSurveyModel</returns>
        /// <remarks>Could put each of these service calls in its own interface if desired.</remarks>
        NgsSurveyModel GetNgsSurvey(string inEventId);

        /// <summary>
        /// Get NGSSurvey data
        /// </summary>
        /// <param name="inEventId">event ID</param>
        /// <returns>NgsSurveyModel</returns>
        /// <remarks>Could put each of these service calls in its own interface if desired.</remarks>
        NgsSurveyModel GetNgsSurveyThin(string inEventId);

        /// <summary>
        /// Save the NgsSurvey values of interest for an event
        /// </summary>
        /// <param name="inNgsSurvey">the Model to save</param>
        /// <returns>NgsSurveyModel</returns>
        /// <remarks>Could put each of these service calls in its own interface if desired.</remarks>
        NgsSurveyModel SaveNgsSurvey(NgsSurveyModel inNgsSurvey);

        /// <summary>
        /// Initializing survey globals.
        /// </summary>
        /// <param name="inEventId">event ID</param>
        void InitializeSurveyGlobals(string inEventId);

    }
}
