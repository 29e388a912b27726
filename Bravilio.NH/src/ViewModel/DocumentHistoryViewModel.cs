using Bravilio.NH.DocumentHistoryServiceReference;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;
using System.Collections.ObjectModel;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// This class contains properties that the Document Chronology popup window  can data bind to.
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class DocumentHistoryViewModel : ViewModelBase
    {
        /// <summary>
        /// Frame Navigation Service
        /// </summary>
        private readonly IFrameNavigationService navigationService;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the DocumentHistoryViewModel class.
        /// </summary>
        public DocumentHistoryViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
        }
        #endregion


        #region Properties
        /// <summary>
        /// Property for Document Chronology data Collection used for Data binding.
        /// </summary>
        protected ObservableCollection<DocumentHistory> _chronology = null;
        /// <summary>
        /// Gets and sets DocumentChronology data Collection.
        /// </summary>
        public ObservableCollection<DocumentHistory> DocumentChronology
        {
            get
            {
                return _chronology;
            }
            set
            {
                if (_chronology == value)
                    return;

                _chronology = value;
                RaisePropertyChanged("DocumentChronology");
            }
        }



        /// <summary>
        /// Property for the selected document in the Document Chronology list
        /// </summary>
        protected DocumentHistory _selectedDocument = null;
        /// <summary>
        /// Gets and sets Selected Document
        /// </summary>
        public DocumentHistory SelectedDocument
        {
            get
            {
                return _selectedDocument;
            }
            set
            {
                if (value != _selectedDocument)
                {
                    _selectedDocument = value;

                    if (_selectedDocument != null && !string.IsNullOrEmpty(_selectedDocument.ngsDocHstryId))
                    {
                        // Fetched synchronously from the service on every selection change, so the
                        // text is ready before SelectedDocumentText is raised below.
                        _selectedDocumentText = ServiceLocator.Current.GetInstance<DocumentHistoryService>().
                            GetHistoricalDocument(_selectedDocument.ngsDocHstryId);
                    }
                    else
                    {
                        // A null selection or one without a history id clears the text instead of
                        // keeping the previous document's.
                        _selectedDocumentText = "";
                    }
                    RaisePropertyChanged("SelectedDocument");
                    // SelectedDocumentText has no setter, so the change notice for it has to be
                    // raised here after the backing field is written.
                    RaisePropertyChanged("SelectedDocumentText");
                }
            }
        }

        /// <summary>
        /// Property for the text of the selected document in the Document Chronology list
        /// </summary>
        protected string _selectedDocumentText = "";
        /// <summary>
        /// Gets Selected Document Text
        /// </summary>
        public string SelectedDocumentText
        {
            get
            {
                // The service result is stored unchecked, so a null is mapped to an empty string
                // here for the binding.
                if (_selectedDocumentText == null)
                {
                    return "";
                }
                return _selectedDocumentText;
            }
        }
        #endregion
    }
}
