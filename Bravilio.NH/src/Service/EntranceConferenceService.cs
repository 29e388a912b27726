/*
 * Reads and saves the survey's entrance conference record (date, instructions, notes,
 * arbitration) and its questions through the entrance conference web service. Every call works
 * on App.EventId's record unless an event id is passed.
 */
using System;
using System.Collections.Generic;
using Bravilio.NH.EntranceConferenceServiceReference;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service class that wraps services interface for Entrance Conference calls
    /// </summary>
    public class EntranceConferenceService : IEntranceConferenceService, IDisposable {
        /// <summary>
        /// Every call in this class goes through this one client, created with the service. After
        /// Dispose(true) the field is null, so the instance cannot be used again.
        /// </summary>
        private EntranceConferencePortClient entranceConferencePortClient = new EntranceConferencePortClient();

        /// <summary>
        /// Runs the managed cleanup and then suppresses finalization, since Dispose(true) has
        /// already released the client and the finalizer has nothing left to do.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Passes false, so a finalizer run never touches the client, which may itself be finalized
        /// by then.
        /// </summary>
        ~EntranceConferenceService() {
            Dispose(false);
        }

        /// <summary>
        /// Close is tried first. If it throws, for example on a faulted channel, Abort tears the
        /// channel down instead, so Dispose itself does not throw.
        /// </summary>
        protected virtual void Dispose(bool inDisposing) {
            if (inDisposing) {
                try {
                    entranceConferencePortClient.Close();
                } catch {
                    entranceConferencePortClient.Abort();
                }
                entranceConferencePortClient = null;
            }
        }

        /// <summary>
        /// The event's entrance conference; a new, empty one when the server has none yet.
        /// </summary>
        public EntranceConferenceModel GetEntranceConference(string eventId) {
            var request = new GetEntranceConferenceRequest();
            request.eventId = eventId;
            var response = entranceConferencePortClient.GetEntranceConference(request);
            // The null-conditional covers both a null response and a response without a record. In
            // either case the caller gets a model with only EventID set, and every other field at
            // its default.
            if (response?.entranceConference == null) {
                return new EntranceConferenceModel { EventID = eventId };
            }
            return Marshal(response.entranceConference);
        }

        /// <summary>
        /// Saves the record; returns the server's error text, or "" when it was saved.
        /// </summary>
        public string AddEntranceConference(EntranceConferenceModel entConf) {
            var request = new SaveEntranceConferenceRequest();
            // The argument's type selects the model-to-wire Marshal overload.
            request.entranceConference = Marshal(entConf);
            var response = entranceConferencePortClient.SaveEntranceConference(request);
            // A failed save returns early, so the caller's model keeps its old revision and audit
            // values.
            if (response.success == false) {
                return response.errorMessage;
            }
            // Only the revision and last-update fields are copied back. The next save then sends
            // the revision the server now holds; every other field stays as the caller set it.
            if (response.entranceConference != null) {
                entConf.RevisionNum = response.entranceConference.revisionNum;
                entConf.LastUpdatedBy = response.entranceConference.lastUpdatedBy;
                entConf.LastUpdatedDate = response.entranceConference.lastUpdatedDate;
            }
            return "";
        }

        /// <summary>
        /// Uses the same GetEntranceConference call as above, for App.EventId, but reads only the
        /// question-and-answer list. Failures come back through the out parameter instead of being
        /// thrown.
        /// </summary>
        public List<EntranceConferenceQuestionModel> GetQuestions(out string inErrorMessage) {
            List<EntranceConferenceQuestionModel> questions = new List<EntranceConferenceQuestionModel>(0);
            inErrorMessage = "";
            try {
                var request = new GetEntranceConferenceRequest();
                request.eventId = App.EventId;
                var response = entranceConferencePortClient.GetEntranceConference(request);
                // A failure flag does not stop the method: any questions in the same reply are
                // still returned. For example, success false with three questions yields three
                // models plus the error text.
                if (response.success == false) {
                    inErrorMessage = response.errorMessage;
                }
                if (response.questionAndAnswer != null) {
                    foreach (var questionAndAnswer in response.questionAndAnswer) {
                        questions.Add(new EntranceConferenceQuestionModel(questionAndAnswer));
                    }
                }
            } catch (Exception e) {
                // An exception becomes the message. The list is returned with whatever was added
                // before it, which may be nothing.
                inErrorMessage = e.Message;
            }
            return questions;
        }

        /// <summary>
        /// Returns "" when the answer was saved, otherwise the server's error text or the
        /// exception's message; nothing is thrown to the caller.
        /// </summary>
        public string SaveQuestionResponse(int inQuestionNumber, string inQuestionSwitch) {
            string returnMessage = "";
            try {
                var request = new SaveEntranceConferenceAnswerRequest();
                request.eventId = App.EventId;
                request.questionNum = inQuestionNumber;
                // A null switch is sent as "0".
                request.responseSwitch = inQuestionSwitch ?? "0";
                var response = entranceConferencePortClient.SaveEntranceConferenceAnswer(request);
                if (response.success == false) {
                    returnMessage = response.errorMessage;
                }
            } catch (Exception ex) {
                returnMessage = ex.Message;
            }
            return returnMessage;
        }

        /// <summary>
        /// Wire-to-model copy of the same ten fields that the overload below writes back, so a read
        /// followed by a save round-trips them unchanged.
        /// </summary>
        private static EntranceConferenceModel Marshal(EntranceConference inSrc) {
            return new EntranceConferenceModel {
                EventID = inSrc.eventId,
                EntranceConfDate = inSrc.entranceConfDate,
                EntranceConfInstructions = inSrc.entranceConfInstructions,
                EntranceConfNotes = inSrc.entranceConfNotes,
                ArbitrationSwitch = inSrc.arbitrationSwitch,
                RevisionNum = inSrc.revisionNum,
                CreatedDate = inSrc.createdDate,
                CreatedBy = inSrc.createdBy,
                LastUpdatedDate = inSrc.lastUpdatedDate,
                LastUpdatedBy = inSrc.lastUpdatedBy
            };
        }

        /// <summary>
        /// Model-to-wire copy used by AddEntranceConference, including the revision number the
        /// server compares on save.
        /// </summary>
        private static EntranceConference Marshal(EntranceConferenceModel inSrc) {
            return new EntranceConference {
                eventId = inSrc.EventID,
                entranceConfDate = inSrc.EntranceConfDate,
                entranceConfInstructions = inSrc.EntranceConfInstructions,
                entranceConfNotes = inSrc.EntranceConfNotes,
                arbitrationSwitch = inSrc.ArbitrationSwitch,
                revisionNum = inSrc.RevisionNum,
                createdDate = inSrc.CreatedDate,
                createdBy = inSrc.CreatedBy,
                lastUpdatedDate = inSrc.LastUpdatedDate,
                lastUpdatedBy = inSrc.LastUpdatedBy
            };
        }
    }
}
