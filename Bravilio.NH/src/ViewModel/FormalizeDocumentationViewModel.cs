/*
 * A view model for a screen that lists formal documentation records and lets the user select one
 * to unlock for editing, save, or save resident notes for. On navigation it reloads the list from
 * DocumentationService and clears the selection. CurrentDocument then falls back to a blank
 * placeholder, so bindings always have an object, while ShowCurrentDocument reports whether a real
 * record is selected. All three commands act on CurrentDocument, and DocumentationService is
 * resolved through ServiceLocator each time a command runs.
 */
using System.Collections.ObjectModel;

using Bravilio.NH.DocumentationServiceReference;
using Bravilio.NH.Model;
using Bravilio.NH.ResidentServiceReference;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
    public class FormalizeDocumentationViewModel : ViewModelBase
    {
        #region Constructors

        public FormalizeDocumentationViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
            // The placeholder is created once per view model, not per navigation, so a change made
            // to it while nothing is selected stays on it.
            _blankDocument = new FormalDocumentationModel(new Documentation());

            _formalizeDocumentCommand = new ViewCommand
            (
                (object o) =>
                {
                    // When no record is selected, this unlocks the blank placeholder rather than a
                    // listed record.
                    CurrentDocument.IsModifyable = true;
                }
            );

            _saveDocumentCommand = new ViewCommand
            (
                (object o) =>
                {
                    // This saves whatever CurrentDocument returns, which is the blank placeholder
                    // if the selection is null.
                    ServiceLocator.Current.GetInstance<DocumentationService>().SaveFormalDocumentation(CurrentDocument);
                }
            );

            _saveResidentNotesCommand = new ViewCommand
            (
                (object o) =>
                {
                    // Only CurrentDocument is saved. The loop below just keeps other rows in
                    // memory in step. For example, with three rows for one resident where two have
                    // the default type, the other default-type row receives the notes and the
                    // non-default row does not.
                    ServiceLocator.Current.GetInstance<DocumentationService>().SaveResidentNotes(CurrentDocument);
                    // Find any other records in the list that have the same ResidentID and the default document type, and change them too.
                    foreach (FormalDocumentationModel dm in _docs)
                        if ((dm != CurrentDocument) && (dm.DocumentType == default(DocumentationType)) && (dm.ResidentID == CurrentDocument.ResidentID))
                            dm.ResidentNotes = CurrentDocument.ResidentNotes;
                }
            );
        }

        #endregion

        #region ViewModelBase Overrides

        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);
            // The collection instance is replaced rather than refilled, so the Documents change
            // has to be raised by hand on the next line.
            _docs = ServiceLocator.Current.GetInstance<DocumentationService>().GetFormalDocumentation();
            RaisePropertyChanged("Documents");
            // Clearing the selection after a reload hides the detail pane. If the selection was
            // already null, the setter raises nothing.
            SelectedDocument = null;
        }

        #endregion

        #region Bindable Objects

        public string Title
        {
            get
            {
                return "Edit Potential Citation Doc";
            }
        }

        public ObservableCollection<FormalDocumentationModel> Documents
        {
            get
            {
                return _docs;
            }
        }

        public FormalDocumentationModel SelectedDocument
        {
            get
            {
                return _selectedDocument;
            }
            set
            {
                // The equality check suppresses redundant notifications. CurrentDocument and
                // ShowCurrentDocument are both derived from _selectedDocument, so they are raised
                // along with it.
                if (value != _selectedDocument)
                {
                    _selectedDocument = value;
                    RaisePropertyChanged("SelectedDocument");
                    RaisePropertyChanged("CurrentDocument");
                    RaisePropertyChanged("ShowCurrentDocument");
                }
            }
        }

        /// <summary>
        /// Never returns null, so bound controls need no null handling.
        /// </summary>
        public FormalDocumentationModel CurrentDocument
        {
            get
            {
                if (_selectedDocument == null)
                    return _blankDocument;

                return _selectedDocument;
            }
        }

        public bool IsExpandCEs
        {
            get
            {
                return _isExpandCEs;
            }
            set
            {
                if (_isExpandCEs != value)
                {
                    _isExpandCEs = value;
                    RaisePropertyChanged("IsExpandCEs");
                }
            }
        }

        public bool IsExpandResidentNotes
        {
            get
            {
                return _isExpandResidentNotes;
            }
            set
            {
                if (_isExpandResidentNotes != value)
                {
                    _isExpandResidentNotes = value;
                    RaisePropertyChanged("IsExpandResidentNotes");
                }
            }
        }

        public bool IsExpandInvestigationNotes
        {
            get
            {
                return _isExpandInvestigationNotes;
            }
            set
            {
                if (_isExpandInvestigationNotes != value)
                {
                    _isExpandInvestigationNotes = value;
                    RaisePropertyChanged("IsExpandInvestigationNotes");
                }
            }
        }

        /// <summary>
        /// This is false exactly when CurrentDocument is returning the blank placeholder.
        /// </summary>
        public bool ShowCurrentDocument
        {
            get
            {
                return _selectedDocument != null;
            }
        }

        public ViewCommand FormalizeDocumentCommand
        {
            get
            {
                return _formalizeDocumentCommand;
            }
        }

        public ViewCommand SaveDocumentCommand
        {
            get
            {
                return _saveDocumentCommand;
            }
        }

        public ViewCommand SaveResidentNotesCommand
        {
            get
            {
                return _saveResidentNotesCommand;
            }
        }

        #endregion

        #region Fields

        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// This is null until the first OnNavigateTo assigns it.
        /// </summary>
        protected ObservableCollection<FormalDocumentationModel> _docs;
        protected FormalDocumentationModel _selectedDocument;
        protected FormalDocumentationModel _blankDocument;
        protected ViewCommand _formalizeDocumentCommand;
        protected ViewCommand _saveDocumentCommand;
        protected ViewCommand _saveResidentNotesCommand;
        /// <summary>
        /// The collapsible sections start expanded, and their setters notify only when the value
        /// actually changes.
        /// </summary>
        protected bool _isExpandCEs = true;
        protected bool _isExpandResidentNotes = true;
        protected bool _isExpandInvestigationNotes = true;
        #endregion
    }
}
