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
        /// The formal documentation of the event: one entry per tag a surveyor cited for a resident in an
        /// investigation, its informal part the surveyors' notes on the questions that led to the tag,
        /// with what was saved for it (formal text, resident notes) laid over.
        /// </summary>
        object GetDocumentation(Bravilio.NH.DocumentationServiceReference.GetDocumentationRequest request)
        {
            string eventId = ((dynamic)request).eventId;
            Type docType = PType("Documentation", "Documentation");
            var saved = _store.Query(docType, o => Eq(Records.Get(o, "eventId"), eventId) || Records.Find(docType, "eventId") == null);
            var docs = new List<object>();
            var live = Investigations((object)eventId);
            var notes = IAll("InvestigationCENotes", n => Eq(n.eventId, eventId));
            var ces = IAll("InvestigationCE", c => Blank(Records.Get(c, "eventId")));
            foreach (var g in IAll("InvestigationCEResponseTag", t => Eq(t.eventId, eventId) && live.Any(i => SameInvest(i, t)))
                .GroupBy(t => (string)t.ngsResidentId + "|" + (string)t.tagId))
            {
                dynamic first = g.First();
                dynamic inv = Investigation((object)first);
                var ceIds = g.Select(t => (string)t.ceId).Distinct().ToList();
                dynamic doc = Activator.CreateInstance(docType);
                Records.Set(doc, "eventId", eventId);
                Records.Set(doc, "docType", "Invest");
                doc.residentID = first.ngsResidentId;
                doc.tagId = first.tagId;
                doc.description = inv?.investigationName;
                doc.ceQuestionText = string.Join("\n", ces.Where(c => ceIds.Contains((string)c.ceId) && Eq(c.investId, first.investId)).Select(c => (string)c.ceQuestionText));
                doc.informalDocumentation = AllNotes(notes.Where(n => g.Any(t => SameInvest(n, t) && Eq(n.ceId, t.ceId))), n => n.answerNotes);
                object mine = saved.FirstOrDefault(s => Eq(Records.Get(s, "residentID"), first.ngsResidentId) && Eq(Records.Get(s, "tagId"), first.tagId));
                if (mine != null)
                {
                    doc.formalDocumentation = Records.Get(mine, "formalDocumentation");
                    doc.residentNotes = Records.Get(mine, "residentNotes");
                    saved.Remove(mine);
                }
                docs.Add(doc);
            }
            docs.AddRange(saved);
            return Records.Convert(docs, docType.MakeArrayType());
        }

        object SaveDocumentation(Bravilio.NH.DocumentationServiceReference.SaveDocumentationRequest request) =>
            KeepDocumentation(((dynamic)request).Documentation, PType("Documentation", "SaveDocumentationResponse"));

        object SaveResidentNotes(Bravilio.NH.DocumentationServiceReference.SaveResidentNotesRequest request) =>
            KeepDocumentation(((dynamic)request).Documentation, PType("Documentation", "SaveResidentNotesResponse"));

        /// <summary>Keeps a documentation entry (one per resident and tag) and what it replaced as its history.</summary>
        object KeepDocumentation(dynamic doc, Type responseType)
        {
            Func<dynamic, bool> same = o => Eq(Records.Get(o, "eventId"), Records.Get(doc, "eventId")) && Eq(o.residentID, doc.residentID) && Eq(o.tagId, doc.tagId);
            dynamic old = _store.Query(((object)doc).GetType()).Cast<dynamic>().FirstOrDefault(o => (bool)same(o));
            foreach (string field in new[] { "formalDocumentation", "residentNotes" })
                if (old != null && !Eq(Records.Get(old, field), Records.Get(doc, field)) && !Blank(Records.Get(old, field)))
                {
                    dynamic h = PNew("DocumentHistory", "DocumentHistory");
                    h.ngsDocHstryId = Guid.NewGuid().ToString();
                    Records.Set(h, "eventId", Records.Get(doc, "eventId"));
                    Records.Set(h, "staffId", Records.Get(old, "lastUpdatedBy"));
                    h.parentTableName = "Documentation";
                    h.parentFieldName = field;
                    h.parentRecordId = doc.residentID + "|" + doc.tagId;
                    h.document = Records.Get(old, field);
                    Records.Set(h, "createdDate", DateTime.Now);
                    _store.Put((object)h);
                }
            Records.Set(doc, "modifiedFlag", false);
            Replace((object)doc, same);
            dynamic resp = Activator.CreateInstance(responseType);
            resp.Documentation = doc;
            Records.Set(resp, "success", true);
            return resp;
        }

        /// <summary>The history entries of the given parent tables, fields and (optionally) records.</summary>
        object GetDocumentHistoryListByEventIdStaffIdAndParentInfo(Bravilio.NH.DocumentHistoryServiceReference.GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest request)
        {
            dynamic r = request;
            Func<object, object, bool> within = (list, v) => list == null || ((Array)list).Length == 0 || ((Array)list).Cast<object>().Any(x => Eq(x, v));
            dynamic resp = PNew("DocumentHistory", "GetDocumentHistoryListByEventIdStaffIdAndParentInfoResponse");
            resp.documentHistoryList = (dynamic)PArray("DocumentHistory", "DocumentHistory", PAll("DocumentHistory", "DocumentHistory", h =>
                (Blank(r.eventId) || Eq(Records.Get(h, "eventId"), r.eventId))
                && within(r.parentTableName, h.parentTableName) && within(r.parentFieldName, h.parentFieldName) && within(r.parentRecordId, h.parentRecordId)).Cast<object>());
            Records.Set(resp, "success", true);
            return resp;
        }
    }
}
