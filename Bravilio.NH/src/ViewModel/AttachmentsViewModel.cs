/*
 * Shows the attachments from the attachment service and lets the user view or update one, mark
 * attachments for deletion, purge the marked ones, and filter by category. _attachments is loaded
 * in OnNavigateTo and reloaded by the refresh and purge commands. Attachments and ShowPurgeButton
 * are recomputed from it on every read, so the commands raise change notifications rather than
 * editing a bound collection. Both properties enumerate _attachments, so OnNavigateTo has to run
 * before a binding reads them.
 */
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.ViewModel;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Microsoft.Practices.ServiceLocation;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Bravilio.NH.ViewModel
{
    public class AttachmentsViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Full list from the service; the filtered view and the purge flag are both derived from
        /// it.
        /// </summary>
        protected List<AttachmentModel> _attachments;
        protected string _filterCategoryCode;

        protected ViewCommand _viewAttachmentCommand;
        protected ViewCommand _updateAttachmentCommand;
        protected ViewCommand _deleteAttachmentCommand;
        protected ViewCommand _refreshCommand;
        protected ViewCommand _purgeCommand;
        protected ViewCommand _updateFilterCommand;

        public AttachmentsViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            this._viewAttachmentCommand = new ViewCommand(o =>
            {
                if (o is AttachmentModel attachment)
                {
                    string res = ServiceLocator.Current.GetInstance<IAttachmentService>().ViewAttachment(attachment);

                    // A non-empty string returned by ViewAttachment is treated as a message for
                    // the user, shown over the main window.
                    if (!string.IsNullOrEmpty(res))
                    {
                        MessageBox.Show(Application.Current.MainWindow, res);
                    }
                }
            }
            );

            this._updateAttachmentCommand = new ViewCommand(o =>
            {
                if (o is AttachmentModel attachment)
                {
                    ServiceLocator.Current.GetInstance<IAttachmentService>().UpdateAttachment(attachment);
                }
            }
            );

            this._deleteAttachmentCommand = new ViewCommand(o =>
            {
                if (o is AttachmentModel attachment)
                {
                    // Toggles the mark, so a second click unmarks the attachment. The purge flag
                    // is re-raised even when the parameter is not an attachment.
                    attachment.IsDelete = !attachment.IsDelete;
                }

                RaisePropertyChanged("ShowPurgeButton");
            }
            );


            this._refreshCommand = new ViewCommand(o =>
            {
                _attachments = ServiceLocator.Current.GetInstance<IAttachmentService>().GetAttachmentList();
                RaisePropertyChanged("Attachments");
                RaisePropertyChanged("ShowPurgeButton");
            }
            );

            this._purgeCommand = new ViewCommand(o =>
            {
                // Only attachments marked IsDelete are deleted. The list is then reloaded from the
                // service, so the view shows whatever the service returns afterwards.
                foreach (AttachmentModel attachment in _attachments)
                {
                    if (attachment.IsDelete)
                    {
                        ServiceLocator.Current.GetInstance<IAttachmentService>().DeleteAttachment(attachment);
                    }
                }

                _attachments = ServiceLocator.Current.GetInstance<IAttachmentService>().GetAttachmentList();
                RaisePropertyChanged("Attachments");
                RaisePropertyChanged("ShowPurgeButton");
            }
            );

            this._updateFilterCommand = new ViewCommand(o =>
            {
                // The FilterCategoryCode setter only notifies its own name, so the filtered list
                // is re-read when this command runs.
                RaisePropertyChanged("Attachments");
            }
            );
        }

        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);

            _attachments = ServiceLocator.Current.GetInstance<IAttachmentService>().GetAttachmentList();
        }

        public ObservableCollection<AttachmentModel> Attachments
        {
            get
            {
                // A null code means no filter; otherwise only attachments whose CategoryCode
                // equals it exactly are returned.
                if (_filterCategoryCode == null)
                {
                    // A new collection is built on each read, so changes made to it never reach
                    // _attachments.
                    return new ObservableCollection<AttachmentModel>(_attachments);
                }
                else
                {
                    ObservableCollection<AttachmentModel> ret = new ObservableCollection<AttachmentModel>();
                    foreach (AttachmentModel am in _attachments)
                    {
                        if (am.CategoryCode == _filterCategoryCode)
                        {
                            ret.Add(am);
                        }
                    }
                    return ret;
                }
            }
        }

        public string FilterCategoryCode
        {
            get { return this._filterCategoryCode; }
            set
            {
                if (this._filterCategoryCode != value)
                {
                    this._filterCategoryCode = value;
                    RaisePropertyChanged();
                }
            }
        }

        public ObservableCollection<LookupValueModel> AttachmentCategories
        {
            get
            {
                // Fetched again from the lookup service on every read, for the ATTACHMENTS table's
                // category column.
                return ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedTypeWithBlank("ATTACHMENTS", "ATCHMNT_CTGRY_CD", null).Values;
            }
        }

        public bool ShowPurgeButton
        {
            get
            {
                // Returns true as soon as any attachment is marked for deletion, and false for an
                // empty list.
                foreach (AttachmentModel attachment in _attachments)
                {
                    if (attachment.IsDelete)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// A new command instance is created on each read; it only navigates back.
        /// </summary>
        public ViewCommand NavigateBackCommand {
            get {
                return new ViewCommand(o => {
                    this.navigationService.GoBack();
                });
            }
        }

        public ViewCommand ViewAttachmentCommand { 
            get {
                return this._viewAttachmentCommand;
            }
        }

        public ViewCommand UpdateAttachmentCommand {
            get {
                return this._updateAttachmentCommand;
            }
        }

        public ViewCommand DeleteAttachmentCommand {
            get {
                return this._deleteAttachmentCommand;
            }
        }

        public ViewCommand RefreshCommand {
            get {
                return this._refreshCommand;
            }
        }

        public ViewCommand PurgeCommand {
            get {
                return this._purgeCommand;
            }
        }

        public ViewCommand UpdateFilterCommand {
            get {
                return this._updateFilterCommand;
            }
        }
    }
}
