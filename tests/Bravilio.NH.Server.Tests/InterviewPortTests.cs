/*
 * Checks, for resident R7 in event E1, that saving an interview answer a second time with the same
 * resident, care area, interview type and surveyor updates the first row rather than adding one.
 * It also checks that removing a custom care-area probe succeeds once and reports failure when
 * repeated.
 */
using Bravilio.NH.InterviewServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class InterviewPortTests
    {
        [Fact]
        public void An_answer_given_again_replaces_the_first_and_a_custom_care_area_is_removed()
        {
            var client = new InterviewPortClient();
            InterviewResponse Answer(string a) => new InterviewResponse { eventId = "E1", ngsResidentId = "R7", careAreaId = "CA1", interviewType = "R", surveyorId = "S1", answerId = a };
            // Both saves share every key field and differ only in answerId. The equal ids and the
            // count of 1 checked below show the second save updated the first row.
            var first = client.SaveInterviewResponse(new SaveInterviewResponseRequest { interviewResponse = Answer("Y") }).interviewResponse;
            var second = client.SaveInterviewResponse(new SaveInterviewResponseRequest { interviewResponse = Answer("N") }).interviewResponse;
            // The count covers all of R7's responses, so the test expects no other responses for
            // R7 to exist.
            long count = client.CountAllResponsesForResident(new CountAllResponsesForResidentRequest { ngsResidentId = "R7" }).count;
            var custom = new AddCustomCareAreaProbeRequest { eventId = "E1", ngsResidentId = "R7", careAreaId = "CA9", interviewType = "R", surveyorId = "S1" };
            client.AddCustomCareAreaProbe(custom);
            bool removed = client.RemoveCustomCareAreaProbe(new RemoveCustomCareAreaProbeRequest { eventId = "E1", ngsResidentId = "R7", careAreaId = "CA9", interviewType = "R", surveyorId = "S1" }).success;
            // The probe is already gone, so this second removal finds nothing and success is
            // expected to be false.
            bool again = client.RemoveCustomCareAreaProbe(new RemoveCustomCareAreaProbeRequest { eventId = "E1", ngsResidentId = "R7", careAreaId = "CA9", interviewType = "R", surveyorId = "S1" }).success;
            client.Close();

            Assert.Equal(first.ngsInterviewResponseId, second.ngsInterviewResponseId);
            Assert.Equal(1, count);
            Assert.True(removed);
            Assert.False(again);
        }
    }
}
