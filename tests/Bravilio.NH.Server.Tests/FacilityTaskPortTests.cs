/*
 * Runs one facility-task scenario for event E4 through the facility-task port, using the
 * entrance-conference port once to switch arbitration on. The order of calls matters. Tasks are
 * triggered before they are listed, and the arbitration switch is saved before the arbitration
 * trigger. Surveyors are assigned and S2 answers before S1's matrix and detail are read. Both
 * surveyors' medication counts are set before the detail whose rates are checked.
 */
using System.Linq;
using Bravilio.NH.FacilityTaskServiceReference;
using Ent = Bravilio.NH.EntranceConferenceServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class FacilityTaskPortTests
    {
        [Fact]
        public void Triggered_tasks_carry_their_questions_matrix_answers_and_medication_error_rate()
        {
            var client = new FacilityTaskPortClient();
            client.FacilityTasksTrigger(new FacilityTasksTriggerRequest { eventId = "E4" });
            var before = client.GetFacilityTasks(new GetFacilityTasksRequest { eventId = "E4", staffId = "S1" }).Select(t => t.taskId).OrderBy(t => t).ToArray();
            // "Y": the value the entrance conference screen saves (its arbitration combo offers Y and N).
            new Ent.EntranceConferencePortClient().SaveEntranceConference(new Ent.SaveEntranceConferenceRequest { entranceConference = new Ent.EntranceConference { eventId = "E4", arbitrationSwitch = "Y" } });
            client.ArbitrationTaskTrigger(new ArbitrationTaskTriggerRequest { eventId = "E4" });
            // The thin list is enough to see whether the ARBITRATION task now exists.
            bool arbitration = client.GetFacilityTasksThin(new GetFacilityTasksThinRequest { eventId = "E4" }).Any(t => t.taskId == "ARBITRATION");

            client.SaveFacilityTaskAssignedSurveyors(new SaveFacilityTaskAssignedSurveyorsRequest { eventId = "E4", taskId = "KITCHEN", staffIds = new[] { "S1", "S2" } });
            client.SaveFacilityTaskCEResponseAnswer(new SaveFacilityTaskCEResponseAnswerRequest { facilityTaskCEResponseAnswer = new FacilityTaskCEResponseAnswer { eventId = "E4", taskId = "KITCHEN", ceId = "1", staffId = "S2", groupId = "1", responseCd = "N" } });
            var matrix = client.GetFacilityTaskMatrix(new GetFacilityTaskMatrixRequest { eventId = "E4", taskId = "KITCHEN", staffId = "S1" });
            matrix[1].selectSwitch = "1";
            client.SaveFacilityTaskMatrix(new SaveFacilityTaskMatrixRequest { facTaskMatrix = matrix[1] });
            // With one chosen row and no answers of S1's own, the expected count is 1.
            int count = client.GetCountOfMatrixAndResponseByTaskIdAndStaffId(new GetCountOfMatrixAndResponseByTaskIdAndStaffIdRequest { eventId = "E4", taskId = "KITCHEN", staffId = "S1" }).count;
            client.SetMedAdmin(new SetMedAdminRequest { medAdminData = new MedAdminData { eventId = "E4", staffId = "S1", medAdminTotalCount = 20, medAdminErrorCount = 1 } });
            client.SetMedAdmin(new SetMedAdminRequest { medAdminData = new MedAdminData { eventId = "E4", staffId = "S2", medAdminTotalCount = 20, medAdminErrorCount = 3 } });
            // Read as S1 after S2's "N" answer, so S2's answer shows under the other surveyors.
            var detail = client.GetFacilityTaskDetail(new GetFacilityTaskDetailRequest { eventId = "E4", taskId = "KITCHEN", staffId = "S1" });
            client.Close();

            Assert.Equal(new[] { "KITCHEN", "MEDADMIN" }, before);
            Assert.True(arbitration);
            Assert.Equal(new[] { "1", "0" }, matrix.Select(m => m.defaultSelectSwitch));
            Assert.Equal(1, count);                                   // S1 chose the pantry, answered nothing
            var no = detail.facilityTaskCEs.Single().responses.Single(r => r.responseCd == "N");
            // S2's "N" is the only answer saved, so it is the highest-selected response across all
            // surveyors.
            Assert.True(no.isHighestSelectedResponseByAll);
            Assert.Equal("S2", Assert.Single(no.otherSurveyorAnswers).staffId);
            // The task-level rate pools both surveyors: (1 + 3) errors out of (20 + 20) doses is
            // 4/40 = 10.0%.
            Assert.Equal("10.0%", detail.facilityTask.errorRateLabel);
            Assert.Equal(new[] { "S1", "S2" }, detail.facilityTask.surveyors.Select(s => s.staffId));
            // The per-surveyor figure is S1's own: 1 error out of 20 doses is 5.0%.
            Assert.Equal(5.0, System.Convert.ToDouble(detail.medAdminData.medAdminErrorPercentage));
        }
    }
}
