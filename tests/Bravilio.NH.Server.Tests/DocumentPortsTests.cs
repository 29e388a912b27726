/*
 * Exercises the attachment, documentation, document-history, team-meeting and download ports
 * through their generated clients, and checks what the server stores and returns. Each test opens
 * its clients, does its saves before its reads, and closes the clients before asserting. The
 * documentation test first builds its input through the investigation port, because the record it
 * reads carries the investigation's tag and notes. Each test uses its own event id. The xUnit
 * "server" collection keeps these tests from running in parallel with other tests in that
 * collection.
 */
using System.Linq;
using Xunit;
using Att = Bravilio.NH.AttachmentServiceReference;
using Doc = Bravilio.NH.DocumentationServiceReference;
using Hist = Bravilio.NH.DocumentHistoryServiceReference;
using Inv = Bravilio.NH.InvestigationServiceReference;
using Tm = Bravilio.NH.TeamMeetingServiceReference;
using Dl = Bravilio.NH.DownloadServiceReference;

namespace Bravilio.NH.Server.Tests
{
    /// <summary>Attachments, formal documentation with its history, the team meeting and the reference documents.</summary>
    [Collection("server")]
    public class DocumentPortsTests
    {
        [Fact]
        public void An_attachment_is_listed_without_its_contents_read_with_them_and_deleted()
        {
            var client = new Att.AttachmentPortClient();
            // The server assigns univ_id on save. It is read back from the returned attachment and
            // is the only key used for the read and the delete that follow.
            var saved = client.SaveAttachment(new Att.SaveAttachmentRequest { attachment = new Att.Attachment { eventId = "E9", fileName = "note.txt", document = new byte[] { 65, 66 } } }).attachment;
            // Read before the delete, so this list is expected to hold exactly this one entry
            // under E9.
            var listed = client.GetAttachmentsList(new Att.GetAttachmentsListRequest { eventId = "E9" });
            var read = client.GetAttachment(new Att.GetAttachmentRequest { univId = saved.univ_id }).attachment;
            client.DeleteAttachment(new Att.DeleteAttachmentRequest { univId = saved.univ_id });
            var after = client.GetAttachmentsList(new Att.GetAttachmentsListRequest { eventId = "E9" });
            client.Close();

            // The list carries metadata only, so document is null here, while GetAttachment by
            // univ_id returns the bytes. Assert.Single also fails if any other attachment is
            // stored under E9.
            Assert.Null(Assert.Single(listed.attachmentsList).document);
            Assert.Equal(new byte[] { 65, 66 }, read.document);
            // Either a null array or an empty one counts as "no attachments", because an empty
            // list can come back in either form.
            Assert.True(after.attachmentsList == null || after.attachmentsList.Length == 0);
        }

        [Fact]
        public void Formal_documentation_follows_the_cited_tags_keeps_what_is_saved_and_its_history()
        {
            var inv = new Inv.InvestigationPortClient();
            // The investigation, its CE note and its response tag must exist for E3 and S1 before
            // GetDocumentation is called. The assertions below read that note and tag back out of
            // the documentation record.
            inv.AddInvestigation(new Inv.AddInvestigationRequest { eventId = "E3", investId = "INV_FALL", ngsResidentId = "R5", staffId = "S1" });
            inv.SaveInvestigationCENotes(new Inv.SaveInvestigationCENotesRequest { investigationCENotes = new Inv.InvestigationCENotes { eventId = "E3", investId = "INV_FALL", ngsResidentId = "R5", staffId = "S1", ceId = "1", answerNotes = "No alarm on the bed" } });
            inv.SaveInvestigationCEResponseTag(new Inv.SaveInvestigationCEResponseTagRequest { investigationCEResponseTag = new Inv.InvestigationCEResponseTag { eventId = "E3", investId = "INV_FALL", ngsResidentId = "R5", staffId = "S1", ceId = "1", responseCd = "N", tagId = "F689", severity = 2 } });
            inv.Close();
            var client = new Doc.DocumentationPortClient();
            // Assert.Single requires exactly one documentation record for E3 and S1.
            var doc = Assert.Single(client.GetDocumentation(new Doc.GetDocumentationRequest { eventId = "E3", staffId = "S1" }));
            doc.formalDocumentation = "First text";
            // The same record is saved twice with different text. The history checked below is
            // expected to hold the first text, and only one entry, after the second save replaces
            // it.
            client.SaveDocumentation(new Doc.SaveDocumentationRequest { Documentation = doc });
            doc.formalDocumentation = "Second text";
            client.SaveDocumentation(new Doc.SaveDocumentationRequest { Documentation = doc });
            // Fetched again after both saves, so it shows the current text rather than the local
            // copy.
            var again = Assert.Single(client.GetDocumentation(new Doc.GetDocumentationRequest { eventId = "E3", staffId = "S1" }));
            client.Close();
            var hist = new Hist.DocumentHistoryPortClient();
            var list = hist.GetDocumentHistoryListByEventIdStaffIdAndParentInfo(new Hist.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest
            { eventId = "E3", staffId = "S1", parentTableName = new[] { "Documentation" }, parentFieldName = new[] { "formalDocumentation" } });
            // The history list returns ids only; the stored text is fetched by ngsDocHstryId.
            var old = hist.GetDocumentHistory(new Hist.GetDocumentHistoryRequest { ngsDocHstryId = Assert.Single(list.documentHistoryList).ngsDocHstryId });
            hist.Close();

            // doc holds the server's first answer, fetched before any save: its single CE cites
            // the tag saved through the investigation port, and its informal text is the CE note.
            Assert.Equal("F689", Assert.Single(doc.CEs).tagId);
            Assert.Equal("No alarm on the bed", doc.informalDocumentation);
            Assert.Equal("Second text", again.formalDocumentation);
            Assert.Equal("First text", old.documentHistory.document);
        }

        [Fact]
        public void Team_meeting_answers_and_notes_are_read_back_with_the_questions()
        {
            var client = new Tm.TeamMeetingPortClient();
            // Only question 2 is answered, with a switch and a text.
            client.SaveTeamMeetingQuestionResponses(new Tm.SaveTeamMeetingQuestionResponsesRequest { teamMeetingQuestionResponses = new Tm.TeamMeetingQuestionResponses { eventId = "E1", questionNum = 2, responseSwitch = "1", responseText = "R2" } });
            client.SaveTeamMeetingNotes(new Tm.SaveTeamMeetingNotesRequest { eventId = "E1", teamMeetingNotes = "Meet at 4" });
            var meeting = client.GetTeamMeeting(new Tm.GetTeamMeetingRequest { eventId = "E1" }).teamMeeting;
            client.Close();

            Assert.Equal("Meet at 4", meeting.teamMeetingNotes);
            // Both questions come back in order even though only question 2 was saved, so the list
            // includes unanswered questions.
            Assert.Equal(new[] { 1, 2 }, meeting.questionAndAnswer.Select(q => q.questionNum));
            Assert.Equal("R2", meeting.questionAndAnswer[1].responseText);
            // Question 1, which was never answered, has no response switch.
            Assert.Null(meeting.questionAndAnswer[0].responseSwitch);
        }

        [Fact]
        public void Reference_documents_missing_from_the_server_folder_are_named()
        {
            // The request has no fields. A failure is expected, and the error message must name
            // the missing reference PDF.
            var response = new Dl.DownloadPortClient().GetPdfFiles(new Dl.GetPdfFilesRequest());
            Assert.False(response.success);
            Assert.Contains("ProceduresGuide.pdf", response.errorMessage);
        }
    }
}
