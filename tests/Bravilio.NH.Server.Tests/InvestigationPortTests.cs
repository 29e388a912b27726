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
            var added = client.AddInvestigation(new AddInvestigationRequest { eventId = "E1", investId = "INV_PAIN", ngsResidentId = "R2", staffId = "S2" });
            var saved = client.SaveInvestigationCEResponseAnswer(new SaveInvestigationCEResponseAnswerRequest
            {
                investigationCEResponseAnswer = new InvestigationCEResponseAnswer { eventId = "E1", investId = "INV_PAIN", ngsResidentId = "R2", staffId = "S2", ceId = "1", responseCd = "N" }
            });
            var detail = client.GetInvestigationDetail(new GetInvestigationDetailRequest { eventId = "E1", investId = "INV_PAIN", ngsResidentId = "R2", staffId = "S1" }).investigationDetail;
            var byResident = client.GetInvestigationsByResident(new GetInvestigationsByResidentRequest { eventId = "E1" });
            client.Close();

            Assert.Equal("Pain Management", added.investigation.investigationName);
            Assert.Equal("S2", Assert.Single(added.investigation.assignedSurveyors).staffId);
            Assert.True(saved.investigationCE.Single().responses.Single(r => r.responseCd == "N").isHighestSelectedResponseByAll);
            var no = detail.investigationCEs.Single().responses.Single(r => r.responseCd == "N");
            Assert.Null(no.answer);                                      // S1 has not answered
            Assert.Equal("S2", Assert.Single(no.otherSurveyorAnswers).staffId);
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
            var removed = client.RemoveInvestigation(new RemoveInvestigationRequest { eventId = "E1", investId = "INV_FALL", ngsResidentId = "R1", staffId = "S1", deletionReason = "test" });
            client.Close();

            Assert.Equal("0", one.investigation.investCompletionSwitch);
            Assert.Equal("1", status);
            Assert.True(string.IsNullOrEmpty(removed.message));
        }
    }
}
