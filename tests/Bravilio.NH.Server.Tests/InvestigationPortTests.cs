/*
 * Tests the investigation port: adding investigations, saving answers, tags and surveyor
 * assignments, completion, triggering, moving to another resident, and the grouped views computed
 * from these. The home port is used for the completion recalculation, and the resident port seeds
 * event E10's residents. Within a test, every save is made before the reads whose results are
 * asserted. Several tests share event E1, so the assertions filter or select by resident and
 * investigation id rather than relying on whole lists.
 */
using System.Linq;
using Bravilio.NH.HomeServiceReference;
using Bravilio.NH.InvestigationServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class InvestigationPortTests
    {
        [Fact]
        public void An_added_investigation_carries_its_questions_and_the_answers_surveyors_save()
        {
            var client = new InvestigationPortClient();
            // The added investigation comes back with its template's name, and the adding staff
            // member is its assigned surveyor.
            var added = client.AddInvestigation(new AddInvestigationRequest { eventId = "E1", investId = "INV_PAIN", ngsResidentId = "R2", staffId = "S2" });
            var saved = client.SaveInvestigationCEResponseAnswer(new SaveInvestigationCEResponseAnswerRequest
            {
                investigationCEResponseAnswer = new InvestigationCEResponseAnswer { eventId = "E1", investId = "INV_PAIN", ngsResidentId = "R2", staffId = "S2", ceId = "1", responseCd = "N" }
            });
            // Read as S1, not as S2 who answered, so S1's own answer is null and S2's appears
            // among the other surveyors' answers.
            var detail = client.GetInvestigationDetail(new GetInvestigationDetailRequest { eventId = "E1", investId = "INV_PAIN", ngsResidentId = "R2", staffId = "S1" }).investigationDetail;
            var byResident = client.GetInvestigationsByResident(new GetInvestigationsByResidentRequest { eventId = "E1" });
            client.Close();

            Assert.Equal("Pain Management", added.investigation.investigationName);
            Assert.Equal("S2", Assert.Single(added.investigation.assignedSurveyors).staffId);
            // S2's "N" is the only answer saved, so it is marked as the highest-selected response
            // by all.
            Assert.True(saved.investigationCE.Single().responses.Single(r => r.responseCd == "N").isHighestSelectedResponseByAll);
            var no = detail.investigationCEs.Single().responses.Single(r => r.responseCd == "N");
            Assert.Null(no.answer);                                      // S1 has not answered
            Assert.Equal("S2", Assert.Single(no.otherSurveyorAnswers).staffId);
            // The label combines last name, first name and a bracketed number.
            Assert.Equal("Stone, Carl (102)", detail.investigation.residentLabel);
            Assert.Contains(byResident, g => g.resident.ngsResidentId == "R2" && g.investigations.Any(i => i.investId == "INV_PAIN"));
        }

        [Fact]
        public void An_investigation_is_complete_when_every_assigned_surveyor_has_marked_it_and_the_statuses_are_calculated()
        {
            var client = new InvestigationPortClient();
            client.AddInvestigation(new AddInvestigationRequest { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R1", staffId = "S1" });
            client.SaveInvestigationAssignedSurveyors(new SaveInvestigationAssignedSurveyorsRequest { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R1", staffIds = new[] { "S1", "S2" } });
            var one = client.SetInvestigationCompletionSwitch(new SetInvestigationCompletionSwitchRequest { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R1", staffId = "S1", completionSwitch = "1" });
            client.SetInvestigationCompletionSwitch(new SetInvestigationCompletionSwitchRequest { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R1", staffId = "S2", completionSwitch = "1" });
            // The data-transfer screen fires the recalculation and does not wait for it.
            new HomePortClient().CalculateCompletionStatusesAsync(new CalculateCompletionStatusesRequest { eventId = "E1" });
            string status = null;
            for (int i = 0; i < 50 && status != "1"; i++)
            {
                System.Threading.Thread.Sleep(100);
                status = client.GetInvestigationDetail(new GetInvestigationDetailRequest { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R1", staffId = "S1" }).investigationDetail.investigation.investCompletionSwitch;
            }
            // Removes the investigation this test added. An empty message means the removal
            // succeeded.
            var removed = client.RemoveInvestigation(new RemoveInvestigationRequest { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R1", staffId = "S1", deletionReason = "test" });
            client.Close();

            Assert.Equal("0", one.investigation.investCompletionSwitch);
            Assert.Equal("1", status);
            Assert.True(string.IsNullOrEmpty(removed.message));
        }
    

        [Fact]
        public void Residents_indicators_trigger_investigations_and_the_event_views_are_computed_from_them()
        {
            var client = new InvestigationPortClient();
            // The trigger creates investigations for E1 from the residents' indicators.
            Assert.True(client.InvestigationsTrigger(new InvestigationsTriggerRequest { eventId = "E1" }).success);
            // The absent list holds templates not yet on R1. INV_PAIN is expected to be missing
            // from it because the trigger already added it for R1.
            var absent = client.GetAbsentInvestigationsByResident(new GetAbsentInvestigationsByResidentRequest { eventId = "E1", ngsResidentId = "R1" });
            var notYet = client.GetAbsentInvestigationsByInvestId(new GetAbsentInvestigationsByInvestIdRequest { eventId = "E1", investId = "INV_FALL" });
            // isComplaint marks the investigation as a complaint. That is why the complaint count
            // below is "1" and complaintSwitch reads "1".
            client.AddInvestigation(new AddInvestigationRequest { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R2", staffId = "S1", isComplaint = true });
            client.SaveInvestigationCEResponseTag(new SaveInvestigationCEResponseTagRequest { investigationCEResponseTag = new InvestigationCEResponseTag { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R2", staffId = "S1", ceId = "1", responseCd = "N", tagId = "F689", severity = 3 } });
            var count = client.GetCountOfComplaintInvestigationsforResidentEvent(new GetCountOfComplaintInvestigationsforResidentEventRequest { eventId = "E1", ngsResidentId = "R2" });
            var tags = client.GetCurrentTags(new GetCurrentTagsRequest { eventId = "E1" });
            var assignments = client.GetInvestigationAssignments(new GetInvestigationAssignmentsRequest { eventId = "E1" });
            client.MoveInvestigationsToNewResident(new MoveInvestigationsToNewResidentRequest { eventId = "E1", investId = "INV_FALL", staffId = "S1", OldResident = "R2", newResident = "R3" });
            var byInvest = client.GetInvestigationsByInvestId(new GetInvestigationsByInvestIdRequest { eventId = "E1" });
            client.Close();

            Assert.DoesNotContain(absent.Single().investigations, i => i.investId == "INV_PAIN");   // triggered by R1's pain indicator
            Assert.Contains(notYet.Single().investigations, i => i.ngsResidentId == "R2");
            // The count comes back as a string.
            Assert.Equal("1", count.count);
            Assert.Contains(tags.currentTagList, t => t.tagId == "F689" && t.ngsResidentId == "R2" && t.staffId == "S1");
            var fall = assignments.Single(a => a.investId == "INV_FALL" && a.ngsResidentId == "R2");
            Assert.Equal(new[] { "S1", "Stone, Carl (102)", "1" }, new[] { fall.primaryStaffId, fall.residentName, fall.complaintSwitch });
            Assert.Equal(new[] { "R3" }, byInvest.Single(g => g.investId == "INV_FALL").investigations.Where(i => i.ngsResidentId != "R1").Select(i => i.ngsResidentId));
        }

        [Fact]
        public void Absent_and_associated_investigations_carry_their_residents_and_the_tag_directed_one_takes_tags()
        {
            // The residents are saved first so that the residentInfo checked below has known names
            // for E10.
            var residents = new ResidentServiceReference.ResidentPortClient();
            residents.SaveResident(new ResidentServiceReference.SaveResidentRequest { resident = new ResidentServiceReference.Resident { eventId = "E10", ngsResidentId = "R101", lastName = "Hart", firstName = "Ida" } });
            residents.SaveResident(new ResidentServiceReference.SaveResidentRequest { resident = new ResidentServiceReference.Resident { eventId = "E10", ngsResidentId = "R102", lastName = "Vale", firstName = "Tom" } });
            residents.Close();
            var client = new InvestigationPortClient();
            // Read before any investigation exists for E10, so all three templates are absent.
            // Each one carries R101's resident info, in the order INV_PAIN, INV_FALL, FTAGDIR.
            var absent = client.GetAbsentInvestigationsByResident(new GetAbsentInvestigationsByResidentRequest { eventId = "E10", ngsResidentId = "R101" });
            foreach (string id in new[] { "R101", "R102" })
                client.AddInvestigation(new AddInvestigationRequest { eventId = "E10", investId = "INV_FALL", ngsResidentId = id, staffId = "S1" });
            client.AddInvestigation(new AddInvestigationRequest { eventId = "E10", investId = "INV_PAIN", ngsResidentId = "R101", staffId = "S1" });
            // The associated groups hold the same investigation for other residents (R102, Vale)
            // and other investigations for the same resident (INV_PAIN for R101, Hart).
            var detail = client.GetInvestigationDetail(new GetInvestigationDetailRequest { eventId = "E10", investId = "INV_FALL", ngsResidentId = "R101", staffId = "S1" }).investigationDetail;
            // The Investigations page's tag-directed add: the FTAGDIR template's question 1, answer "00", with the tags chosen.
            client.AddInvestigation(new AddInvestigationRequest { eventId = "E10", investId = "FTAGDIR", ngsResidentId = "R102", staffId = "S1" });
            // The tag saved on answer "00" is expected to show in that response's highest-severity
            // list.
            var tagged = client.SaveInvestigationCEResponseTag(new SaveInvestigationCEResponseTagRequest { investigationCEResponseTag = new InvestigationCEResponseTag { eventId = "E10", investId = "FTAGDIR", ngsResidentId = "R102", staffId = "S1", ceId = "1", responseCd = "00", tagId = "F880", severity = 2 } });
            client.Close();

            Assert.Equal(new[] { "INV_PAIN:Hart", "INV_FALL:Hart", "FTAGDIR:Hart" }, absent.Single().investigations.Select(i => i.investId + ":" + i.residentInfo.lastName));
            Assert.Equal("Vale", Assert.Single(detail.associatedInvestIdGroup.investigations).residentInfo.lastName);
            Assert.Equal("Hart", Assert.Single(detail.associatedResidentGroup.investigations).residentInfo.lastName);
            Assert.Equal("F880", Assert.Single(tagged.investigationCE.responses.Single(r => r.responseCd == "00").highestSeverityByAll).tagId);
        }
    }
}
