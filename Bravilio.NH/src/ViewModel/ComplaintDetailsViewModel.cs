/*
 * Supplies a complaint-detail view with the offsite survey's complaint residents, narrowed by an
 * intake id list and a resident id and sorted by name, plus a popup that shows one concern's
 * detail text. The survey is loaded once in the constructor for App.EventId, so Comp always works
 * from that snapshot. Setting NGSResidentId or IntakeIdList raises only its own change notice, so
 * a view has to read Comp again to see the new filter. ShowConcernDocCommand opens the popup and
 * fills PopupText from the concern passed as the command parameter.
 */
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;
using Bravilio.NH.Service;

namespace Bravilio.NH.ViewModel
{
    public class ComplaintDetailsViewModel : ValidatableViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        private OffsiteModel _offsiteSurvey;
        private string _ngsResidentId;
        private string _intakeIdList;

        public ComplaintDetailsViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
            // The survey is fetched here rather than on navigation. If GetSurvey returns null,
            // reading Comp throws, because ComplaintResidents is read without a check.
            _offsiteSurvey = ServiceLocator.Current.GetInstance<IOffsiteService>().GetSurvey(App.EventId);

            ShowConcernDocCommand = new ViewCommand(delegate (object o) { ShowConcernDoc(o); });
        }
        public string NGSResidentId
        {
            get
            {
                return _ngsResidentId;
            }
            set
            {
                if (_ngsResidentId != value)
                {
                    _ngsResidentId = value;
                    RaisePropertyChanged("NGSResidentId");
                }
            }
        }
        public string IntakeIdList
        {
            get
            {
                return _intakeIdList;
            }
            set
            {
                if (_intakeIdList != value)
                {
                    _intakeIdList = value;
                    RaisePropertyChanged("IntakeIdList");
                }
            }
        }

        public ObservableCollection<ComplaintResidentModel> Comp
        {
            get
            {
                // This works on a copy, so filtering and sorting never change the survey's own
                // list.
                List<ComplaintResidentModel> cmpres = new List<ComplaintResidentModel>(_offsiteSurvey.ComplaintResidents);
                // The two filters run in turn, and a null id list or resident id skips its filter,
                // so with both null every complaint resident is returned. For example,
                // IntakeIdList "A1,B2" keeps IntakeId "B2" but not "B" or " B2", since the split
                // parts are not trimmed.
                if (_intakeIdList != null)
                {
                    cmpres = cmpres.FindAll(delegate (ComplaintResidentModel crm)
                    {
                        if (crm.IntakeId == null)
                        {
                            return false;
                        }
                        // The comma-joined id list is split, so only a whole listed id matches.
                        if (Array.IndexOf(_intakeIdList.Split(','), crm.IntakeId) >= 0)
                        {
                            return true;
                        }
                        return false;
                    });
                }
                if (_ngsResidentId != null)
                {
                    cmpres = cmpres.FindAll(delegate (ComplaintResidentModel crm)
                    {
                        // Residents with intake resident id "-1" are always kept. IntakeResidentId
                        // must not be null, or Equals throws.
                        if (crm.IntakeResidentId.Equals("-1"))
                        {
                            return true;
                        }
                        if (crm.NGSResidentId != null && App.FacilityResidentId != null)
                        {
                            // A record also matches when it belongs to the facility-level resident
                            // App.FacilityResidentId.
                            return crm.NGSResidentId.Equals(_ngsResidentId) || crm.NGSResidentId.Equals(App.FacilityResidentId);
                        }

                        // With no facility resident id set, only an exact match on _ngsResidentId
                        // counts, and a record with a null NGSResidentId is dropped.
                        return (crm.NGSResidentId != null) ? crm.NGSResidentId.Equals(_ngsResidentId) : false;

                    });

                }
                // Same ordering as the closed record list: by resident name with culture-aware
                // string comparison, and records with no name, or null entries, placed last.
                cmpres.Sort(delegate (ComplaintResidentModel x, ComplaintResidentModel y)
                {
                    if (x?.ResidentName == null)
                    {
                        return y?.ResidentName == null ? 0 : 1;
                    }
                    if (y?.ResidentName == null)
                    {
                        return -1;
                    }
                    return x.ResidentName.CompareTo(y.ResidentName);
                });
                return new ObservableCollection<ComplaintResidentModel>(cmpres);
            }
        }
        /// <summary>
        /// Popup state is static and shared across instances, so an open popup stays open when the
        /// screen is shown again.
        /// </summary>
        private static bool _isPopupOpen = false;
        public bool IsPopupOpen
        {
            get { return _isPopupOpen; }
            set
            {
                if (_isPopupOpen == value)
                {
                    return;
                }
                _isPopupOpen = value;
                RaisePropertyChanged("IsPopupOpen");
            }
        }

        /// <summary>
        /// Like the popup flag, the text is static, so a new instance starts with whatever concern
        /// text was shown last.
        /// </summary>
        private static String _popupText = "";
        public String PopupText
        {
            get { return _popupText; }
            set
            {
                if (_popupText == value)
                {
                    return;
                }
                _popupText = value;
                RaisePropertyChanged("PopupText");
            }
        }


        public ICommand ShowConcernDocCommand
        {
            get;
            set;
        }
        private void ShowConcernDoc(object o)
        {
            // The parameter is cast directly. A parameter of another type throws
            // InvalidCastException, and a null parameter throws when ConcernDetail is read.
            ComplaintConcernModel concernDetail = (ComplaintConcernModel)o;
            // The popup is opened before the text is set. If it is already open, the setter raises
            // no notice and only PopupText changes.
            IsPopupOpen = true;
            String strText = "";
            strText = concernDetail.ConcernDetail;
            if (strText == "")
            {
                // Empty detail is replaced with spaces. It has to differ from the empty initial
                // PopupText, or the setter would skip the change notification. A null
                // ConcernDetail is passed through unchanged.
                strText = "  ";
            }
            // Showing the same text twice raises no change notice, which is harmless because the
            // popup already holds that text.
            PopupText = strText;

        }
    }
}
