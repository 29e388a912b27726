/*
 * Keeps handwriting page lists in memory, one per parent table and record, and creates an empty
 * list the first time a pair is asked for. Both getters and the save go through
 * GetHandwritingPages, so they share the same list objects.
 */
using Bravilio.NH.Model;

namespace Bravilio.NH.Service.DesignTime
{
    public partial class HandwritingService : IHandwritingService
    {
        // Design-time pages are kept in memory for the life of the instance.
        private readonly System.Collections.Generic.Dictionary<string, HandwritingPageList> pages =
            new System.Collections.Generic.Dictionary<string, HandwritingPageList>();

        public HandwritingPageList GetHandwritingPages(string parentTableName, string inParentID)
        {
            HandwritingPageList list;
            // The key joins both parts with a bar, so table "Resident" and ID "7" give
            // "Resident|7".
            if (!pages.TryGetValue(parentTableName + "|" + inParentID, out list))
            {
                list = new HandwritingPageList(parentTableName, inParentID);
                pages[parentTableName + "|" + inParentID] = list;
            }
            return list;
        }

        public HandwritingPageList GetHandwritingDocs(string inParentTableName, string inEventID, string inStaffID, string inParentID)
        {
            // Only the table and parent ID choose the list, so every event and staff ID returns
            // the same one.
            return GetHandwritingPages(inParentTableName, inParentID);
        }

        public void SaveHandwritingPage(HandwritingPageModel inPage, System.Windows.Media.Imaging.BitmapSource inBitmap)
        {
            // The page's own parent fields choose the list, so a page whose parent has no list yet
            // gets a new one.
            var list = GetHandwritingPages(inPage.SOAPObject.parentTableName, inPage.SOAPObject.parentRecordId);
            list[inPage.PageNumber] = inPage;
            inPage.IsDirty = false;
        }
    }
}
