using Bravilio.NH.HandwritingServiceReference;
using GalaSoft.MvvmLight;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Ink;

namespace Bravilio.NH.Model
{
    /// <summary>
    /// One handwritten page; the strokes field is the editable copy of the ink, and the record's
    /// stroke bytes are filled only when the record is read out.
    /// </summary>
    public class HandwritingPageModel : AuditedModel
    {
        private HandwritingDoc _SOAPObject;
        private StrokeCollection _strokes;
        private HandwritingPageModel() { }

        public HandwritingPageModel(string inParentTableName, string inParentRecordID, HandwritingDoc inSoap = null)
        {
            if (inSoap != null)
            {
                _SOAPObject = inSoap;
                // Preprocess the binary data into a strokecollection
                using (MemoryStream ms = new MemoryStream(_SOAPObject.writingStroke))
                {
                    // Ink bytes must be present and in a format the ink stroke collection can
                    // load; otherwise construction throws.
                    _strokes = new StrokeCollection(ms);
                }

                // Clear our source binary data since we're holding on to the strokecollection now.
                _SOAPObject.writingStroke = null;
                // The bytes are cleared because the stroke collection now holds the ink; the
                // getter rebuilds them.
                _SOAPObject.writingImage = null;
            }
            else
            {
                // No soap provided, so create a new one
                _SOAPObject = new HandwritingDoc();
                _SOAPObject.eventId = App.EventId;
                _SOAPObject.parentTableName = inParentTableName;
                _SOAPObject.parentRecordId = inParentRecordID;
                _SOAPObject.staffId = App.StaffId;
                _SOAPObject.pageId = 0; // no page assigned
                _strokes = new StrokeCollection();
            }
            // A page that was just loaded or created counts as unchanged; only replacing the whole
            // stroke collection marks it dirty, while strokes added to the existing collection do
            // not.
            this.IsDirty = false;
        }

        public StrokeCollection Strokes
        {
            get
            {
                return _strokes;
            }
            set
            {
                if (_strokes != value)
                {
                    this.IsDirty = true;
                    _strokes = value;
                    RaisePropertyChanged("Strokes");
                }
            }
        }
        public int PageNumber {
            get
            {
                return _SOAPObject.pageId;
            }
            set
            {
                // Setting this does not mark the page dirty or raise a change.
                _SOAPObject.pageId = value;
            }
        }

        public HandwritingDoc SOAPObject
        {
            get
            {
                // Before we pass out our local SOAP store, we need to get the ink strokes collection into the binary data
                using (MemoryStream ms = new MemoryStream())
                {
                    // Runs on every read, so each access serializes the whole page again.
                    _strokes.Save(ms, true);
                    _SOAPObject.writingStroke = ms.ToArray();
                }
                return _SOAPObject;
            }
            set
            {
                // A record assigned here has its ink cleared and the current strokes are kept; the
                // next read overwrites its stroke bytes with them.
                _SOAPObject = value;
                // Clear the local copies of binary data
                _SOAPObject.writingImage = null;
                _SOAPObject.writingStroke = null;
            }
        }

        public bool IsDirty { get; set; }
    }

    /// <summary>
    /// Pages keyed and ordered by page number; numbers can have gaps, and one key holds only one
    /// page.
    /// </summary>
    public class HandwritingPageList : SortedList<int, HandwritingPageModel> // Dictionary representing set of pages and their relationships to this set of page
    {
        public HandwritingPageList(string inParentTableName, string inParentRecordID)
        {
            this.ParentTableName = inParentTableName;
            this.ParentRecordID = inParentRecordID;
        }

        public string ParentTableName { get; set; }
        public string ParentRecordID { get; set; }
        public int MaxPageNumber
        { 
            get
            {
                if (Keys.Count == 0)
                    return 0; // no pages defined, we start a new set at 1
                else
                    return Keys.Max(); // To make sure if someone has been tossing out pages, we use the max page value not the number of pages
            }
        }
        /// <summary>
        /// Add a page from the SOAP values
        /// </summary>
        public void Add(HandwritingDoc inSOAP)
        {
            HandwritingPageModel hwp = new HandwritingPageModel(ParentTableName, ParentRecordID, inSOAP);
            // Zero marks a page with no number yet.
            if (hwp.PageNumber == 0)
            {
                // New page number was not assigned
                hwp.PageNumber = MaxPageNumber + 1;
            }
            // The indexer replaces any page already under this number instead of throwing like the
            // base Add.
            this[hwp.PageNumber] = hwp;
        }


        /// <summary>
        /// Never returns null; a missing number creates an empty page, stores it, and returns it,
        /// so even reads grow the list.
        /// </summary>
        public HandwritingPageModel GetPage(int pageNumber)
        {
            // Page will already exist
            if (this.ContainsKey(pageNumber))
                return this[pageNumber];

            //Create a new one
            HandwritingPageModel hwp = new HandwritingPageModel(ParentTableName, ParentRecordID);
            hwp.PageNumber = pageNumber;
            this[pageNumber] = hwp;
            return hwp;
        }
    }
}
