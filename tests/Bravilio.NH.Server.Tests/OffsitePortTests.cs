/*
 * Drives the offsite port end to end against the shared test server. It saves event E1's
 * preparation survey with one complaint resident, then saves two staff concerns and removes the
 * first. It then reads the survey back and asks for the complaint-sample check. The asserts expect
 * only the remaining concern, plus a message naming the complaint resident.
 */
using Bravilio.NH.OffsiteServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class OffsitePortTests
    {
        [Fact]
        public void Offsite_preparation_is_read_back_with_its_concerns_and_counts_and_the_complaint_sample_is_checked()
        {
            var client = new OffsitePortClient();
            client.SaveOffsitePrepSurvey(new SaveOffsitePrepSurveyRequest { offsitePrepSurvey = new OffsitePrepSurvey
            {
                eventId = "E1", administratorName = "Dana Admin",
                offsiteComplaintResidents = new[] { new OffsiteComplaintResident { intakeId = "I9", ngsResidentId = "R8", residentLastName = "Hill", residentFirstName = "Eve" } }
            } });
            var concern = client.SaveOffsiteStaffConcern(new SaveOffsiteStaffConcernRequest { offsiteStaffConcern = new OffsiteStaffConcern { eventId = "E1", concernText = "Night staffing" } }).offsiteStaffConcern;
            client.SaveOffsiteStaffConcern(new SaveOffsiteStaffConcernRequest { offsiteStaffConcern = new OffsiteStaffConcern { eventId = "E1", concernText = "Call lights" } });
            // The removal passes the concern object that the first save returned, not the
            // request's copy.
            client.RemoveOffsiteStaffConcern(new RemoveOffsiteStaffConcernRequest { offsiteStaffConcern = concern });
            var survey = client.GetOffsitePrepSurvey(new GetOffsitePrepSurveyRequest { eventId = "E1" }).offsitePrepSurvey;
            string message = client.ValidateComplaintSample(new ValidateComplaintSampleRequest { eventId = "E1" }).message;
            client.Close();

            Assert.Equal("Dana Admin", survey.administratorName);
            Assert.Equal("Call lights", Assert.Single(survey.offsiteStaffConcerns).concernText);
            // Neither count was set in the saved survey, so 110 and 2 come from the server's own
            // E1 record.
            Assert.Equal(new[] { 110, 2 }, new[] { survey.saFacilityCensus, survey.surveyTeamSize });
            Assert.Equal("Complaint residents not in the sample: Hill, Eve (intake I9)", message);
        }
    }
}
