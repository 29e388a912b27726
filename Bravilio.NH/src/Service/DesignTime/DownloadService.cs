/*
 * Holds a download service client in the DesignTime namespace and closes it on Dispose;
 * GetDocuments makes no service call.
 */
using System;

namespace Bravilio.NH.Service.DesignTime {

    /// <summary>
    /// Service class that wraps services interface for Download related calls
    /// </summary>
    public class DownloadService : IDownloadService {

        /// <summary>
        /// The actual service
        /// </summary>
        private DownloadServiceReference.DownloadPortClient _m_downloadPortClient = new DownloadServiceReference.DownloadPortClient();
        
        /// <summary>
        /// Implementation of the Dispose pattern
        /// </summary>
        public void Dispose()
        {
            // Closes the client, then suppresses finalization because cleanup is done.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safety net for the Dispose function
        /// </summary>
        ~DownloadService()
        {
            Dispose(false);
        }

        /// <summary>
        /// This is part of the dispose pattern
        /// </summary>
        protected virtual void Dispose(bool inDisposing)
        {
            // Only an explicit Dispose closes the client; the finalizer path leaves it untouched.
            if (inDisposing) {
                // Clean up the managed objects here 
                try {
                    _m_downloadPortClient.Close();
                } catch {
                    _m_downloadPortClient.Abort();
                }
                _m_downloadPortClient = null;
            }
        }

        public void GetDocuments() {
        }
    }
}
