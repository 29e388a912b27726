/*
 * Checks potential citations, the tags a survey may cite, on the shared server. One test saves two
 * tags on E2 and moves one tag's resident onto the other. The other test builds three cited F689
 * responses through the investigation port on E11, reads the single potential citation they yield,
 * and saves a not-cited decision on it.
 */
using System.Linq;
using Bravilio.NH.PotentialCitationServiceReference;
using Inv = Bravilio.NH.InvestigationServiceReference;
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
            // F600 is not cited (switch "0", reason "01") and names F689 as its move target,
            // carrying resident R1's response tag with it.
            var moved = client.SavePotentialCitation(new SavePotentialCitationRequest
            {
                staffId = "S1",
                PotentialCitation = new PotentialCitation { eventId = "E2", tagId = "F600", includeInCitationSwitch = "0", notCitedReasonCode = "01", moveToTagID = "F689", ResponseTags = new[] { resident } }
            });
            var list = client.GetPotentialCitations(new GetPotentialCitationsRequest { eventId = "E2", staffId = "S1", performValidation = true });
            client.Close();

            // The save answers with every tag it changed: the moved tag and then its target, in
            // that order.
            Assert.Equal(new[] { "F600", "F689" }, System.Array.ConvertAll(moved.ModifiedPotentialCitations, t => t.tagId));
            var f689 = System.Array.Find(list.potentialCitationList, t => t.tagId == "F689");
            // After the move, R1 is listed under F689, which still fails validation with exactly
            // one error.
            Assert.Equal("R1", Assert.Single(f689.ResponseTags).residentId);
            Assert.False(f689.isValidated);
            Assert.Single(f689.validationErrors);
        }

        [Fact]
        public void The_tags_cited_in_the_investigations_are_the_potential_citations_and_a_saved_decision_is_kept()
        {
            var inv = new Inv.InvestigationPortClient();
            // Each triple is resident, staff and severity; R112 is cited twice, by S1 at 1 and by
            // S2 at 3.
            foreach (var cite in new[] { new[] { "R111", "S1", "2" }, new[] { "R112", "S1", "1" }, new[] { "R112", "S2", "3" } })
            {
                inv.AddInvestigation(new Inv.AddInvestigationRequest { eventId = "E11", investId = "INV_FALL", ngsResidentId = cite[0], staffId = cite[1] });
                inv.SaveInvestigationCEResponseTag(new Inv.SaveInvestigationCEResponseTagRequest { investigationCEResponseTag = new Inv.InvestigationCEResponseTag { eventId = "E11", investId = "INV_FALL", ngsResidentId = cite[0], staffId = cite[1], ceId = "1", responseCd = "N", tagId = "F689", severity = int.Parse(cite[2]) } });
            }
            inv.Close();
            var client = new PotentialCitationPortClient();
            // Asking as S1 still yields just one potential citation, F689, for all three
            // responses.
            var tag = Assert.Single(client.GetPotentialCitations(new GetPotentialCitationsRequest { eventId = "E11", staffId = "S1", performValidation = true }).potentialCitationList);
            tag.includeInCitationSwitch = "0";
            tag.notCitedReasonCode = "02";
            client.SavePotentialCitation(new SavePotentialCitationRequest { staffId = "S1", PotentialCitation = tag });
            var saved = Assert.Single(client.GetPotentialCitations(new GetPotentialCitationsRequest { eventId = "E11", staffId = "S1" }).potentialCitationList);
            client.Close();

            Assert.Equal("F689 Free of Accident Hazards", tag.tagId + " " + tag.tagTitle);
            // R112's two citations show once, with severity 3 (S2's, the higher one) rather than
            // S1's 1. OrderBy makes the check independent of list order.
            Assert.Equal(new[] { "R111 2 Accidents", "R112 3 Accidents" }, tag.ResponseTags.Select(r => r.residentId + " " + r.severity + " " + r.investigationDescription).OrderBy(x => x));
            Assert.Equal(new[] { "0", "02" }, new[] { saved.includeInCitationSwitch, saved.notCitedReasonCode });
            // Saving the decision keeps both residents' response tags on the tag.
            Assert.Equal(2, saved.ResponseTags.Length);
        }
    }
}
