namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for refreshing the reference documents
    /// </summary>
    interface IDownloadService {
        /// <summary>
        /// Asks the server to refresh the reference PDFs and tells the user the outcome
        /// </summary>
        void GetDocuments();
    }
}
