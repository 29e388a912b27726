/*
 * Loads and saves formal documentation through the documentation web service, using the
 * application-wide event and staff ids. Each save sends the model's stored service object and,
 * when the service returns a document, replaces that object with it. The model's IsModifyable flag
 * decides which of the two save methods acts on a given document.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using Bravilio.NH.DocumentationServiceReference;
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service
{
    class DocumentationService : IDisposable
    {
        private DocumentationPortClient documentationPortClient = new DocumentationPortClient();

#region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DocumentationService()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool inDisposing)
        {
            if (inDisposing)
            {
                try
                {
                    documentationPortClient.Close();
                }
                catch
                {
                    documentationPortClient.Abort();
                }
                documentationPortClient = null;
            }
        }
#endregion
       
        /// <summary>
        /// Returns an empty collection rather than null when the service returns nothing, so
        /// callers can bind it directly.
        /// </summary>
        public ObservableCollection<FormalDocumentationModel> GetFormalDocumentation()
        {
            UiServices.SetBusyState();
            var request = new GetDocumentationRequest();
            request.eventId = App.EventId;
            request.staffId = App.StaffId;
            var response = documentationPortClient.GetDocumentation(request);
            var formalDocumentationModelCollection = new ObservableCollection<FormalDocumentationModel>();

            if (response == null) { return formalDocumentationModelCollection; }

            foreach (var documentation in response)
            {
                var viewModel = new FormalDocumentationModel(documentation);
                formalDocumentationModelCollection.Add(viewModel);
            }

            return formalDocumentationModelCollection;
        }

        /// <summary>
        /// Save formal documentation.
        /// </summary>
        /// <param name="doc"></param>
        public void SaveFormalDocumentation(FormalDocumentationModel doc)
        {
            // Formal documentation is sent only when the model is modifiable; otherwise the call
            // does nothing.
            if (!doc.IsModifyable)
                return;

            var request = new SaveDocumentationRequest();
            request.Documentation = doc.SOAPObject;

            var response = documentationPortClient.SaveDocumentation(request);

            // A null returned document leaves the model's object unchanged.
            if (response.Documentation != null)
            {
                doc.SOAPObject = response.Documentation;
            }
        }

        /// <summary>
        /// Save resident notes.
        /// </summary>
        /// <param name="doc"></param>
        public void SaveResidentNotes(FormalDocumentationModel doc)
        {
            // Resident notes are sent only for models that are not modifiable, the opposite test
            // to SaveFormalDocumentation, so for any one model exactly one of the two saves does
            // anything.
            if (doc.IsModifyable)
            {
                return;
            }

            var request = new SaveResidentNotesRequest();
            request.Documentation = doc.SOAPObject;
            var response = documentationPortClient.SaveResidentNotes(request);

            if (response.Documentation != null)
            {
                doc.SOAPObject = response.Documentation;
            }
        }
    }
}
