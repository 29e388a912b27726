// NHServer (stand-in for the survey server): Attachment, Documentation and DocumentHistory ports.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace NHServer
{
    public partial class Operations
    {
        /// <summary>The event's attachments without their contents, and the largest file the server takes (setting MaxAttachmentBytes).</summary>
        object GetAttachmentsList(Bravilio.NH.AttachmentServiceReference.GetAttachmentsListRequest request)
        {
            string eventId = ((dynamic)request).eventId;
            dynamic resp = PNew("Attachment", "GetAttachmentsListResponse");
            resp.attachmentsList = (dynamic)PArray("Attachment", "Attachment", PAll("Attachment", "Attachment", a => Eq(a.eventId, eventId)).Select(a =>
            {
                a.document = null;
                return (object)a;
            }));
            Records.Set(resp, "maxBytesAttachmentFileSize", ConfigurationManager.AppSettings["MaxAttachmentBytes"] ?? "10485760");
            Records.Set(resp, "success", true);
            return resp;
        }

        object GetAttachment(Bravilio.NH.AttachmentServiceReference.GetAttachmentRequest request)
        {
            string id = ((dynamic)request).univId;
            dynamic resp = PNew("Attachment", "GetAttachmentResponse");
            resp.attachment = PAll("Attachment", "Attachment", a => Eq(a.univ_id, id)).FirstOrDefault();
            Records.Set(resp, "success", resp.attachment != null);
            return resp;
        }

        /// <summary>Keeps an attachment; a new one gets its id, an existing one keeps its contents when it is sent without them.</summary>
        object SaveAttachment(Bravilio.NH.AttachmentServiceReference.SaveAttachmentRequest request)
        {
            dynamic a = ((dynamic)request).attachment;
            dynamic old = Blank(a.univ_id) ? null : PAll("Attachment", "Attachment", o => Eq(o.univ_id, a.univ_id)).FirstOrDefault();
            if (Blank(a.univ_id)) a.univ_id = Guid.NewGuid().ToString();
            if (old != null && (a.document == null || a.document.Length == 0)) a.document = old.document;
            Replace((object)a, o => Eq(o.univ_id, a.univ_id));
            dynamic resp = PNew("Attachment", "SaveAttachmentResponse");
            resp.attachment = a;
            Records.Set(resp, "success", true);
            return resp;
        }

        object DeleteAttachment(Bravilio.NH.AttachmentServiceReference.DeleteAttachmentRequest request)
        {
            string id = ((dynamic)request).univId;
            int n = _store.Delete(PType("Attachment", "Attachment"), o => Eq(((dynamic)o).univ_id, id));
            dynamic resp = PNew("Attachment", "DeleteAttachmentResponse");
            Records.Set(resp, "success", n > 0);
            return resp;
        }

        /// <summary>
        /// The formal documentation of the event: one entry per resident and investigation in which surveyors
        /// cited tags, listing the questions that led to each tag; its informal part is the surveyors' notes on
        /// those questions. What was saved for an entry (formal text, resident notes) is laid over it.
        /// </summary>
        object GetDocumentation(Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest request)
        {
            string eventId = ((dynamic)request).eventId;
            Type docType = PType("Documentation", "Documentation");
            var saved = _store.Query(docType, null, null, Scope("eventId", eventId));
            var docs = new List<object>();
            var notes = IAll("InvestigationCENotes", n => Eq(n.eventId, eventId));
            foreach (var g in CitedTags(eventId)
                .GroupBy(t => (string)t.ngsResidentId + "|" + (string)t.investId))
            {
                dynamic first = g.First();
                dynamic inv = Investigation((object)first);
                var questions = _store.Query(IType("InvestigationCE"), null, null, Scope("investId", (object)first.investId)).Cast<dynamic>().ToList();
                dynamic doc = Activator.CreateInstance(docType);
                Records.Set(doc, "docType", "Invest");
                doc.residentID = first.ngsResidentId;
                doc.description = inv?.investigationName;
                doc.CEs = (dynamic)PArray("Documentation", "CE", g.GroupBy(t => (string)t.ceId + "|" + (string)t.tagId).Select(c =>
                {
                    dynamic ce = PNew("Documentation", "CE");
                    ce.tagId = c.First().tagId;
                    ce.ceQuestionText = questions.Where(q => Eq(q.ceId, c.First().ceId)).Select(q => (string)q.ceQuestionText).FirstOrDefault();
                    return (object)ce;
                }));
                doc.informalDocumentation = AllNotes(notes.Where(n => g.Any(t => SameInvest(n, t) && Eq(n.ceId, t.ceId))), n => n.answerNotes);
                object mine = saved.FirstOrDefault(s => SameDoc(s, doc));
                if (mine != null)
                {
                    doc.formalDocumentation = (string)Records.Get(mine, "formalDocumentation");
                    doc.residentNotes = (string)Records.Get(mine, "residentNotes");
                    saved.Remove(mine);
                }
                docs.Add(doc);
            }
            docs.AddRange(saved);
            return Records.Convert(docs, docType.MakeArrayType());
        }

        static bool SameDoc(object a, object b) => Eq(Records.Get(a, "residentID"), Records.Get(b, "residentID"))
            && Eq(Records.Get(a, "description"), Records.Get(b, "description")) && Eq(Records.Get(a, "docType"), Records.Get(b, "docType"));

        object SaveDocumentation(Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest request) =>
            KeepDocumentation(((dynamic)request).Documentation, PType("Documentation", "SaveDocumentationResponse"));

        object SaveResidentNotes(Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest request) =>
            KeepDocumentation(((dynamic)request).Documentation, PType("Documentation", "SaveResidentNotesResponse"));

        /// <summary>
        /// Keeps a documentation entry (one per resident, investigation and kind) under the event of the one
        /// saving it (App.EventId is not in the entry: the event is the one whose list it came from), and
        /// what it replaced as history: parent table "Documentation", field, record "resident|description".
        /// </summary>
        object KeepDocumentation(object doc, Type responseType)
        {
            var all = _store.Query(doc.GetType());
            object old = all.FirstOrDefault(o => SameDoc(o, doc));
            foreach (string field in new[] { "formalDocumentation", "residentNotes" })
                if (old != null && !Eq(Records.Get(old, field), Records.Get(doc, field)) && !Blank(Records.Get(old, field)))
                {
                    dynamic h = PNew("DocumentHistory", "DocumentHistory");
                    h.ngsDocHstryId = Guid.NewGuid().ToString();
                    h.document = Records.Text(Records.Get(old, field));
                    _store.Put((object)h, null, new List<KeyValuePair<string, object>>
                    {
                        new KeyValuePair<string, object>("parentTableName", "Documentation"),
                        new KeyValuePair<string, object>("parentFieldName", field),
                        new KeyValuePair<string, object>("parentRecordId", Records.Text(Records.Get(doc, "residentID")) + "|" + Records.Text(Records.Get(doc, "description")))
                    });
                }
            Records.Set(doc, "modifiedFlag", false);
            Replace(doc, o => SameDoc(o, doc));
            dynamic resp = Activator.CreateInstance(responseType);
            resp.Documentation = (dynamic)doc;
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>The history entries of a parent table, field and (optionally) record.</summary>
        object GetDocumentHistoryListByEventIdStaffIdAndParentInfo(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest request)
        {
            dynamic r = request;
            var values = new List<KeyValuePair<string, object>>();
            foreach (string name in new[] { "parentTableName", "parentFieldName", "parentRecordId" })
            {
                var list = (string[])Records.Get(request, name);
                if (list != null && list.Length > 0) values.Add(new KeyValuePair<string, object>(name, list[0]));
            }
            dynamic resp = PNew("DocumentHistory", "GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse");
            resp.documentHistoryList = (dynamic)PArray("DocumentHistory", "DocumentHistory", _store.Query(PType("DocumentHistory", "DocumentHistory"), null, null, values));
            return resp;
        }
    }
}
