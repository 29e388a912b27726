using Bravilio.NH.PotentialCitationServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class PotentialCitationPortTests
    {
        [Fact]
        public void A_saved_tag_is_listed_with_what_it_lacks_and_a_moved_tag_hands_its_residents_over()
        {
            var client = new PotentialCitationPortClient();
            var resident = new ResponseTag { eventId = "E2", tagId = "F600", residentId = "R1", investigationId = "I1" };
            client.SavePotentialCitation(new SavePotentialCitationRequest { staffId = "S1", PotentialCitation = new PotentialCitation { eventId = "E2", tagId = "F689", includeInCitationSwitch = "1" } });
            var moved = client.SavePotentialCitation(new SavePotentialCitationRequest
            {
                staffId = "S1",
                PotentialCitation = new PotentialCitation { eventId = "E2", tagId = "F600", includeInCitationSwitch = "0", notCitedReasonCode = "01", moveToTagID = "F689", ResponseTags = new[] { resident } }
            });
            var list = client.GetPotentialCitations(new GetPotentialCitationsRequest { eventId = "E2", staffId = "S1", performValidation = true });
            client.Close();

            Assert.Equal(new[] { "F600", "F689" }, System.Array.ConvertAll(moved.ModifiedPotentialCitations, t => t.tagId));
            var f689 = System.Array.Find(list.potentialCitationList, t => t.tagId == "F689");
            Assert.Equal("R1", Assert.Single(f689.ResponseTags).residentId);
            Assert.False(f689.isValidated);
            Assert.Single(f689.validationErrors);
        }
    }
}
