/*
 * Backs the sample-finalization screen of a survey event: it lists residents and care areas, lets
 * a leader move residents into and out of the sample, and moves the survey's SampleStatus from
 * null to "S" (sampling started) to "F" (finalized). Data comes from service interfaces resolved
 * through ServiceLocator on every call, so most getters re-query and rebuild their collections
 * each time WPF reads them, and mutating methods end by raising change notifications so bindings
 * read fresh data. OnNavigateTo must run first: it loads the survey record, staff map and default
 * selections that nearly every other member reads. Selection, popup and filter state sit in static
 * fields, so they are shared by every instance and survive navigation between views. Modal dialogs
 * report back by setting flag fields in their Done callbacks, which the caller reads after
 * ShowDialog returns.
 */
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Threading;
using Bravilio.NH.Window;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Controls;
using Bravilio.NH.Service;

namespace Bravilio.NH.ViewModel
{
    public class FinalizeSampleViewModel : ViewModelBase
    {
        #region Constructor

        /// <summary>
        /// Wires each command to a private handler, chooses navigation targets by survey kind and
        /// loads the interview-reason lookup once per instance. It also resets the static filter
        /// and sort option lists, so each new instance starts from the same choices.
        /// </summary>
        public FinalizeSampleViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
            SurveyorValidateCommand = new ViewCommand(o => SurveyorValidate(o));
            ResidentSampleSelectionCommand = new ViewCommand(o => SampleSelectionChanged(o));
            ButtonCommand = new ViewCommand(o => ButtonClicked(o));
            // RO comparative surveys navigate to the "RO"-prefixed pages. All other surveys use
            // the plain page names. The command parameter is passed on to NavigateTo unchanged.
            if (App.IsROComparativeSurvey)
            {
                SwitchViewCommand = new ViewCommand(o => navigationService.NavigateTo("ROFinalizeSampleCareArea", o));
                SwitchListViewCommand = new ViewCommand(o => navigationService.NavigateTo("ROFinalizeSample", o));
            }
            else
            {
                SwitchViewCommand = new ViewCommand(o => navigationService.NavigateTo("FinalizeSampleCareArea", o));
                SwitchListViewCommand = new ViewCommand(o => navigationService.NavigateTo("FinalizeSample", o));
            }
            UpdateCareAreaCommand = new ViewCommand(o => UpdateCareArea(o));
            ShowInterviewDocCommand = new ViewCommand(o => ShowInterviewDoc(o));
            ShowCARemoveCommand = new ViewCommand(o => ShowCARemove(o));
            ShowISTextCommand = new ViewCommand(o => ShowISText(o));
            // Loaded here rather than in _Init, so the lookup is fetched once per view-model
            // instance. _Init then rebuilds allInterviewReasons from this list on every
            // navigation.
            lookupValuesInterviewReasons = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT_INTRVW_RSN", "RSN_INTRVW_CD", "02");
            AddResidentCommand = new ViewCommand(o => ShowAddResident(o));
            ResetSamplingCommand = new ViewCommand(o => ResetSampleStart());
            ReplaceUMCommand = new ViewCommand(o => DischargeUMCandidate(o));
            ReAddUMCommand = new ViewCommand(o => ReAdmitUMCandidate(o));
            UpdateResidentCommand = new ViewCommand(o => ShowUpdateResident(o));
            CACopyCommand = new ViewCommand(o => CACopy(o));
            
            // filterValues and sortValues are static and bound to the view's combo boxes. Clearing
            // before adding keeps repeated construction from duplicating entries. The Residents
            // getter later appends "Final Sample" to the filter list.
            FinalizeSampleViewModel.filterValues.Clear();
            FinalizeSampleViewModel.filterValues.Add("All Residents");
            FinalizeSampleViewModel.filterValues.Add("Current Sample Candidates");

            FinalizeSampleViewModel.sortValues.Clear();
            FinalizeSampleViewModel.sortValues.Add("Name");
            FinalizeSampleViewModel.sortValues.Add("Room");
            FinalizeSampleViewModel.sortValues.Add("Surveyor");
            FinalizeSampleViewModel.sortValues.Add("Care Area");
        }

        #endregion


        #region Base Method Overrides

