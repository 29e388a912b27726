using Bravilio.NH.Model;

namespace Bravilio.NH.Service
{
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IHandwritingService
    {
        /// <summary>
        /// Get handwriting pages
        /// </summary>
        /// <param name="parentTableName">Table name this handwriting is associated with</param>
        /// <param name="inParentID">ID of the parent object</param>
        /// <returns>Handwriting page</returns>
        HandwritingPageList GetHandwritingPages(string parentTableName, string inParentID);

        /// <summary>
        /// Get the handwriting docs for all surveyors (on search, don't need to filter by surveyor)
        /// </summary>
        HandwritingPageList GetHandwritingDocs(string inParentTableName, string inEventID, string inStaffID, string inParentID);

        /// <summary>
        /// Save handwriting page
        /// </summary>
        void SaveHandwritingPage(HandwritingPageModel inPage, BitmapSource inBitmap);
    }
}
