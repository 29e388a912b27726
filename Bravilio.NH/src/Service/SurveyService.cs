/*
 * Wraps the survey web service client. GetSurvey sends an event id, and Marshal copies the
 * returned service Survey into a SurveyModel. A second Marshal overload maps a SurveyModel back to
 * the service type over the same six fields. The port client lives as long as the object and is
 * closed on Dispose.
 */
using Bravilio.NH.Model;
using System;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service class that wraps services interface for Survey related calls
    /// </summary>
    public class SurveyService : ISurveyService {

        /// <summary>
        /// The actual service
        /// </summary>
        private SurveyServiceReference.SurveyPortClient SurveyPortClient = new SurveyServiceReference.SurveyPortClient();

        /// <summary>
        /// Implementation of the Dispose pattern
        /// </summary>
        public void Dispose()
        {
            // Closes the client, then suppresses finalization because cleanup is already done.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safety net for the Dispose function
        /// </summary>
        ~SurveyService()
        {
            // The finalizer path does no managed cleanup; only an explicit Dispose closes the
            // client.
            Dispose(false);
        }

        /// <summary>
        /// This is part of the dispose pattern
        /// </summary>
        protected virtual void Dispose(bool inDisposing)
        {
            // After this runs the client field is null, so the wrapper holds no connection.
            if (inDisposing) {
                // Clean up the managed objects here 
                try {
                    SurveyPortClient.Close();
                } catch {
                    SurveyPortClient.Abort();
                }
                SurveyPortClient = null;
            }
        }

        /// <summary>
        /// get the survey for the event id
        /// </summary>
        public SurveyModel GetSurvey(string inEventId)
        {
            var getSurveyRequest = new SurveyServiceReference.GetSurveyRequest {
                eventId = inEventId
            };
            var getSurveyResponse = SurveyPortClient.GetSurvey(getSurveyRequest);
            // A response without a survey gives null, so callers must check the result before
            // using it.
            if (getSurveyResponse.survey != null) {
                return Marshal(getSurveyResponse.survey);
            }
            return null;
        }

        /// <summary>
        /// Marshal the service survey to the model survey
        /// </summary>
        private SurveyModel Marshal(SurveyServiceReference.Survey src)
        {
            // Copies the six fields one to one, with no conversion or defaulting.
            return new SurveyModel {
                EventId = src.eventId,
                FacId = src.facId,
                ExitDate = src.exitDate,
                StartDate = src.startDate,
                SpecialSurveySwitch = src.specialSurveySwitch,
                SurvCateg = src.survCateg
            };
        }

        /// <summary>
        /// Mirrors the mapping above, taking the same six fields in the other direction.
        /// </summary>
        private SurveyServiceReference.Survey Marshal(SurveyModel src)
        {
            return new SurveyServiceReference.Survey {
                eventId = src.EventId,
                facId = src.FacId,
                exitDate = src.ExitDate,
                startDate = src.StartDate,
                specialSurveySwitch = src.SpecialSurveySwitch,
                survCateg = src.SurvCateg
            };
        }

    }
}
