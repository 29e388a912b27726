/*
 * Wraps the team-meeting web service client. GetQuestions loads the meeting notes and the
 * question-and-answer list for the current event, and SaveQuestionResponse and SaveNotes write one
 * answer or the notes back. Every method catches exceptions and reports them as text instead of
 * throwing, either through an out parameter or as the return value, where an empty string means
 * success. All requests take the event id from App.EventId.
 */
using Bravilio.NH.Model;
using System;
using System.Collections.Generic;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Declared without an access modifier, so it is internal and is reached from outside this
    /// assembly only through ITeamMeetingService.
    /// </summary>
    class TeamMeetingService : ITeamMeetingService {


        /// <summary>
        /// The actual service
        /// </summary>
        private TeamMeetingServiceReference.TeamMeetingPortClient teamMeetingPortClient = new TeamMeetingServiceReference.TeamMeetingPortClient();

        /// <summary>
        /// Implementation of the Dispose pattern
        /// </summary>
        public void Dispose()
        {
            // Closes the client, then suppresses finalization because cleanup is done.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safety net for the Dispose function
        /// </summary>
        ~TeamMeetingService()
        {
            Dispose(false);
        }

        /// <summary>
        /// This is part of the dispose pattern
        /// </summary>
        protected virtual void Dispose(bool inDisposing)
        {
            // Only an explicit Dispose closes the client; the finalizer path touches nothing.
            if (inDisposing) {
                // Clean up the managed objects here 
                try {
                    teamMeetingPortClient.Close();
                } catch {
                    teamMeetingPortClient.Abort();
                }
                teamMeetingPortClient = null;
            }
        }


       
        /// <summary>
        /// Both out values start empty, so an empty inErrorMessage means the load worked. The list
        /// is returned even after an error and holds whatever questions were added before it.
        /// </summary>
        public List<TeamMeetingQuestionModel> GetQuestions(out string inNotes, out string inErrorMessage)
        {
            List<TeamMeetingQuestionModel> questions = new List<TeamMeetingQuestionModel>(0);
            inNotes = "";
            inErrorMessage = "";
            try {
                var getTeamMeetingRequest = new TeamMeetingServiceReference.GetTeamMeetingRequest();
                getTeamMeetingRequest.eventId = App.EventId;
                // Requests the meeting in editable form rather than read-only.
                getTeamMeetingRequest.isReadOnly = false;
                var getTeamMeetingResponse = teamMeetingPortClient.GetTeamMeeting(getTeamMeetingRequest);

                // A false success flag records the service's message but does not stop processing;
                // any notes and questions in the response are still read.
                if (getTeamMeetingResponse.success == false) {
                    inErrorMessage = getTeamMeetingResponse.errorMessage;
                }

                if (getTeamMeetingResponse.teamMeeting != null && getTeamMeetingResponse.teamMeeting.teamMeetingNotes != null) {
                    inNotes = getTeamMeetingResponse.teamMeeting.teamMeetingNotes;
                }

                if (getTeamMeetingResponse.teamMeeting != null && getTeamMeetingResponse.teamMeeting.questionAndAnswer != null) {
                    // Initialize the Capacity of the List
                    questions.Capacity = getTeamMeetingResponse.teamMeeting.questionAndAnswer.Length;
                    foreach (var teamMeetingQuestionAndAnswerServiceNode in getTeamMeetingResponse.teamMeeting.questionAndAnswer)
                    {
                        // take the service node and marshal it to a model
                        TeamMeetingQuestionModel teamMeetingQuestionModel = new TeamMeetingQuestionModel(teamMeetingQuestionAndAnswerServiceNode);
                        questions.Add(teamMeetingQuestionModel);
                    }
                }
            } catch (Exception e) {
                // The exception text replaces any message already taken from the service.
                inErrorMessage = e.Message;
            }
            return questions;
        }

        /// <summary>
        /// Returns "" on success, and otherwise the service's error message or the exception text.
        /// </summary>
        public string SaveQuestionResponse(int inQuestionNumber, string inQuestionSwitch, string inQuestionText)
        {
            string returnMessage = "";
            try {
                // Null inputs are sent as "0" for the switch and "" for the text, so the service
                // never receives null in these two fields.
                if (inQuestionSwitch == null)
                    inQuestionSwitch = "0";
                if (inQuestionText == null)
                    inQuestionText = "";
                var saveTeamMeetingQuestionResponsesRequest = new TeamMeetingServiceReference.SaveTeamMeetingQuestionResponsesRequest();
                TeamMeetingServiceReference.TeamMeetingQuestionResponses teamMeetingQuestionResponser = new TeamMeetingServiceReference.TeamMeetingQuestionResponses();
                teamMeetingQuestionResponser.eventId = App.EventId;
                teamMeetingQuestionResponser.questionNum = inQuestionNumber;
                teamMeetingQuestionResponser.responseSwitch = inQuestionSwitch;
                teamMeetingQuestionResponser.responseText = inQuestionText;
                saveTeamMeetingQuestionResponsesRequest.teamMeetingQuestionResponses = teamMeetingQuestionResponser;
                var saveTeamMeetingQuestionResponsesResponse = teamMeetingPortClient.SaveTeamMeetingQuestionResponses(saveTeamMeetingQuestionResponsesRequest);

            // A false success flag turns the service's error message into the return value.
            if (saveTeamMeetingQuestionResponsesResponse.success == false)
                returnMessage = saveTeamMeetingQuestionResponsesResponse.errorMessage;

            }
            catch(Exception ex)
            {
                returnMessage = ex.Message;
            }

            return returnMessage;
        }

        /// <summary>
        /// Sends the notes exactly as given, with null passed through unchanged; the return value
        /// follows the same rule as SaveQuestionResponse.
        /// </summary>
        public string SaveNotes(string inNotes)
        {
            string returnMessage = "";
            try
            {
                var saveTeamMeetingNotesRequest = new TeamMeetingServiceReference.SaveTeamMeetingNotesRequest();
                saveTeamMeetingNotesRequest.eventId = App.EventId;
                saveTeamMeetingNotesRequest.teamMeetingNotes = inNotes;
                var saveTeamMeetingNotesResponse = teamMeetingPortClient.SaveTeamMeetingNotes(saveTeamMeetingNotesRequest);

                if (saveTeamMeetingNotesResponse.success == false)
                    returnMessage = saveTeamMeetingNotesResponse.errorMessage;

            }
            catch (Exception ex)
            {
                returnMessage = ex.Message;
            }
            return returnMessage;
        }


    }
}
