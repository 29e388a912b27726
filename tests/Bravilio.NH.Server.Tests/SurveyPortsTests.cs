/*
 * Checks the survey-side ports on the shared server. It covers the survey team's notes, member
 * list and workload, and a team member without a personnel record as the transfer team service
 * sees it. It also covers the survey record with its thin, startup and header views, the survey's
 * row in the shipped sample-size table, and the entrance conference with its revisions and
 * answers.
 */
using System.Linq;
using Xunit;
using Team = Bravilio.NH.NgsSrvyTeamServiceReference;
using Ngs = Bravilio.NH.NgsSurveyServiceReference;
using Srv = Bravilio.NH.SurveyServiceReference;
using Ent = Bravilio.NH.EntranceConferenceServiceReference;

namespace Bravilio.NH.Server.Tests
{
    /// <summary>The survey record, its header and its team, as the program reads them at start and on the team screens.</summary>
    [Collection("server")]
    public class SurveyPortsTests
    {
        [Fact]
        public void NgsSrvyTeam_notes_saved_are_read_back_and_the_workload_counts_assigned_investigations()
        {
            var client = new Team.NgsSrvyTeamPortClient();
            client.SaveNgsSrvyNotes(new Team.SaveNgsSrvyNotesRequest { eventId = "E1", staffId = "S2", notes = "Kitchen at noon" });
            var full = client.GetNgsSrvyTeam(new Team.GetNgsSrvyTeamRequest { eventId = "E1", staffId = "S2" }).ngsSrvyTeam;
            var thin = client.GetNgsSrvyTeamForEventIdThin(new Team.GetNgsSrvyTeamForEventIdThinRequest { eventId = "E1" });
            // Adding an investigation for R1, assigned to S2, gives S2 work to count before the
            // workload is read.
            new Bravilio.NH.InvestigationServiceReference.InvestigationPortClient().AddInvestigation(
                new Bravilio.NH.InvestigationServiceReference.AddInvestigationRequest { eventId = "E1", investId = "INV_PAIN", ngsResidentId = "R1", staffId = "S2" });
            var workload = client.GetNgsSrvyTeamWorkloadForEventId(new Team.GetNgsSrvyTeamWorkloadForEventIdRequest { eventId = "E1" });
            client.Close();

            Assert.Equal("Kitchen at noon", full.notes);
            // Sorted so that the expected team of S1 and S2 does not depend on list order.
            Assert.Equal(new[] { "S1", "S2" }, thin.Select(t => t.staffId).OrderBy(s => s));
            var s2 = workload.Single(w => w.ngsSrvyTeam.staffId == "S2");
            Assert.Equal(1, s2.residentCount);
            // The resident appears as last name, first name, and a number in parentheses.
            Assert.Contains(s2.investigations, i => i.resident == "Miller, Ada (101)" && i.investigationArea == "Pain Management");
        }

        [Fact]
        public void The_transfer_team_lists_a_member_that_has_no_personnel_record_without_a_server()
        {
            var client = new Team.NgsSrvyTeamPortClient();
            // S7 exists only as a team member on E7; no personnel record is saved for it.
            client.SaveNgsSrvyTeam(new Team.SaveNgsSrvyTeamRequest { ngsSrvyTeam = new Team.NgsSrvyTeam { eventId = "E7", ngsSrvyTeamId = "7", staffId = "S7", surveyorName = "Cy New" } });
            client.Close();

            // DatatTransferTeamService is built and called in-process, not through a generated
            // client. It must still list S7, with a null server name.
            var member = Assert.Single(new Bravilio.NH.Service.DatatTransferTeamService().GetDataTransferTeam("E7"));
            Assert.Equal("S7", member.StaffId);
            Assert.Null(member.AseServerName);
        }

        [Fact]
        public void NgsSurvey_saved_is_read_back_and_the_startup_answer_comes_from_the_event()
        {
            var client = new Ngs.NgsSurveyPortClient();
            var survey = client.GetNgsSurvey(new Ngs.GetNgsSurveyRequest { eventId = "E1" }).ngsSurvey;
            // The full record is read, changed and saved whole, then checked through the thin
            // view.
            survey.sampleStatus = "2";
            client.SaveNgsSurvey(new Ngs.SaveNgsSurveyRequest { ngsSurvey = survey });
            var thin = client.GetNgsSurveyThin(new Ngs.GetNgsSurveyThinRequest { eventId = "E1" }).ngsSurveyThin;
            var startup = client.GetNgsSurveyStartup(new Ngs.GetNgsSurveyStartupRequest { eventId = "E1" });
            var header = new Srv.SurveyPortClient().GetSurvey(new Srv.GetSurveyRequest { eventId = "E1" }).survey;
            client.Close();

            Assert.Equal("2", thin.sampleStatus);
            Assert.Equal("Riverside Care Center", startup.facilityName);
            // The startup answer's facility, version and category are expected from event E1; the
            // header is read through the separate survey port.
            Assert.Equal(1f, startup.versionNum);
            Assert.Equal("S", startup.survCateg);
            Assert.Equal("F1", header.facId);
        }
    

        [Fact]
        public void The_seeded_survey_has_a_row_in_the_sample_size_table_the_program_ships()
        {
            var client = new Ngs.NgsSurveyPortClient();
            var survey = client.GetNgsSurvey(new Ngs.GetNgsSurveyRequest { eventId = "E1" }).ngsSurvey;
            client.Close();

            // id,versionNum,minResidentCount,maxResidentCount,sampleSize: Finalize Sample looks up the survey's version and census.
            string table = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(SurveyPortsTests).Assembly.Location), "../../../../../Bravilio.NH/NgsSampleSize.csv");
            // The header row is skipped. A row matches when its version equals the survey's and
            // the census lies between its minimum and maximum, both ends included.
            Assert.Contains(System.IO.File.ReadAllLines(table).Skip(1).Select(l => l.Split(',')),
                r => float.Parse(r[1]) == survey.versionNum && long.Parse(r[2]) <= survey.facilityCensus && survey.facilityCensus <= long.Parse(r[3]));
        }

        [Fact]
        public void The_entrance_conference_and_its_answers_are_read_back_a_new_save_raising_its_revision()
        {
            var client = new Ent.EntranceConferencePortClient();
            var first = client.SaveEntranceConference(new Ent.SaveEntranceConferenceRequest { entranceConference = new Ent.EntranceConference { eventId = "E1", entranceConfNotes = "Administrator present" } });
            // The second save resends the conference the first save returned; the revisions are
            // expected as 1 then 2.
            var second = client.SaveEntranceConference(new Ent.SaveEntranceConferenceRequest { entranceConference = first.entranceConference });
            client.SaveEntranceConferenceAnswer(new Ent.SaveEntranceConferenceAnswerRequest { eventId = "E1", questionNum = 2, responseSwitch = "1" });
            var read = client.GetEntranceConference(new Ent.GetEntranceConferenceRequest { eventId = "E1" });
            client.Close();

            Assert.Equal(new long[] { 1, 2 }, new[] { first.entranceConference.revisionNum, second.entranceConference.revisionNum });
            Assert.Equal("Administrator present", read.entranceConference.entranceConfNotes);
            // Exactly two questions are expected, in order: the first unanswered, the second
            // holding the "1" saved for question 2.
            Assert.Equal(new[] { null, "1" }, read.questionAndAnswer.Select(q => q.responseSwitch));
        }
    }
}
