/*
 * Asks the download web service to refresh the reference PDFs once the user has been prompted,
 * then reports the outcome in a message box.
 */
using System;
using System.Windows;
using Bravilio.NH.DownloadServiceReference;

namespace Bravilio.NH.Service
{
    public class DownloadService : IDownloadService, IDisposable
    {
        private DownloadPortClient _m_downloadPortClient = new DownloadPortClient();
        #region IDisposable Support
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DownloadService()
        {
            Dispose(false);
        }

        protected virtual void Dispose(bool inDisposing)
        {
            if (inDisposing)
            {
                try
                {
                    _m_downloadPortClient.Close();
                }
                catch
                {
                    _m_downloadPortClient.Abort();
                }
                _m_downloadPortClient = null;
            }
        }
        #endregion

        public void GetDocuments()
        {
            var request = new GetPdfFilesRequest();
            // The service is called only after the prompt is dismissed with OK.
            if (MessageBox.Show("Please close any PDF files that you have open before proceeding.  Click OK when ready to proceed.", "Close Files") == MessageBoxResult.OK )
            {               
                var response = _m_downloadPortClient.GetPdfFiles(request);
                // A failed response shows the service's own error text; a successful one shows a
                // fixed message.
                if (!response.success)
                {
                    MessageBox.Show(response.errorMessage, "Error");
                }
                else
                {
                    MessageBox.Show("Documents are up to date. ", "Success");
                }
            }
        }      
    }
}
