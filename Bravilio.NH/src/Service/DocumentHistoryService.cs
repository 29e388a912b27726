/*
 * Fetches history entries for the current event and staff member, filtered by a parent table and
 * field and, optionally, one record id, and fetches the text of one historical document by its id.
 * Each call goes through the instance's single client, which Dispose closes.
 */
using System;
using System.Collections.ObjectModel;
using Bravilio.NH.DocumentHistoryServiceReference;
using Bravilio.NH.Helpers;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Document history service.
    /// </summary>
    internal class DocumentHistoryService : IDisposable
    {
        private DocumentHistoryPortClient documentHistoryPortClient = new DocumentHistoryPortClient();
        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DocumentHistoryService()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool inDisposing)
        {
            if (inDisposing)
            {
                try
                {
                    documentHistoryPortClient.Close();
                }
                catch
                {
                    documentHistoryPortClient.Abort();
                }
                documentHistoryPortClient = null;
            }
        }
        #endregion

        /// <summary>
        /// Each filter is sent as a one-element array. A null or empty record id leaves
        /// parentRecordId unset rather than sending an empty id.
        /// </summary>
        public ObservableCollection<DocumentHistory> GetDocumentHistory(string inTableName, string inFieldName, string inRecordID = "")
        {
            UiServices.SetBusyState();
            var request = new GetDocumentHistoryListByEventIdStaffIdAndParentInfoRequest();
            request.eventId = App.EventId;
            request.staffId = App.StaffId;
            request.parentTableName = new[] { inTableName };
            request.parentFieldName = new[] { inFieldName };
            if(!string.IsNullOrEmpty(inRecordID))
            {
                request.parentRecordId = new[] { inRecordID };
            }
            var response = documentHistoryPortClient.GetDocumentHistoryListByEventIdStaffIdAndParentInfo(request);
            // A null list becomes an empty collection so callers can bind the result directly.
            if (response.documentHistoryList == null)
            {
                return new ObservableCollection<DocumentHistory>();
            }
            return new ObservableCollection<DocumentHistory>(response.documentHistoryList);
        }

        public string GetHistoricalDocument(string inUUID)
        {
            UiServices.SetBusyState();
            var request = new GetDocumentHistoryRequest();
            request.ngsDocHstryId = inUUID;
            // Returns only the document text of the entry with that id; the other fields of the
            // entry are dropped.
            return documentHistoryPortClient.GetDocumentHistory(request).documentHistory.document;
        }
    }
}
