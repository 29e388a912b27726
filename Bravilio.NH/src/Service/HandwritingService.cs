/*
 * Reads and saves handwriting pages (ink strokes with a picture of the page) through the
 * handwriting web service. Pages belong to a parent record (table name and record id); a
 * surveyor's own pages are read by event and staff as well.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Media.Imaging;
using Bravilio.NH.HandwritingServiceReference;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service class that wraps services interface for Handwriting calls
    /// </summary>
    public class HandwritingService : IHandwritingService, IDisposable {
        private HandwritingPortClient handwritingPortClient = new HandwritingPortClient();

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~HandwritingService() {
            Dispose(false);
        }

        protected virtual void Dispose(bool inDisposing) {
            if (inDisposing) {
                try {
                    handwritingPortClient.Close();
                } catch {
                    handwritingPortClient.Abort();
                }
                handwritingPortClient = null;
            }
        }

        /// <summary>
        /// Every page of a parent record, whoever wrote it.
        /// </summary>
        public HandwritingPageList GetHandwritingPages(string parentTableName, string inParentID) {
            var request = new GetHandwritingDocsByParentIdRequest();
            request.parentRecordId = inParentID;
            return ToPageList(parentTableName, inParentID, handwritingPortClient.GetHandwritingDocsByParentId(request));
        }

        /// <summary>
        /// The pages of a parent record that one surveyor wrote in an event.
        /// </summary>
        public HandwritingPageList GetHandwritingDocs(string inParentTableName, string inEventID, string inStaffID, string inParentID) {
            var request = new GetHandwritingDocsRequest();
            request.eventId = inEventID;
            request.staffId = inStaffID;
            request.parentTableName = inParentTableName;
            var docs = handwritingPortClient.GetHandwritingDocs(request);
            return ToPageList(inParentTableName, inParentID, docs?.Where(doc => doc.parentRecordId == inParentID).ToArray());
        }

        /// <summary>
        /// Saves a page's strokes with a PNG picture of the page; the page is clean afterwards.
        /// </summary>
        public void SaveHandwritingPage(HandwritingPageModel inPage, BitmapSource inBitmap) {
            var doc = inPage.SOAPObject;
            if (inBitmap != null) {
                var encoder = new PngBitmapEncoder();
                encoder.Frames.Add(BitmapFrame.Create(inBitmap));
                using (var ms = new MemoryStream()) {
                    encoder.Save(ms);
                    doc.writingImage = ms.ToArray();
                }
            }
            var request = new SaveHandwritingDocRequest();
            request.handwritingDoc = doc;
            var response = handwritingPortClient.SaveHandwritingDoc(request);
            if (response?.handwritingDoc != null) {
                inPage.SOAPObject = response.handwritingDoc;
            }
            inPage.IsDirty = false;
        }

        private static HandwritingPageList ToPageList(string inParentTableName, string inParentID, HandwritingDoc[] inDocs) {
            var pages = new HandwritingPageList(inParentTableName, inParentID);
            if (inDocs != null) {
                foreach (var doc in inDocs) {
                    pages.Add(doc);
                }
            }
            return pages;
        }
    }
}