        /// <summary>
        /// _Init runs before anything else because it loads _ngsSurvey, staffList and the default
        /// selections. ButtonText, IsEnabled, CensusSize and the Residents getter all dereference
        /// those. RefreshCareAreaList then rebuilds _careAreas, which UpdateCareArea and
        /// ShowCARemove use.
        /// </summary>
        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);
            _Init();
            RefreshCareAreaList();
        }

        #endregion
 
        #region Methods

        /// <summary>
        /// Rebuilds _menuAreas and _careAreas from the service for the current event and picks a
        /// default _selectedSortArea. Both collections are replaced, not updated in place. Callers
        /// raise "Residents" and "CareAreasForPullout" afterwards so the view rebinds.
        /// </summary>
        public void RefreshCareAreaList()
        {
            // The old collection is emptied before the reference is replaced, so any binding or
            // caller still holding the previous instance sees it as empty, not stale.
            _menuAreas?.Clear();
            _menuAreas = new ObservableCollection<SampleMenuModel>(ServiceLocator.Current.GetInstance<IResidentService>().GetSampleMenuForEvent(App.EventId));
            _careAreas?.Clear();
            _careAreas = new ObservableCollection<SampleCareAreaModel>();
            List<SampleAreaResidentsModel> samplingCareArea = ServiceLocator.Current.GetInstance<IResidentService>().GetCareAreaSampleCandidatesForEvent(App.EventId, false);
            // Orders care areas so those with residents come first, by resident count descending
            // and then by ShortDescription. Empty areas go last, with Dialysis, Hospice and
            // Vent/Trach ahead of the rest, alphabetical within each group. Example: "Pain" (3
            // residents), "Falls" (3), "Hospice" (0) and "Burns" (0) sort to Falls, Pain, Hospice,
            // Burns.
            samplingCareArea.Sort((x, y) =>
            {
                if (x.ResidentModels.Count == 0 && y.ResidentModels.Count == 0)
                {
                    if ((x?.ShortDescription == "Dialysis" || x?.ShortDescription == "Hospice" || x.ShortDescription == "Vent/Trach") && !(y?.ShortDescription == "Dialysis" || y?.ShortDescription == "Hospice" || y.ShortDescription == "Vent/Trach"))
                        return -1;
                    else if ((y?.ShortDescription == "Dialysis" || y?.ShortDescription == "Hospice" || y.ShortDescription == "Vent/Trach") && !(x?.ShortDescription == "Dialysis" || x?.ShortDescription == "Hospice" || x.ShortDescription == "Vent/Trach"))
                        return 1;
                    return x.ShortDescription.CompareTo(y.ShortDescription);
                }
                else if (y.ResidentModels.Count == 0)
                    return -1;
                else if (x.ResidentModels.Count == 0)
                    return 1;
                else
                {
                    int result = y.ResidentModels.Count.CompareTo(x.ResidentModels.Count);
                    if (result == 0)
                    {
                        return x.ShortDescription.CompareTo(y.ShortDescription);
                    }
                    return result;
                }
            });

            // Only areas with at least one resident, and whose Description is not "No Care Area",
            // enter _careAreas. Because of the sort above, the first area added is the one with
            // the most residents.
            foreach (SampleAreaResidentsModel cm in samplingCareArea)
            {
                if (cm.ResidentModels.Count > 0 && cm.Description != "No Care Area")
                {
                    // _selectedSortArea is static and is only filled when still null. A selection
                    // made on an earlier visit, or by another instance, is kept rather than reset
                    // to the largest area.
                    if (_selectedSortArea == null)
                    {
                        _selectedSortArea = cm.CareAreaId;
                    }
                    // For type "C" areas, Numerator counts residents who are in the sample
                    // (InvestigateSwitch 1) and have a sample area for this care area with at
                    // least one response lacking a RemovedReasonCd. For other types it equals
                    // Denominator. Example: 5 residents, 2 sampled with an active response, gives
                    // 2/5. ShowCARemove and ValidateFinalization rely on a numerator of 0 or 1 for
                    // this rule.
                    _careAreas.Add(new SampleCareAreaModel
                    {
                        CareAreaId = cm.CareAreaId,
                        CareAreaType = cm.CareAreaType,
                        ShortDescription = cm.ShortDescription,
                        Description = cm.Description,
                        Numerator = cm.CareAreaType == "C" ? cm.ResidentModels.ToList().FindAll(i => i.InvestigateSwitch == 1 && i.SampleAreas.Where(s => s.CareAreaId.Equals(cm.CareAreaId) && s.SampleResps.Where(r => r.RemovedReasonCd == null).Count() > 0).Count() > 0).Count : cm.ResidentModels.Count,
                        Denominator = cm.ResidentModels.Count
                    });
                }
            }
        }

        /// <summary>
        /// Reloads per-user display settings, the event's surveyor map, the interview-reason map
        /// and the survey record. Defaults for the filter and sort apply only when the static
        /// selections are still null, so they stick across visits.
        /// </summary>
        private void _Init()
        {
            // Settings are stored as "1"/"0" strings. The IsAlphabetizeCareAreas and
            // IsFilterCareAreas setters write them back, and CareAreasForPullout reads the
            // resulting flags.
            _alphabetizeCareAreas = (ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsAlphabetizeCareAreas") == "1");
            _needCoverageCareAreas = (ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsFilterCareAreas") == "1");

            List<NgsSrvyTeamModel> team = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);
            // staffList maps StaffId to a label of the surname part plus "-" plus StaffId.
            // Example: "Lastname, First" with StaffId "42" becomes "Lastname-42". A name with no
            // comma, or a comma in position 0, keeps the whole name. Dictionary.Add throws if the
            // team lists the same StaffId twice.
            staffList = new Dictionary<string, string>();
            foreach (NgsSrvyTeamModel member in team)
            {
                if (member.SurveyorName.IndexOf(',') > 0)
                {
                    staffList.Add(member.StaffId, member.SurveyorName.Substring(0, member.SurveyorName.IndexOf(',')) + "-" + member.StaffId);
                }
                else
                {
                    staffList.Add(member.StaffId, member.SurveyorName + "-" + member.StaffId);
                }
            }

            // allInterviewReasons is keyed by the description text, with the code as value, and
            // skips the "01" code. Two lookup rows with the same ValDesc make Dictionary.Add
            // throw.
            allInterviewReasons = new Dictionary<string, object>();
            foreach (LookupValueModel model in lookupValuesInterviewReasons)
            {
                if (model.Value != "01")
                {
                    allInterviewReasons.Add(model.ValDesc, model.Value);
                }
            }

            if (_selectedObject == null)
            {
                _selectedObject = "Current Sample Candidates";
            }
            if (_selectedSort == null)
            {
                _selectedSort = "Surveyor";
            }
            // _ngsSurvey is read by almost every property below without a null check, so it must
            // be loaded before the view binds to them.
            _ngsSurvey = ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurvey(App.EventId);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Only raises "CareAreaResidents", letting a care-area view resort. The flag has no effect
        /// on the Residents list built in this class.
        /// </summary>
        public bool SortCAAlpha
        {
            get
            {
                return _sortCAAlpha;
            }
            set
            {
                if (_sortCAAlpha == value)
                {
                    return;
                }

                _sortCAAlpha = value;
                RaisePropertyChanged("CareAreaResidents");
            }
        }

        private bool _sortCAAlpha;

        /// <summary>
        /// Closing the popup also clears ShowPopupCopy, so the copy option never carries over to
        /// the next popup. The backing field is static, so the open state is shared by all
        /// instances.
        /// </summary>
        public bool IsPopupOpen
        {
            get
            {
                return _isPopupOpen;
            }
            set
            {
                if (_isPopupOpen == value)
                {
                    return;
                }

                _isPopupOpen = value;
                if (!_isPopupOpen)
                {
                    ShowPopupCopy = false;
                }
                RaisePropertyChanged("IsPopupOpen");
            }
        }

        /// <summary>
        /// Reads true only while the survey is in sampling status "S" and the user is leader
        /// (IsEnabled), even if ShowInterviewDoc set the flag. This keeps copying notes unavailable
        /// before sampling starts and after finalization.
        /// </summary>
        public bool ShowPopupCopy
        {
            get
            {
                return IsEnabled == true && _showPopupCopy;
            }
            set
            {
                if (_showPopupCopy == value)
                {
                    return;
                }

                _showPopupCopy = value;
                RaisePropertyChanged("ShowPopupCopy");
            }
        }
        public string PopupText
        {
            get
            {
                return _popupText;
            }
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

        public NgsSurveyModel NgsSurvey
        {
            get
            {
                return _ngsSurvey;
            }
        }


        /// <summary>
        /// Label follows the survey's SampleStatus: null means sampling not started, "S" means
        /// sampling in progress, and any other value, including "F", is treated as finalized.
        /// </summary>
        public string ButtonText
        {
            get
            {
                string answer = "";
                if (_ngsSurvey.SampleStatus == null)
                {
                    answer = "Start Sample Finalization";
                }
                else if (_ngsSurvey.SampleStatus == "S")
                {
                    answer = "Finalize Sample";
                }
                else
                {
                    answer = "Sample Finalized";
                }
                return answer;
            }
        }

        /// <summary>
        /// Returns visibility names as strings. Only a leader on a finalized ("F") survey sees the
        /// finalized element.
        /// </summary>
        public string FinalizedVisibility
        {
            get
            {
                if (App.IsLeader && _ngsSurvey.SampleStatus == "F")
                    return "Visible";
                else
                    return "Collapsed";
            }
        }

        /// <summary>
        /// Shown to leaders while the status is null or "S", i.e. while ButtonClicked can still
        /// advance the status.
        /// </summary>
        public string ButtonVisibility
        {
            get
            {
                if (App.IsLeader && (_ngsSurvey.SampleStatus == null || _ngsSurvey.SampleStatus == "S"))
                    return "Visible";
                else
                    return "Collapsed";
            }
        }

        /// <summary>
        /// Setting the census saves the survey immediately, then notifies TargetSampleSize because
        /// the target is looked up from the census.
        /// </summary>
        public Int64? CensusSize
        {
            get
            {
                return _ngsSurvey.FacilityCensus;
            }
            set
            {
                if (_ngsSurvey.FacilityCensus == value)
                {
                    return;
                }

                _ngsSurvey.FacilityCensus = value;
                ServiceLocator.Current.GetInstance<INgsSurveyService>().SaveNgsSurvey(this._ngsSurvey);
                RaisePropertyChanged("CensusSize");
                RaisePropertyChanged("TargetSampleSize");
            }
        }

        /// <summary>
        /// Re-queried on every read. A null census is treated as 1 resident, so the lookup still
        /// returns a sample size for the smallest census band. The result is stored in the static
        /// _targetSampleSize, which replaces its initial value.
        /// </summary>
        public long TargetSampleSize
        {
            get
            {
                long residentCount = 1;
                if (this._ngsSurvey.FacilityCensus != null)
                {
                    residentCount = Convert.ToInt64(_ngsSurvey.FacilityCensus);
                }
                _targetSampleSize = ServiceLocator.Current.GetInstance<INgsSampleSizeService>().GetNgsSampleSizeForResidentCount(this._ngsSurvey.VersionNum, residentCount).SampleSize;
                return _targetSampleSize;
            }
        }

        /// <summary>
        /// Each read asks the service for the count of the event's residents with InvestigateSwitch
        /// 1. Callers raise "CurrentSampleSize" after any change to sample membership.
        /// </summary>
        public long CurrentSampleSize
        {
            get
            {
                _currentSampleSize = ServiceLocator.Current.GetInstance<IResidentService>().GetCountOfResidentsforEventandInvestigateSwitch(App.EventId, 1);
                return _currentSampleSize;
            }
        }

        /// <summary>
        /// For RO comparative surveys only, compares the related survey's initial-pool residents
        /// with the investigations that survey triggered. It lists special areas present in the
        /// pool but never triggered. Other surveys get an empty string.
        /// </summary>
        public string SAWarnings
        {
            get
            {
                string result = "";
                if (App.IsROComparativeSurvey)
                {
                    List<ResidentGroupModel> investigations = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationsByResident(App.RelatedSurveyID);
                    List<ResidentModel> resCareAreas = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.RelatedSurveyID, false);
                    resCareAreas = resCareAreas.FindAll(resident => resident.InitialPoolStatus != null && resident.InitialPoolStatus.Equals("Y"));

                    bool bDialysis = false;
                    bool bHospice = false;
                    bool bVent = false;
                    bool bTriggerForDialysis = false;
                    bool bTriggerForHospice = false;
                    bool bTriggerForVent = false;
                    bool bTriggerForSmoking = false;
                    bool bSmoking = false;
                    string saamStatus = "";
                    string saamResident = "";
                    // The service returns "status|resident". Only the part after the first '|' is
                    // kept as the resident name. A value without '|' leaves saamResident empty, so
                    // no TBP line is added.
                    saamStatus = ServiceLocator.Current.GetInstance<IResidentService>().GetROTbpSANgsResidentId(App.EventId);
                    if (saamStatus != null && saamStatus != "" && saamStatus.IndexOf('|') >= 0)
                    {
                        saamResident = saamStatus.Split('|')[1];
                        saamStatus = saamStatus.Split('|')[0];
                    }
                    UiServices.SetBusyState();
                    // Pool residents flag an area when any care area matches: exact description
                    // for Dialysis and Hospice, substring for "Vent" and "Smoking".
                    foreach (ResidentModel resident in resCareAreas)
                    {
                        List<ResidentTriggeredCareAreaModel> cas = new List<ResidentTriggeredCareAreaModel>(resident.CareAreas);
                        if (cas.Exists(i => i.Description == "Dialysis"))
                        {
                            bDialysis = true;
                        }
                        if (cas.Exists(i => i.Description == "Hospice"))
                        {
                            bHospice = true;
                        }
                        if (cas.Exists(i => i.Description.IndexOf("Vent") >= 0))
                        {
                            bVent = true;
                        }
                        if (cas.Exists(i => i.Description.IndexOf("Smoking") >= 0))
                        {
                            bSmoking = true;
                        }
                    }
                    // Investigations count as covering an area when any TriggeredInvestReason
                    // contains the word as a substring.
                    foreach (ResidentGroupModel residentCA in investigations)
                    {
                        List<InvestigateModel> cas = new List<InvestigateModel>(residentCA.Investigations);
                        if (cas.Exists(i => i.TriggeredInvestReason.IndexOf("Dialysis") >= 0))
                        {
                            bTriggerForDialysis = true;
                        }
                        if (cas.Exists(i => i.TriggeredInvestReason.IndexOf("Hospice") >= 0))
                        {
                            bTriggerForHospice = true;
                        }
                        if (cas.Exists(i => i.TriggeredInvestReason.IndexOf("Vent") >= 0))
                        {
                            bTriggerForVent = true;
                        }
                        if (cas.Exists(i => i.TriggeredInvestReason.IndexOf("Smoking") >= 0))
                        {
                            bTriggerForSmoking = true;
                        }
                    }

                    // Builds a comma-separated list in a fixed order. Example: pool has Hospice
                    // and Smoking, investigations only cover Smoking, so the result is "\r\nSA
                    // team failed to sample residents in the following areas: Hospice.".
                    if (bDialysis && !bTriggerForDialysis) result = result + "Dialysis";
                    if (bHospice && !bTriggerForHospice)
                    {
                        if (result != "") result = result + ", ";
                        result = result + "Hospice";
                    }
                    if (bVent && !bTriggerForVent)
                    {
                        if (result != "") result = result + ", ";
                        result = result + "Ventilator / Tracheostomy";
                    }
                    if (bSmoking && !bTriggerForSmoking)
                    {
                        if (result != "") result = result + ", ";
                        result = result + "Smoking";
                    }
                    if (result != "")
                    {
                        result = "\r\nSA team failed to sample residents in the following areas: " + result + ".";
                    }
                    // Surveys below version 5.0 put the TBP resident line before the area warning,
                    // each starting with a line break.
                    if (App.SurveyVersionNumber < 5.0 && saamResident != "" && saamResident != null)
                    {
                        result = "\r\nTBP Resident: " + saamResident + "." + result;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Rebuilt on every read: it re-queries residents for the selected filter, sorts them by
        /// the selected sort, and fills display names. Reading it also sets bUseCareAreaResidents
        /// to false, so later notifications from this class target "Residents" rather than
        /// "CareAreaResidents".
        /// </summary>
        public ObservableCollection<ResidentModel> Residents
        {
            get
            {
                List<ResidentModel> _resList = null;
                _residents?.Clear();
                _residents = null;
                bUseCareAreaResidents = false;
                // Copies the list before checking so "Final Sample" is appended to the static
                // filter options at most once, however often this getter runs.
                List<string> filtValList = new List<string>(filterValues);
                if (filtValList.Exists(i => i == "Final Sample") == false)
                {
                    filterValues.Add("Final Sample");
                    RaisePropertyChanged("FilterValues");
                }
                // "Current Sample Candidates" shows all sample candidates. "Final Sample" shows
                // the candidates already in the sample (InvestigateSwitch 1). Any other value,
                // including "All Residents", shows residents with no care areas or not marked "Y"
                // in the initial pool.
                if (_selectedObject == "Current Sample Candidates")
                {
                    _resList = ServiceLocator.Current.GetInstance<IResidentService>().GetSampleCandidatesForEvent(App.EventId, false);
                }
                else if (_selectedObject == "Final Sample")
                {
                    _resList = ServiceLocator.Current.GetInstance<IResidentService>().GetSampleCandidatesForEvent(App.EventId, false);
                    _resList = _resList.FindAll(i => i.InvestigateSwitch == 1);
                }
                else
                {
                    _resList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);
                    _resList = _resList.FindAll(resident => resident.CareAreas.Count == 0 || resident.InitialPoolStatus == null || resident.InitialPoolStatus.Equals("Y") == false);
                }

                if (_selectedSort == "Name")
                {
                    // Residents with a null FullName go last. Two nulls compare equal.
                    _resList.Sort((x, y) => x?.FullName == null ? (y?.FullName == null ? 0 : 1) : y?.FullName == null ? -1 : x.FullName.CompareTo(y.FullName));
                }
                else if (_selectedSort == "Room")
                {
                    // Same room sorts by name. A null room goes after any non-null room.
                    _resList.Sort((x, y) => x.RoomNumber == y.RoomNumber ? x.FullName.CompareTo(y.FullName) : x?.RoomNumber == null ? 1 : y?.RoomNumber == null ? -1 : x.RoomNumber.CompareTo(y.RoomNumber));
                }
                else if (_selectedSort == "Surveyor")
                {
                    // Same surveyor sorts by name. Null or whitespace-only surveyors go last, and
                    // two unassigned residents are ordered by name. Assigned surveyors compare by
                    // their StaffId text, not by display name.
                    _resList.Sort((x, y) => x.AssignedSurveyor == y.AssignedSurveyor ? x.FullName.CompareTo(y.FullName) : x?.AssignedSurveyor == null || x?.AssignedSurveyor.Trim().Length == 0 ? (y?.AssignedSurveyor == null || y?.AssignedSurveyor.Trim().Length == 0 ? x.FullName.CompareTo(y.FullName) : 1) : y?.AssignedSurveyor == null || y?.AssignedSurveyor.Trim().Length == 0 ? -1 : x.AssignedSurveyor.CompareTo(y.AssignedSurveyor));
                }
                else if (_selectedSort == "Care Area")
                {
                    // dict is the menu map for _selectedSortArea. Residents with any sample area
                    // whose CareAreaId is a key in it come first, then everyone else, each group
                    // by name.
                    Dictionary<string, string> dict = ServiceLocator.Current.GetInstance<IResidentService>().GetSampleMenuMapForMenu(_selectedSortArea);
                    _resList.Sort((x, y) =>
                    {
                        bool xIn = x.SampleAreas.Where(i => dict.ContainsKey(i.CareAreaId)).Count() > 0;
                        bool yIn = y.SampleAreas.Where(i => dict.ContainsKey(i.CareAreaId)).Count() > 0;
                        return xIn == yIn ? x.FullName.CompareTo(y.FullName) : (xIn ? -1 : 1);
                    });
                }

                foreach (ResidentModel model in _resList)
                {
                    string staff = model.AssignedSurveyor;
                    if (staff != null)
                    {
                        // An AssignedSurveyor that is not a StaffId on the event team gets no
                        // display name from the team list.
                        string surveyorName;
                        if (staffList.TryGetValue(staff, out surveyorName))
                            model.AssignedSurveyorDisplay = surveyorName;
                    }
                }

                // A new collection is returned on every read. Code holding an earlier _residents
                // instance sees it emptied at the start of the next read.
                _residents = new ObservableCollection<ResidentModel>(_resList);
                return _residents;
            }
        }

        /// <summary>
        /// Re-queries the sample menu on each read and shapes it by the two user settings. "Filter"
        /// keeps only areas still needing coverage and trims their sub-areas to those with
        /// Numerator 0. "Alphabetize" orders by MenuText. Without it, areas are ordered by
        /// Denominator descending. Design mode gets an empty list so the designer makes no service
        /// calls.
        /// </summary>
        public ObservableCollection<SampleMenuModel> CareAreasForPullout
        {
            get
            {
                if (GalaSoft.MvvmLight.ViewModelBase.IsInDesignModeStatic)
                {
                    return new ObservableCollection<SampleMenuModel>();
                }
                _menuAreas?.Clear();
                _menuAreas = new ObservableCollection<SampleMenuModel>(ServiceLocator.Current.GetInstance<IResidentService>().GetSampleMenuForEvent(App.EventId));
                if (_alphabetizeCareAreas && _needCoverageCareAreas)
                {
                    // An area needs coverage when Numerator is 0 with Denominator above 0, or when
                    // both Numerator and Ninumerator are 0 with Nidenominator above 0, or when any
                    // sub-area has Numerator 0 with Denominator above 0.
                    ObservableCollection<SampleMenuModel> _result = new ObservableCollection<SampleMenuModel>(_menuAreas.Where(c => (c.Numerator == 0 && c.Denominator > 0) || (c.Numerator == 0 && c.Ninumerator == 0 && c.Nidenominator > 0) || c.SubCareAreas.Where(s => s.Numerator == 0 && s.Denominator > 0).Count() > 0).OrderBy(c => c.MenuText));
                    foreach (SampleMenuModel cm in _result)
                    {
                        // Sub-area lists are replaced on the menu models themselves, after
                        // filtering to Numerator 0 and sorting by MenuText.
                        cm.SubCareAreas = new List<SampleMenuModel>(cm.SubCareAreas.ToList().Where(c => c.Numerator == 0).OrderBy(c => c.MenuText));
                    }
                    return _result;
                }
                else if (_alphabetizeCareAreas)
                {
                    ObservableCollection<SampleMenuModel> _result = new ObservableCollection<SampleMenuModel>(_menuAreas.OrderBy(c => c.MenuText));
                    foreach (SampleMenuModel cm in _result)
                    {
                        // With alphabetizing only, sub-areas are sorted but none are removed.
                        cm.SubCareAreas = new List<SampleMenuModel>(cm.SubCareAreas.ToList().OrderBy(c => c.MenuText));
                    }
                    return _result;
                }
                else if (_needCoverageCareAreas)
                {
                    ObservableCollection<SampleMenuModel> _result = new ObservableCollection<SampleMenuModel>(_menuAreas.Where(c => (c.Numerator == 0 && c.Denominator > 0) || (c.Numerator == 0 && c.Ninumerator == 0 && c.Nidenominator > 0) || c.SubCareAreas.Where(s => s.Numerator == 0 && s.Denominator > 0).Count() > 0).OrderByDescending(c => c.Denominator));
                    foreach (SampleMenuModel cm in _result)
                    {
                        // With filtering only, sub-areas are trimmed to Numerator 0 but keep their
                        // service order.
                        cm.SubCareAreas = cm.SubCareAreas.FindAll(c => c.Numerator == 0);
                    }
                    return _result;
                }
                else
                {
                    return new ObservableCollection<SampleMenuModel>(_menuAreas.OrderByDescending(c => c.Denominator));
                }
            }
        }

        /// <summary>
        /// Changing the flag notifies the pullout list so it reshapes, and persists the choice as
        /// "1"/"0" for _Init to read on the next visit.
        /// </summary>
        public bool IsAlphabetizeCareAreas
        {
            get
            {
                return _alphabetizeCareAreas;
            }
            set
            {
                if (_alphabetizeCareAreas != value)
                {
                    _alphabetizeCareAreas = value;
                    RaisePropertyChanged("IsAlphabetizeCareAreas");
                    RaisePropertyChanged("CareAreasForPullout");
                    ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("IsAlphabetizeCareAreas", _alphabetizeCareAreas ? "1" : "0");
                }
            }
        }

        /// <summary>
        /// Same pattern as IsAlphabetizeCareAreas: it notifies the pullout and saves the setting
        /// under "IsFilterCareAreas".
        /// </summary>
        public bool IsFilterCareAreas
        {
            get
            {
                return _needCoverageCareAreas;
            }
            set
            {
                if (_needCoverageCareAreas != value)
                {
                    _needCoverageCareAreas = value;
                    RaisePropertyChanged("IsFilterCareAreas");
                    RaisePropertyChanged("CareAreasForPullout");
                    ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("IsFilterCareAreas", _needCoverageCareAreas ? "1" : "0");
                }
            }
        }
        

        public Dictionary<string, string> StaffList
        {
            get { return staffList; }
        }

        /// <summary>
        /// Filled by ShowInterviewDoc with the clicked resident's other care areas, as targets for
        /// copying notes. It stays null until that runs.
        /// </summary>
        public Dictionary<string, string> CareAreaValues
        {
            get { return _careAreaValues; }
        }

        public Dictionary<string, object> AllInterviewReasons
        {
            get { return allInterviewReasons; }
        }

        public ObservableCollection<string> FilterValues
        {
            get
            {
                return filterValues;
            }
        }
        public ObservableCollection<string> SortValues
        {
            get
            {
                return sortValues;
            }
        }
        /// <summary>
        /// Which list is notified depends on the last bound list: "Residents" if its getter has run
        /// since bUseCareAreaResidents was last set.
        /// </summary>
        public string SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                if (_selectedObject == value)
                {
                    return;
                }
                _selectedObject = value;
                if (bUseCareAreaResidents)
                    RaisePropertyChanged("CareAreaResidents");
                else
                    RaisePropertyChanged("Residents");
            }
        }

        /// <summary>
        /// Bound to the copy-target choice in the notes popup. CACopy requires it to be non-null
        /// before copying.
        /// </summary>
        public string CopyToArea
        {
            get { return _copyToArea; }
            set
            {
                if (_copyToArea == value)
                {
                    return;
                }
                _copyToArea = value;
                RaisePropertyChanged("Residents");
            }
        }

        /// <summary>
        /// No equality check: assigning the same sort still raises "Residents", which re-queries
        /// and re-sorts the list.
        /// </summary>
        public string SelectedSort
        {
            get { return _selectedSort; }
            set
            {
                _selectedSort = value;
                RaisePropertyChanged("Residents");
            }
        }

        /// <summary>
        /// Raises no notification, so a new care area only affects the "Care Area" sort the next
        /// time Residents is read.
        /// </summary>
        public string SelectedSortArea
        {
            get { return _selectedSortArea; }
            set
            {
                if (_selectedSortArea == value)
                {
                    return;
                }
                _selectedSortArea = value;
            }
        }

        #endregion

        #region properties

        private readonly IFrameNavigationService navigationService;

        /// <summary>
        /// True only for a leader while the status is "S", so membership and care-area editing
        /// bound to it are locked before sampling starts and after finalization.
        /// </summary>
        public bool IsEnabled
        {
            get
            {
                return App.IsLeader && _ngsSurvey.SampleStatus == "S";
            }
        }
        /// <summary>
        /// Surveyor assignment stays open to leaders after finalization ("F"), unlike IsEnabled.
        /// </summary>
        public bool IsSurveyorEnabled
        {
            get
            {
                return App.IsLeader && (_ngsSurvey.SampleStatus == "S" || _ngsSurvey.SampleStatus == "F");
            }
        }


        public ObservableCollection<ResidentModel> _residents;

        private NgsSurveyModel _ngsSurvey;

        /// <summary>
        /// Popup state fields are static, so every instance of this view model shares one popup
        /// state.
        /// </summary>
        private static bool _isPopupOpen = false;

        private static bool _showPopupCopy = false;

        private static string _popupText = "";

        private ObservableCollection<SampleCareAreaModel> _careAreas;

        private ObservableCollection<SampleMenuModel> _menuAreas;

        private bool _alphabetizeCareAreas;

        private bool _needCoverageCareAreas;

        private static Dictionary<string, string> staffList;

        private static Dictionary<string, object> allInterviewReasons;

        /// <summary>
        /// These selections and the copy context are static. They persist across navigations and
        /// are shared by the list and care-area views. ShowInterviewDoc sets the copy context
        /// fields and CACopy reads them.
        /// </summary>
        public static string _selectedObject;

        public static string _copyToArea;

        public static string _copyFromArea;

        public static string _currentResident;

        public static string _selectedSort;

        public static string _selectedSortArea;

        /// <summary>
        /// Initial values only. Each read of TargetSampleSize or CurrentSampleSize overwrites them
        /// from the services.
        /// </summary>
        private static long _targetSampleSize = 23;

        private static long _currentSampleSize = 8;

        public static ObservableCollection<string> filterValues = new ObservableCollection<string>();
        public static ObservableCollection<string> sortValues = new ObservableCollection<string>();
        /// <summary>
        /// False once the Residents getter runs. When true, handlers raise "CareAreaResidents"
        /// instead of "Residents".
        /// </summary>
        public bool bUseCareAreaResidents;
        public List<string> collapsedRows = new List<string>();

        public ICommand ReplaceUMCommand { get; set; }
        public ICommand ReAddUMCommand { get; set; }
        public ICommand SurveyorValidateCommand { get; set; }
        public ICommand ResidentSampleSelectionCommand { get; set; }
        public ICommand ButtonCommand { get; set; }
        public ICommand SwitchViewCommand { get; set; }
        public ICommand SwitchListViewCommand { get; set; }
        public ICommand UpdateCareAreaCommand { get; set; }
        public ICommand ShowInterviewDocCommand { get; set; }
        public ICommand ShowCARemoveCommand { get; set; }
        public ICommand ShowISTextCommand { get; set; }
        public ICommand AddResidentCommand { get; set; }
        public ICommand ResetSamplingCommand { get; set; }
        public ICommand UpdateResidentCommand { get; set; }
        public ICommand CACopyCommand { get; set; }

        private static Dictionary<string, string> _careAreaValues = null;

        public string _caAnswer = "";
        public string _caRemovalReason = "";

        /// <summary>
        /// Copies the documentation from the care area opened in ShowInterviewDoc (_copyFromArea)
        /// to the one chosen in CopyToArea, for _currentResident, tagged with the current staff id.
        /// The popup closes whether or not the copy ran.
        /// </summary>
        private void CACopy(object o)
        {
            if (_copyToArea != null && _copyFromArea != null && _currentResident != null)
            {
                ServiceLocator.Current.GetInstance<IResidentService>().copySampleDocForResidentCareArea(App.EventId, _currentResident, _copyToArea, _copyFromArea, App.StaffId);
            }
            else
            {
                MessageBox.Show("A area to copy the notes to must be selected prior to saving.");
            }
            IsPopupOpen = false;
        }

        /// <summary>
        /// The service decides whether the resident may leave the unnecessary-medications selection
        /// and returns a warning text, shown when non-empty. A sampled resident with no "C" sample
        /// area is then taken out of the sample and saved, since nothing else keeps them in it.
        /// </summary>
        private void DischargeUMCandidate(object o)
        {
            string message = null;
            message = ServiceLocator.Current.GetInstance<IResidentService>().ProhibitResidentFromUnnecessaryMedicationsSelection((ResidentModel)o);
            if (message != null && message.Length > 0)
            {
                MessageBox.Show(System.Windows.Application.Current.MainWindow, message, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            ResidentModel rm = (ResidentModel)o;
            if (rm.InvestigateSwitch == 1)
            {
                if (rm.SampleAreas.Where(i => i.CareAreaType.Equals("C")).Count() <= 0)
                {
                    rm.InvestigateSwitch = 0;
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rm, false);
                }
            }
            if (bUseCareAreaResidents)
                RaisePropertyChanged("CareAreaResidents");
            else
                RaisePropertyChanged("Residents");
        }

        /// <summary>
        /// Only asks the service to allow the resident back into the unnecessary-medications
        /// selection and shows any warning. Sample membership is not changed here.
        /// </summary>
        private void ReAdmitUMCandidate(object o)
        {
            string message = null;
            message = ServiceLocator.Current.GetInstance<IResidentService>().AllowResidentInUnnecessaryMedicationsSelection((ResidentModel)o);
            if (message != null && message.Length > 0)
            {
                MessageBox.Show(System.Windows.Application.Current.MainWindow, message, "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            if (bUseCareAreaResidents)
                RaisePropertyChanged("CareAreaResidents");
            else
                RaisePropertyChanged("Residents");
        }

        public bool _careAreasSaved = false;

        /// <summary>
        /// Opens the care-area dialog modally for a freshly loaded copy of the resident.
        /// _careAreasSaved is reset first and set only by the Done callback, so callers such as
        /// SampleSelectionChanged and ShowAddResident can tell after ShowDialog whether the user
        /// saved.
        /// </summary>
        private void UpdateCareArea(object o)
        {
            _careAreasSaved = false;
            AddUpdateResidentSampleAreas addUpdateResident = new AddUpdateResidentSampleAreas();
            string finalizeComment;
            AddUpdateResidentSampleAreasViewModel vm = new AddUpdateResidentSampleAreasViewModel(navigationService);
            vm.Done += () => AddUpdateResidentSaveandClose(addUpdateResident);
            vm.Resident = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(((ResidentModel)o).NgsResidentId, out finalizeComment);
            // The dialog gets the same _careAreas collection built by RefreshCareAreaList, so
            // RefreshCareAreaList must have run before this.
            vm.CareAreas = _careAreas;

            List<ResidentInterviewReasonModel> reasons = null;
            if (vm.Resident.ResidentInterviewReasons != null)
            {
                reasons = new List<ResidentInterviewReasonModel>(vm.Resident.ResidentInterviewReasons);
            }
            else
            {
                reasons = new List<ResidentInterviewReasonModel>();
            }

            // A reason is required only when the resident has no care areas, no IncludeInSample
            // value and no interview reason with code "05".
            if (vm.Resident.CareAreas.Count <= 0 && vm.Resident.IncludeInSample == null && !reasons.Exists(it => it.ReasonInterviewedCode == "05"))
            {
                vm.ReasonRequired = true;
            }
            else
            {
                vm.ReasonRequired = false;
            }
            addUpdateResident.DataContext = vm;
            addUpdateResident.Owner = System.Windows.Application.Current.MainWindow;
            addUpdateResident.ShowDialog();
            // After the dialog closes, the resident list, care-area counts and pullout are
            // refreshed, whether or not anything was saved.
            RaisePropertyChanged("Residents");
            RefreshCareAreaList();
            RaisePropertyChanged("CareAreasForPullout");
        }

        /// <summary>
        /// Opens the documentation for one resident care area. It first prepares the copy context:
        /// the resident's other care areas become copy targets and the copy target is cleared. Then
        /// it branches on CareAreaType, either opening the complaint window or filling the popup
        /// from the investigation, facility-task or resident service.
        /// </summary>
        private void ShowInterviewDoc(object o)
        {
            string popupString = "";
            ResidentTriggeredSampleAreaModel rtcm = (ResidentTriggeredSampleAreaModel)o;
            ResidentModel rm = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(rtcm.NgsResidentId, out popupString);
            _careAreaValues = new Dictionary<string, string>();
            _copyToArea = null;
            _copyFromArea = rtcm.CareAreaId;
            _currentResident = rtcm.NgsResidentId;
            // _careAreaValues.Add throws if the resident lists the same other CareAreaId twice.
            if (rm != null && rm.CareAreas != null)
            {
                foreach (ResidentTriggeredCareAreaModel ca in rm.CareAreas)
                {
                    if (ca.CareAreaId != rtcm.CareAreaId)
                    {
                        _careAreaValues.Add(ca.CareAreaId, ca.Description);
                    }
                }
            }
            // The copy option is offered only when there is at least one other area to copy to,
            // and ShowPopupCopy's getter still needs IsEnabled.
            if (_careAreaValues.Count > 0)
            {
                ShowPopupCopy = true;
            }
            RaisePropertyChanged("CareAreaValues");
            RaisePropertyChanged("CopyToArea");

            popupString = null;
            // Complaint-linked areas open the complaint window instead of the popup. That holds
            // for type "I" with an "IC" response, type "F" with "FC" or "FCB", and type "UM" with
            // "UMC". The checks run in order, so an "I" area with an "IC" response never reaches
            // the investigation-notes branch.
            if (rtcm.CareAreaType == "I" && rtcm.SampleResps.Where(a => a.InterviewType.Equals("IC")).Count() > 0)
            {
                ShowComplaintDetails(rtcm.NgsResidentId);
            }
            else if (rtcm.CareAreaType == "F" && rtcm.SampleResps.Where(a => a.InterviewType.Equals("FC") || a.InterviewType.Equals("FCB")).Count() > 0)
            {
                ShowComplaintDetails(rtcm.NgsResidentId);
            }
            else if (rtcm.CareAreaType == "I")
            {
                // Investigation and facility-task notes turn the copy option off even if it was
                // offered above.
                IsPopupOpen = true;
                ShowPopupCopy = false;
                popupString = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationNotes(rtcm.CareAreaId, rtcm.NgsResidentId);
                PopupText = popupString;
            }
            else if (rtcm.CareAreaType == "F" && rtcm.CareAreaId.IndexOf("CA0") < 0)
            {
                IsPopupOpen = true;
                ShowPopupCopy = false;
                popupString = ServiceLocator.Current.GetInstance<IFacilityTaskService>().ResidentInterviewDocumentationByTaskId(rtcm.NgsResidentId, rtcm.CareAreaId);
                PopupText = popupString;
            }
            else if (rtcm.CareAreaType == "UM" && rtcm.SampleResps.Where(a => a.InterviewType.Equals("UMC")).Count() > 0)
            {
                ShowComplaintDetails(rtcm.NgsResidentId);
            }
            else
            {
                IsPopupOpen = true;
                // Only type "C" areas or ids containing "CA0" load documentation. Other types
                // leave popupString null. An empty result is replaced by two spaces before being
                // shown.
                if (rtcm.CareAreaType == "C" || rtcm.CareAreaId.IndexOf("CA0") >= 0)
                {
                    popupString = ServiceLocator.Current.GetInstance<IResidentService>().getInterviewDocForResidentCareArea(App.EventId, rtcm.NgsResidentId, rtcm.CareAreaId, null);
                }
                if (popupString == "")
                {
                    popupString = "  ";
                }
                PopupText = popupString;
            }
            RaisePropertyChanged("PopupText");
        }



        public bool _caRemovalReasonSaved = false;

        /// <summary>
        /// Toggles a care area for a resident. The first sample response's RemovedReasonCd decides
        /// the direction, so SampleResps must hold at least one entry. With no reason set, it
        /// removes the area via a reason dialog. With a reason set, it restores the area and clears
        /// the removal record.
        /// </summary>
        private void ShowCARemove(object o)
        {
            _caRemovalReasonSaved = false;
            _caRemovalReason = "";
            ResidentTriggeredSampleAreaModel rtcm = (ResidentTriggeredSampleAreaModel)o;
            SelectCARemovalReason selectCARemovalReason = new SelectCARemovalReason();
            if (rtcm.SampleResps[0].RemovedReasonCd == "" || rtcm.SampleResps[0].RemovedReasonCd == null)
            {
                // Care areas with a "CMP" response cannot be removed. The method returns before
                // any refresh.
                if (rtcm.SampleResps.Where(r => r.InterviewType.Equals("CMP")).Count() > 0)
                {
                    System.Windows.MessageBox.Show("Complaint/FRI Care Areas may not be removed.", "Error");
                    return;
                }
                string comment;
                ResidentModel rm = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(rtcm.NgsResidentId, out comment);
                MessageBoxResult res1 = MessageBoxResult.Yes;
                if (rm.InvestigateSwitch == 1 && rtcm.CareAreaType == "C")
                {
                    // Removing a "C" area from a sampled resident warns when this area's Numerator
                    // is 1, meaning this resident is its only active sampled resident, except for
                    // "CA056". The dialog defaults to No. First throws if the area is not in
                    // _careAreas, which holds only areas with residents.
                    if (_careAreas.First(c => c.CareAreaId.Equals(rtcm.CareAreaId)).Numerator == 1 && rtcm.CareAreaId != "CA056")
                    {
                        res1 = System.Windows.MessageBox.Show("You do not have any sampled residents for this area, do you wish to continue?", "Warning", MessageBoxButton.YesNo, MessageBoxImage.None, MessageBoxResult.No);
                    }
                }
                if (res1 == MessageBoxResult.Yes) {

                    SelectCARemovalReasonViewModel vm = new SelectCARemovalReasonViewModel(navigationService);
                    vm.Done += () => SelectCARemovalReasonSaveandClose(selectCARemovalReason);
                    vm.ResidentCareAreaRemoved = new ResidentCareAreaRemovedModel
                    {
                        NgsResidentId = rtcm.NgsResidentId,
                        EventId = App.EventId,
                        CareAreaId = rtcm.SampleResps[0].CareAreaId
                    };
                    selectCARemovalReason.DataContext = vm;
                    selectCARemovalReason.Owner = System.Windows.Application.Current.MainWindow;
                    selectCARemovalReason.ShowDialog();
                    // _caRemovalReason and _caAnswer are set by SelectCARemovalReasonSaveandClose.
                    // With reason "01", the chosen answer is written to every interview response
                    // of the matching care area.
                    if (_caRemovalReasonSaved && _caRemovalReason == "01")
                    {
                        if (rm.CareAreas.Where(i => i.CareAreaId.Equals(rtcm.CareAreaId)).Count() > 0)
                        {
                            foreach (ResidentTriggeredCareAreaRespModel ca in rm.CareAreas.First(i => i.CareAreaId.Equals(rtcm.CareAreaId)).InterviewResps)
                            {
                                ca.AnswerId = _caAnswer;
                                ServiceLocator.Current.GetInstance<IResidentService>().SaveSingleCareAreasResponse(ca, true);
                            }
                        }
                    }
                }
            }
            else
            {

                // Restoring an area removed with "NI": if an "SM" response already has answer
                // "02", every "SM" response on that care area is cleared to "". Otherwise a new
                // "SM" response with answer "02" is saved under the current staff id.
                if (rtcm.SampleResps.Where(i=>i.RemovedReasonCd == "NI").Count() > 0) {
                    if (rtcm.SampleResps.Where(i => i.InterviewType == "SM" && i.AnswerId == "02").Count() > 0)
                    {
                        string comment2;
                        ResidentModel rm2 = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(rtcm.NgsResidentId, out comment2);
                        ResidentTriggeredCareAreaModel ca = rm2.CareAreas.FirstOrDefault(i => i.CareAreaId.Equals(rtcm.CareAreaId));
                        if (ca != null && ca.InterviewResps.Count() > 0)
                        {
                            foreach (ResidentTriggeredCareAreaRespModel cai in rm2.CareAreas.First(i => i.CareAreaId.Equals(rtcm.CareAreaId)).InterviewResps)
                            {
                                if (cai.InterviewType == "SM")
                                {
                                    cai.AnswerId = "";
                                    ServiceLocator.Current.GetInstance<IResidentService>().SaveSingleCareAreasResponse(cai, true);
                                }
                            }
                        }
                    }
                    else
                    {
                        ResidentTriggeredCareAreaRespModel cr = new ResidentTriggeredCareAreaRespModel
                        {
                            AnswerId = "02",
                            CareAreaId = rtcm.CareAreaId,
                            EventId = App.EventId,
                            SurveyorId = App.StaffId,
                            NgsResidentId = rtcm.NgsResidentId,
                            InterviewType = "SM"
                        };
                        ServiceLocator.Current.GetInstance<IResidentService>().SaveSingleCareAreasResponse(cr, true);
                    }
                }
                // Whatever the removal reason, an existing removal record for this resident, event
                // and area is reset, which brings the area back.
                ResidentCareAreaRemovedModel rcarm = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentCareAreaRemoved(rtcm.NgsResidentId, App.EventId, rtcm.CareAreaId);
                if (rcarm != null)
                {
                    ServiceLocator.Current.GetInstance<IResidentService>().ResetResidentCareAreaRemoved(rcarm);
                }
            }
            RaisePropertyChanged("Residents");
            RefreshCareAreaList();
            RaisePropertyChanged("CareAreasForPullout");
        }

        /// <summary>
        /// Shows the resident's include-in-sample rationale in the shared popup, or a fixed message
        /// when it is null. An empty string is shown as is.
        /// </summary>
        private void ShowISText(object o)
        {
            IsPopupOpen = true;
            if (((ResidentModel)o).IncludeInSampleOther != null)
            {
                PopupText = ((ResidentModel)o).IncludeInSampleOther;
            }
            else
            {
                PopupText = "No Include in Sample Rationale Available.";
            }
        }

        /// <summary>
        /// Done callback for the care-area dialog. Setting _careAreasSaved after Close is what
        /// UpdateCareArea's callers check once ShowDialog returns.
        /// </summary>
        public void AddUpdateResidentSaveandClose(AddUpdateResidentSampleAreas addUpdateResident)
        {
            addUpdateResident.Close();
            _careAreasSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                System.Windows.MessageBox.Show("Resident has been Saved.", "Information");
            }
        }

        public bool _rationaleSaved = false;
        public bool _removalReasonSaved = false;
        private string _rationalText = "";
        public LookupValuesList lookupValuesInterviewReasons;

        /// <summary>
        /// Advances the sampling state. From null it triggers facility tasks, applies default
        /// sample membership, sets "S" and calculates unnecessary-medication selections. From "S"
        /// it validates, triggers investigations and sets "F" on success. In status "F" nothing
        /// changes, but every view refresh at the end still runs.
        /// </summary>
        private void ButtonClicked(object o)
        {
            UiServices.SetBusyState();
            if (_ngsSurvey.SampleStatus == null)
            {
                // Sampling can start only when the closed-record sample is finalized ("F") or the
                // survey has a related survey id.
                if (_ngsSurvey.ClosedRecordSampleStatus == "F" || App.RelatedSurveyID != null)
                {
                    string ftRes = ServiceLocator.Current.GetInstance<IFacilityTaskService>().FacilityTasksTrigger(App.EventId);
                    // FacilityTasksTrigger returns "" on success. Any other text names the failed
                    // tasks and stops the start, leaving the status null.
                    if (ftRes != "")
                    {
                        MessageBox.Show(ftRes + " Tasks Not Triggered.", "Error");
                    }
                    else
                    {
                        // Defaults are applied before the status is saved as "S", so residents are
                        // already system-selected when the screen first shows the started sample.
                        SetResidentDefaults();
                        UiServices.SetBusyState();
                        _ngsSurvey.SampleStatus = "S";
                        ServiceLocator.Current.GetInstance<INgsSurveyService>().SaveNgsSurvey(_ngsSurvey);
                        // Set unnecessary medications resident selection
                        string message = ServiceLocator.Current.GetInstance<IResidentService>().CalculateUnnecessaryMedications(App.EventId);
                        if (message != null)
                        {
                            MessageBox.Show(message, "Unnecessary Medications Resident Selections");
                        }
                    }
                }
                else
                {
                    MessageBox.Show("You must finalize the Closed Record Sample prior to starting sampling.", "Finalize Closed Record Sample");
                }
            }
            else if (_ngsSurvey.SampleStatus == "S")
            {
                if (ValidateFinalization())
                {
                    UiServices.SetBusyState();
                    // TriggerInvestigations returns null on success. Any text is an error, shown
                    // to the user, and the status stays "S".
                    string investResult = ServiceLocator.Current.GetInstance<IInvestigateService>().TriggerInvestigations(App.EventId);
                    bool bExit = false;
                    if (investResult == null)
                    {
                        bExit = true;
                    }
                    if (bExit)
                    {
                        _ngsSurvey.SampleStatus = "F";
                        ServiceLocator.Current.GetInstance<INgsSurveyService>().SaveNgsSurvey(_ngsSurvey);
                        MessageBox.Show("Sample successfully Finalized.", "Information");
                    }
                    else
                    {
                        MessageBox.Show("Unable to finalize sample at this time. " + investResult, "Error");
                    }
                }
            }
            // Runs for every outcome so buttons, visibility, lists and counts reflect the saved
            // status and membership.
            RaisePropertyChanged("ButtonText");
            RaisePropertyChanged("IsEnabled");
            RaisePropertyChanged("ButtonVisibility");
            RaisePropertyChanged("FinalizedVisibility");
            RaisePropertyChanged("Residents");
            RefreshCareAreaList();
            RaisePropertyChanged("CareAreasForPullout");
            RaisePropertyChanged("CurrentSampleSize");
        }

        /// <summary>
        /// Returns true when finalization may go ahead. Missing care areas for sampled residents is
        /// a hard stop with no override. Other problems gather into a warning that needs a saved
        /// rationale, stored in SampleOverrideReason. With no warnings, the user must still confirm
        /// because finalizing cannot be undone.
        /// </summary>
        private bool ValidateFinalization()
        {
            string falseString = "";
            List<ResidentModel> resCareAreas = ServiceLocator.Current.GetInstance<IResidentService>().GetSampleCandidatesForEvent(App.EventId, false);
            resCareAreas = resCareAreas.FindAll(i => i.InvestigateSwitch == 1);
            Boolean bDialysisNeeded;
            Boolean bHospiceNeeded;
            Boolean bVentNeeded;
            int tbpNeeded = 0;
            int newTBPFIs = 0;
            int newFIs = 0;
            // The service reports through out parameters which special areas the event needs and
            // the TBP counts checked further down.
            ServiceLocator.Current.GetInstance<IResidentService>().GetAreasNeededByEventId(App.EventId, out bDialysisNeeded, out bHospiceNeeded, out bVentNeeded, out tbpNeeded, out newTBPFIs, out newFIs);
            int insMissingCACount = 0;
            bool bDialysisFound = false;
            bool bHospiceFound = false;
            bool bVentFound = false;
            bool bInsGood = true;
            bool bRemoveCA056 = false;
            string cases = "";
            string cases2 = "";
            UiServices.SetBusyState();
            foreach (ResidentModel rm in resCareAreas)
            {
                // A sampled resident needs a "C" or "F" sample area, or an "I" area with an "IC"
                // response. Residents in the unnecessary-medications selection ("1") are exempt.
                // Others are listed by name in cases and make bInsGood false.
                if (rm.SampleAreas.Where(i =>
                                            i.CareAreaType.Equals("C") ||
                                            i.CareAreaType.Equals("F") ||
                                            (i.CareAreaType.Equals("I") && i.SampleResps.Where(j => j.InterviewType.Equals("IC")).Count() > 0)
                ).Count() == 0)
                {
                    if (rm.UnnecMedSelectionSwitch != "1")
                    {
                        bInsGood = false;
                        if (cases.Length > 0)
                            cases = cases + ", ";
                        cases = cases + rm.FullName;
                    }
                }

                // A sampled resident with a "C" area whose sample areas include "CA056" adds a
                // message to cases2. The break keeps it to one message per resident.
                if (rm.SampleAreas.Where(i => i.CareAreaType.Equals("C")).Count() > 0)
                {
                    foreach (ResidentTriggeredSampleAreaModel rcam in rm.SampleAreas)
                    {
                        if (rcam.CareAreaId == "CA056")
                        {
                            bRemoveCA056 = true;
                            cases2 = cases2 + "Initiate the appropriate Care Area for " + rm.FullName + " and remove 'Other Concern' before finalizing the sample.\r\n\r\n";
                            break;
                        }
                    }
                }


                List<ResidentTriggeredSampleAreaModel> sas = new List<ResidentTriggeredSampleAreaModel>(rm.SampleAreas);
                // Special areas count as covered only by a type "C" sample area with at least one
                // response not removed for "NI". Dialysis and Hospice match by exact description,
                // and ventilator by substring "Ventilator".
                if (sas.Exists(i => i.Description == "Dialysis" && i.CareAreaType == "C" && i.SampleResps.Where(j => j.RemovedReasonCd != "NI").Count() > 0))
                {
                    bDialysisFound = true;
                }
                if (sas.Exists(i => i.Description == "Hospice" && i.CareAreaType == "C" && i.SampleResps.Where(j => j.RemovedReasonCd != "NI").Count() > 0))
                {
                    bHospiceFound = true;
                }
                if (sas.Exists(i => i.Description.IndexOf("Ventilator") >= 0 && i.CareAreaType == "C" && i.SampleResps.Where(j => j.RemovedReasonCd != "NI").Count() > 0))
                {
                    bVentFound = true;
                }
                List<ResidentInterviewReasonModel> reasons = new List<ResidentInterviewReasonModel>(rm.ResidentInterviewReasons);
                if (rm.DischargeSwitch != 1 && (reasons.Exists(it => it.ReasonInterviewedCode == "05") || (reasons.Exists(it => it.ReasonInterviewedCode == "03") && rm.OffsiteSwitch != 1)))
                {
                    insMissingCACount++;
                }
            }
            // Same Numerator rule as RefreshCareAreaList: a "C" area with residents but no sampled
            // resident holding an active response is listed in missingCA.
            List<SampleAreaResidentsModel> samplingCareArea = ServiceLocator.Current.GetInstance<IResidentService>().GetCareAreaSampleCandidatesForEvent(App.EventId, false);
            string missingCA = "";
            foreach (SampleAreaResidentsModel cm in samplingCareArea)
            {
                if (cm.ShortDescription != "No Care Area" && cm.CareAreaType == "C" &&
                    cm.ResidentModels.Count > 0 &&
                    cm.ResidentModels.ToList().FindAll(i => i.InvestigateSwitch == 1 && i.SampleAreas.Where(s => s.CareAreaId.Equals(cm.CareAreaId) && s.SampleResps.Where(r => r.RemovedReasonCd == null).Count() > 0).Count() > 0).Count == 0
                    )
                {
                    if (missingCA.Length > 0)
                        missingCA = missingCA + ", ";
                    missingCA = missingCA + cm.ShortDescription;
                }
            }
            if (!bDialysisFound && bDialysisNeeded)
            {
                falseString = falseString + "Sample should include at least one Dialysis resident.\r\n\r\n";
            }
            if (!bHospiceFound && bHospiceNeeded)
            {
                falseString = falseString + "Sample should include at least one Hospice resident.\r\n\r\n";
            }
            if (!bVentFound && bVentNeeded)
            {
                falseString = falseString + "Sample should include at least one Ventilator / Tracheostomy resident.\r\n\r\n";
            }

            // Version 7.0 always requires TBP residents when tbpNeeded is 0. Other versions warn
            // only when newTBPFIs is above 0. Example: newTBPFIs 1 and newFIs 0 asks for one
            // resident. newTBPFIs 3 and newFIs 1 asks for two. newTBPFIs 1 and newFIs 1 adds
            // nothing.
            if (App.SurveyVersionNumber == 7.0)
            {
                if (tbpNeeded == 0)
                {
                    falseString = falseString + "Initiate three additional residents for TBP (residents not reviewed during the initial pool but were listed on the CMS-802 matrix) on the infection control task screen.\r\n\r\n";
                }
            }
            else
            {
                if (tbpNeeded == 0 && newTBPFIs > 0)
                {
                    if (newTBPFIs == 1 && newFIs == 0)
                    {
                        falseString = falseString + "There were no FIs marked for TBP. Initiate at least one resident on the infection control task that had TBP marked as No Issue.\r\n\r\n";
                    }
                    else if (newTBPFIs >= 2 && newFIs < 2)
                    {
                        falseString = falseString + "There were no FIs marked for TBP. Initiate at least two residents (COVID-19 and non-COVID-19) on the infection control task that had TBP marked as No Issue.\r\n\r\n";
                    }
                }
            }

            // Both properties re-query their services. Example: 20 sampled against a target of 25
            // adds "Sample size should be at least 25 residents.".
            if (CurrentSampleSize < TargetSampleSize)
            {
                falseString = falseString + "Current sample size has not met the required size.  Sample size should be at least " + TargetSampleSize + " residents.\r\n\r\n";
            }
            if (missingCA.Length > 0)
            {
                falseString = falseString + "The following Care Areas have residents marked Further Investigate, have no one in the sample: " + missingCA + ".\r\n\r\n";
            }
            // Checked after the warnings are built but before they are shown, so a resident
            // without care areas blocks finalization and the other warnings are never displayed.
            if (!bInsGood)
            {
                MessageBox.Show("Not all residents in the sample have Care Areas defined. Please select Care Areas for the following residents before finalizing the sample: " + cases + ".\r\n\r\n", "Error");
                return false;
            }
            // Complaint-sample validation text from the offsite service is appended to the
            // warnings.
            falseString = falseString + ServiceLocator.Current.GetInstance<IOffsiteService>().ValidateComplaintSample();
            if (falseString.Length > 0)
            {
                // The "CA056" messages join the override dialog only when there are other
                // warnings. Otherwise the confirmation branch below shows them.
                if (bRemoveCA056)
                {
                    falseString = falseString + cases2;
                }
                falseString = "Please review the warnings below.  If you would like to save anyway, enter a rationale for overriding the warnings and click Save.  Finalizing the sample is a permanent action that cannot be reversed or redone.\r\n\r\n" + falseString;
                // Reset before the dialog so only a save in this dialog, through
                // WarningWithRationaleSaveandClose, can return true.
                _rationaleSaved = false;
                _rationalText = "";
                WarningWithRationale warnWithRationale = new WarningWithRationale();
                WarningWithRationaleViewModel vm = new WarningWithRationaleViewModel(navigationService);
                vm.Done += () => WarningWithRationaleSaveandClose(warnWithRationale);
                vm.WarningText = falseString;
                vm.Title = "Warning";
                warnWithRationale.DataContext = vm;
                warnWithRationale.Owner = System.Windows.Application.Current.MainWindow;
                warnWithRationale.ShowDialog();
                if (_rationaleSaved)
                {
                    _ngsSurvey.SampleOverrideReason = _rationalText;
                    ServiceLocator.Current.GetInstance<INgsSurveyService>().SaveNgsSurvey(_ngsSurvey);
                    return true;
                }
                else
                    return false;
            }
            else
            {
                // No warnings: the user still confirms with Yes/No, and the "CA056" list is
                // prefixed when present. Only Yes returns true.
                if (bRemoveCA056)
                {
                    falseString = "The following residents have 'Other Concern' as further investigate.  There are no tags or pathways associated with this Care Area.  Please initiate the appropriate Care Areas or tags for these residents during the investigation: " + cases2 + ".\r\n\r\n";
                    if (MessageBox.Show(falseString + "Finalizing the sample is a permanent action that cannot be reversed or redone.  Do you wish to continue?", "Warning", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                    {
                        return true;
                    }
                }
                else if (MessageBox.Show(falseString + "Finalizing the sample is a permanent action that cannot be reversed or redone.  Do you wish to continue?", "Warning", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the rationale from the dialog's view model before closing it, then sets the flag
        /// ValidateFinalization checks after ShowDialog returns.
        /// </summary>
        public void WarningWithRationaleSaveandClose(WarningWithRationale warningWithRationale)
        {
            _rationalText = ((WarningWithRationaleViewModel)warningWithRationale.DataContext).OtherText;
            warningWithRationale.Close();
            _rationaleSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                System.Windows.MessageBox.Show("Rationale has been Saved and Sample is finalized.", "Information");
            }
        }

        /// <summary>
        /// Toggles one resident's sample membership from the grid. Removal is refused for complaint
        /// residents, confirmed for harm or IJ, and needs a reason for system-selected residents.
        /// Adding a resident with nothing that qualifies them first requires saving care areas. Any
        /// path that reaches the end saves the resident and refreshes the views.
        /// </summary>
        private void SampleSelectionChanged(object o)
        {
            UiServices.SetBusyState();
            ResidentModel resident = (ResidentModel)o;
            bool bAllowSave = false;
            if (resident.InvestigateSwitch == 1)
            {
                // Any sample response of type "CMP" or "IC" blocks removal. The early return
                // re-raises "Residents" so the grid's checkbox reverts, and nothing is saved.
                if (resident.SampleAreas.Where(i => i.SampleResps.Where(j => j.InterviewType.Equals("CMP") || j.InterviewType.Equals("IC")).Count() > 0).Count() > 0)
                {
                    MessageBox.Show("Residents with a Complaint may not be removed from the sample.");
                    RaisePropertyChanged("Residents");
                    return;
                }
                if (resident.IncludeInSample != null && resident.IncludeInSample != "")
                {
                    string message = "";
                    // IncludeInSample "01" is described as harm, and any other non-empty value as
                    // IJ. Answering No leaves the resident in the sample without saving.
                    if (resident.IncludeInSample == "01")
                    {
                        message = "harm";
                    }
                    else
                    {
                        message = "IJ";
                    }
                    if (MessageBox.Show("This resident has " + message + " marked.  Do you really want to remove them from the sample?", "Warning", MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        RaisePropertyChanged("Residents");
                        return;
                    }
                }
                resident.InvestigateSwitch = 0;
                // Residents selected by SetResidentDefaults need a removal reason. Cancelling the
                // dialog leaves _removalReasonSaved false, which puts the resident back in the
                // sample, and that state is saved below.
                if (resident.SampleSystemSelectedSwitch == 1)
                {
                    _removalReasonSaved = false;
                    SelectRemovalReason selectRemovalReason = new SelectRemovalReason();
                    SelectRemovalReasonViewModel vm = new SelectRemovalReasonViewModel(navigationService);
                    vm.Done += () => SelectRemovalReasonSaveandClose(selectRemovalReason);
                    vm.AddCRR = false;
                    vm.Initial = false;
                    vm.Offsite = resident.OffsiteSwitch == 1;
                    vm.ResidentSurveyorRemoved = new ResidentSurveyorRemovedModel
                    {
                        NgsResidentId = resident.NgsResidentId,
                        StaffId = App.StaffId,
                        EventId = App.EventId
                    };
                    selectRemovalReason.DataContext = vm;
                    selectRemovalReason.Owner = System.Windows.Application.Current.MainWindow;
                    selectRemovalReason.ShowDialog();
                    if (!_removalReasonSaved)
                    {
                        resident.InvestigateSwitch = 1;
                    }
                }
                bAllowSave = true;
            }
            else
            {
                bAllowSave = true;
                int complaintCount = ServiceLocator.Current.GetInstance<IInvestigateService>().GetCountOfInvestigationComplaintsForEventAndResident(App.EventId, resident.NgsResidentId);
                // A resident with no "C" or "F" sample area, not in the unnecessary-medications
                // selection and with no investigation complaints, is added only if the care-area
                // dialog is saved. Otherwise InvestigateSwitch stays 0, and the save below keeps
                // it so.
                if (resident.SampleAreas.Where(i => i.CareAreaType.Equals("C") || i.CareAreaType.Equals("F")).Count() <= 0 &&   // Did they have regular or facility care areas?
                    resident.UnnecMedSelectionSwitch != "1" &&
                    complaintCount <= 0                                                                                     // Did they have a Complaint
                    )
                {
                    UpdateCareArea(o);
                    if (_careAreasSaved)
                    {
                        resident.InvestigateSwitch = 1;
                    }
                }
                else
                {
                    resident.InvestigateSwitch = 1;
                }
            }
            // Saves on every path that reaches here, including when a dialog was cancelled and the
            // switch ended unchanged.
            ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(resident, false);
            RaisePropertyChanged("CurrentSampleSize");
            if (bAllowSave)
            {
                RaisePropertyChanged("Residents");
                RefreshCareAreaList();
                RaisePropertyChanged("CareAreasForPullout");
            }
        }

        /// <summary>
        /// Done callback for the removal-reason dialog. The flag it sets tells
        /// SampleSelectionChanged not to put the resident back.
        /// </summary>
        public void SelectRemovalReasonSaveandClose(SelectRemovalReason selectRemovalReason)
        {
            selectRemovalReason.Close();
            _removalReasonSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                System.Windows.MessageBox.Show("Resident has been deselected and rationale has been saved.", "Information");
            }
        }

        /// <summary>
        /// Copies the answer and reason from the dialog's view model before closing it.
        /// ShowCARemove reads them once ShowDialog returns.
        /// </summary>
        public void SelectCARemovalReasonSaveandClose(SelectCARemovalReason selectRemovalReason)
        {
            _caAnswer = ((SelectCARemovalReasonViewModel)selectRemovalReason.DataContext).Answer;
            _caRemovalReason = ((SelectCARemovalReasonViewModel)selectRemovalReason.DataContext).Reason;
            selectRemovalReason.Close();
            _caRemovalReasonSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                System.Windows.MessageBox.Show("Resident Care Area has been deselected and rationale has been saved.", "Information");
            }
        }

        /// <summary>
        /// Handles a surveyor pick in a row's ComboBox. SelectedItem is the newly chosen surveyor,
        /// and SelectionBoxItem is treated as the surveyor the row showed before. The row's
        /// ResidentModel comes from the ComboBox's DataContext. Both items are staffList entries,
        /// and keys that are only whitespace become "".
        /// </summary>
        private void SurveyorValidate(object o)
        {
            string staffName = "";
            string staffKey = "";
            if (((System.Windows.Controls.ComboBox)o).SelectedItem != null)
            {
                staffKey = ((KeyValuePair<string, string>)((System.Windows.Controls.ComboBox)o).SelectedItem).Key;
                staffName = ((KeyValuePair<string, string>)((System.Windows.Controls.ComboBox)o).SelectedItem).Value;
                if (staffKey.Trim() == "")
                {
                    staffKey = "";
                }
            }
            string staffName2 = "";
            string staffKey2 = "";
            if (((System.Windows.Controls.ComboBox)o).SelectedItem != null && ((System.Windows.Controls.ComboBox)o).SelectionBoxItem.ToString() != "")
            {
                staffKey2 = ((KeyValuePair<string, string>)((System.Windows.Controls.ComboBox)o).SelectionBoxItem).Key;
                staffName2 = ((KeyValuePair<string, string>)((System.Windows.Controls.ComboBox)o).SelectionBoxItem).Value;
                if (staffKey2.Trim() == "")
                {
                    staffKey2 = "";
                }
            }
            ResidentModel rm = (ResidentModel)((System.Windows.Controls.ComboBox)o).DataContext;
            // The new key is assigned before any check, so the model holds the new surveyor while
            // the confirmation is shown.
            rm.AssignedSurveyor = staffKey;
            if (staffKey2 != staffKey)
            {
                // Replacing one real surveyor with another asks for confirmation. No restores the
                // previous key, and either answer saves.
                if (staffKey2.Trim() != "" && staffKey.Trim() != "" && staffKey2 != staffKey)
                {
                    if (MessageBox.Show(rm.FullName + " is already assigned to surveyor: " + staffName2 + ".  Do you wish to reassign the to: " + staffName + "?", "Confirm Reassignment", MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        rm.AssignedSurveyor = staffKey2;
                    }
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rm, false);
                }
                else
                {
                    // Assigning or clearing when one side is blank saves without asking. Choosing
                    // the surveyor already shown saves nothing.
                    if (staffKey2 != staffKey)
                    {
                        ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rm, false);
                    }
                }
            }
        }

        /// <summary>
        /// Sets system default sample membership for every initial-pool resident ("Y") when
        /// sampling starts. A qualifying resident gets InvestigateSwitch and
        /// SampleSystemSelectedSwitch 1. A non-qualifying or discharged resident already in the
        /// sample loses both. Only residents whose values were assigned are saved.
        /// </summary>
        private void SetResidentDefaults()
        {
            List<ResidentModel> residents = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);
            residents = residents.FindAll(resident => resident.InitialPoolStatus != null && resident.InitialPoolStatus.Equals("Y"));
            foreach (ResidentModel resident in residents)
            {
                bool bSave = false;
                List<ResidentTriggeredCareAreaModel> tcas = new List<ResidentTriggeredCareAreaModel>(resident.CareAreas);
                int complaintCount = ServiceLocator.Current.GetInstance<IInvestigateService>().GetCountOfInvestigationComplaintsForEventAndResident(App.EventId, resident.NgsResidentId);
                if (!App.IsROComparativeSurvey)
                {
                    if (resident.DischargeSwitch != 1)
                    {
                        // Not RO comparative: a resident qualifies when offsite with a care area
                        // outside the listed excluded ids, or with IncludeInSample set, or with
                        // any "CMP" interview response, or with investigation complaints, or with
                        // an "abuse" care area plus any care area outside the excluded ids.
                        if (
                            (resident.CareAreas.Where(i =>
                                                        !i.CareAreaId.Equals("CA007") && !i.CareAreaId.Equals("CA008") && !i.CareAreaId.Equals("CA010") && !i.CareAreaId.Equals("CA013") &&
                                                        !i.CareAreaId.Equals("CA043") && !i.CareAreaId.Equals("CA066") && !i.CareAreaId.Equals("CA067")
                                ).Count() > 0 && resident.OffsiteSwitch == 1)
                            || (resident.IncludeInSample != null && resident.IncludeInSample != "")
                            || resident.CareAreas.Where(i =>
                                                        i.InterviewResps.Where(j => j.InterviewType.Equals("CMP")).Count() > 0
                                ).Count() > 0
                            || complaintCount > 0
                            || (resident.CareAreas.Where(i =>
                                                        !i.CareAreaId.Equals("CA007") && !i.CareAreaId.Equals("CA008") && !i.CareAreaId.Equals("CA010") && !i.CareAreaId.Equals("CA013") &&
                                                        !i.CareAreaId.Equals("CA043") && !i.CareAreaId.Equals("CA066") && !i.CareAreaId.Equals("CA067")
                                ).Count() > 0
                            &&
                            tcas.Exists(it => it.Description.ToLower() == "abuse")))
                        {
                            resident.InvestigateSwitch = 1;
                            resident.SampleSystemSelectedSwitch = 1;
                            bSave = true;
                        }
                        else if (resident.InvestigateSwitch == 1)
                        {
                            resident.InvestigateSwitch = 0;
                            resident.SampleSystemSelectedSwitch = 0;
                            bSave = true;
                        }
                    }
                    else if (resident.InvestigateSwitch == 1)
                    {
                        resident.InvestigateSwitch = 0;
                        resident.SampleSystemSelectedSwitch = 0;
                        bSave = true;
                    }
                }
                else
                {
                    if (resident.DischargeSwitch != 1)
                    {
                        // RO comparative: && binds tighter than ||, so each && group below is one
                        // alternative. A resident qualifies with IncludeInSample set, or "abuse"
                        // plus a non-excluded area, or SaInvestigateSwitch 1 with an "sa"/"comp -
                        // sa" label, or "SA Missed" with a non-excluded area and a response
                        // present during the SA survey ("1"), or a "missed fi"/"comp - missed fi"
                        // label.
                        if (
                            (resident.IncludeInSample != null && resident.IncludeInSample != "")
                            || tcas.Where(i =>
                                                            !i.CareAreaId.Equals("CA007") && !i.CareAreaId.Equals("CA008") && !i.CareAreaId.Equals("CA010") && !i.CareAreaId.Equals("CA013") &&
                                                            !i.CareAreaId.Equals("CA043") && !i.CareAreaId.Equals("CA066") && !i.CareAreaId.Equals("CA067")
                                ).Count() > 0 && tcas.Exists(it => it.Description.ToLower() == "abuse")
                            || resident.SaInvestigateSwitch == 1 && tcas.Exists(it => it.Label != null && (it.Label.ToLower() == "sa" || it.Label.ToLower() == "comp - sa"))
                            || resident.SaMissed == "SA Missed" && tcas.Where(i =>
                                                            !i.CareAreaId.Equals("CA007") && !i.CareAreaId.Equals("CA008") && !i.CareAreaId.Equals("CA010") && !i.CareAreaId.Equals("CA013") &&
                                                            !i.CareAreaId.Equals("CA043") && !i.CareAreaId.Equals("CA066") && !i.CareAreaId.Equals("CA067")
                                ).Count() > 0 && resident.SampleAreas.Where(s => s.SampleResps.Where(r => r.PresentDuringSASurvey.Equals("1")).Count() > 0).Count() > 0
                            || tcas.Exists(it => it.Label != null && (it.Label.ToLower() == "missed fi" || it.Label.ToLower() == "comp - missed fi"))
                            )
                        {
                            resident.InvestigateSwitch = 1;
                            resident.SampleSystemSelectedSwitch = 1;
                            bSave = true;
                        }
                        else if (resident.InvestigateSwitch == 1)
                        {
                            resident.InvestigateSwitch = 0;
                            resident.SampleSystemSelectedSwitch = 0;
                            bSave = true;
                        }
                    }
                    else if (resident.InvestigateSwitch == 1)
                    {
                        resident.InvestigateSwitch = 0;
                        resident.SampleSystemSelectedSwitch = 0;
                        bSave = true;
                    }
                }
                if (bSave)
                {
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(resident, false);
                }
            }
        }

        /// <summary>
        /// Adds a new resident owned by the current staff member, outside the sample, with a
        /// default interview reason "02". When the add dialog reports Done, the care-area dialog
        /// opens next. The resident joins the sample and is saved only if care areas were saved.
        /// </summary>
        private void ShowAddResident(object o)
        {
            AddUpdateResident addUpdateResident = new AddUpdateResident();
            AddUpdateResidentViewModel vm = new AddUpdateResidentViewModel(navigationService);
            ResidentModel rM = new ResidentModel();
            rM.AssignedSurveyor = App.StaffId;
            rM.EventId = App.EventId;
            rM.InvestigateSwitch = 0;
            vm.Done += () =>
            {
                addUpdateResident.Close();
                _careAreasSaved = false;
                rM = ((AddUpdateResidentViewModel)addUpdateResident.DataContext).Resident;
                // UpdateCareArea reloads the resident from the service by NgsResidentId, so this
                // step depends on the add dialog having given the resident that id.
                UpdateCareArea(rM);
                if (_careAreasSaved)
                {
                    rM.InvestigateSwitch = 1;
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rM, false);
                }
                if (App.IsAccessibilityEnabled)
                {
                    System.Windows.MessageBox.Show("Resident has been saved.", "Information");
                }
            };
            ObservableCollection<ResidentInterviewReasonModel> res = new ObservableCollection<ResidentInterviewReasonModel>();
            res.Add(new ResidentInterviewReasonModel
            {
                EventId = App.EventId,
                ReasonInterviewedCode = "02",
                NgsResidentId = rM.NgsResidentId
            });
            rM.ResidentInterviewReasons = res;
            vm.Resident = rM;
            addUpdateResident.DataContext = vm;
            addUpdateResident.Owner = System.Windows.Application.Current.MainWindow;
            addUpdateResident.ShowDialog();
            if (bUseCareAreaResidents)
                RaisePropertyChanged("CareAreaResidents");
            else
                RaisePropertyChanged("Residents");
        }

        /// <summary>
        /// Opens the edit dialog only when the parameter is exactly a ResidentModel. A subclass or
        /// null shows a warning instead. The resident object itself is handed to the dialog, not a
        /// reloaded copy.
        /// </summary>
        private void ShowUpdateResident(object o)
        {
            bool bAllowOpen = true;
            AddUpdateResident addUpdateResident = new AddUpdateResident();
            AddUpdateResidentViewModel vm = new AddUpdateResidentViewModel(navigationService);
            vm.Done += () =>
            {
                addUpdateResident.Close();
                if (App.IsAccessibilityEnabled)
                {
                    System.Windows.MessageBox.Show("Resident has been saved.", "Information");
                }
            };

            if (o != null && o.GetType() == typeof(ResidentModel))
            {
                vm.Resident = (ResidentModel)o;
            }
            else
            {
                bAllowOpen = false;
            }
            if (bAllowOpen)
            {
                addUpdateResident.DataContext = vm;
                addUpdateResident.Owner = System.Windows.Application.Current.MainWindow;
                addUpdateResident.ShowDialog();
                RaisePropertyChanged("Residents");
                RaisePropertyChanged("HasWarnings");
            }
            else
            {
                MessageBox.Show("You must have a resident selected in the grid to update a resident.", "Warning");
            }
        }

        /// <summary>
        /// Opens the complaint window modally for the given resident id. Callers resume once it
        /// closes.
        /// </summary>
        protected void ShowComplaintDetails(string ngsResId)
        {
            ComplaintDetails ComplaintWindow = new ComplaintDetails();
            ComplaintDetailsViewModel vm = new ComplaintDetailsViewModel(navigationService);
            vm.NGSResidentId = ngsResId;
            ComplaintWindow.DataContext = vm;
            ComplaintWindow.Owner = System.Windows.Application.Current.MainWindow;
            ComplaintWindow.ShowDialog();
        }

        /// <summary>
        /// Leader-only and only while the status is "S": sets the status back to null and takes
        /// every resident of the event out of the sample, clearing both switches. This undoes
        /// SetResidentDefaults as well as manual selections, so starting again reapplies the
        /// defaults.
        /// </summary>
        private void ResetSampleStart()
        {
            if (App.IsLeader && _ngsSurvey.SampleStatus == "S")
            {
                _ngsSurvey.SampleStatus = null;
                ServiceLocator.Current.GetInstance<INgsSurveyService>().SaveNgsSurvey(_ngsSurvey);
                List<ResidentModel> residents = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);
                foreach (ResidentModel resident in residents)
                {
                    bool bSave = false;
                    if (resident.InvestigateSwitch == 1)
                    {
                        resident.InvestigateSwitch = 0;
                        resident.SampleSystemSelectedSwitch = 0;
                        bSave = true;
                    }
                    if (bSave)
                    {
                        ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(resident, false);
                    }
                }
                RaisePropertyChanged("ButtonText");
                RaisePropertyChanged("IsEnabled");
                RaisePropertyChanged("ButtonVisibility");
                RaisePropertyChanged("FinalizedVisibility");
                if (bUseCareAreaResidents)
                    RaisePropertyChanged("CareAreaResidents");
                else
                    RaisePropertyChanged("Residents");
                RaisePropertyChanged("CurrentSampleSize");
            }
        }
        #endregion
    }
}
