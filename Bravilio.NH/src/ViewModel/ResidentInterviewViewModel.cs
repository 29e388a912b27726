/*
 * Drives a page where a resident's care areas are worked through in one of three modes: interview
 * and observation, observation only, or record review. Navigation supplies the mode and resident.
 * The resident is then reloaded, the mode may be narrowed, and RefreshCareAreaList fetches that
 * mode's care area responses, a read-only flag and any custom care areas. Commands save through
 * services taken from the ServiceLocator, then refresh the list and raise change notices for the
 * properties derived from it. Several actions open modal windows and act once they close, and
 * display preferences are kept as personnel settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Bravilio.Common.Controls;
using Bravilio.NH.Helpers;
using Bravilio.NH.InterviewServiceReference;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// Exposes the care area list in two ways: CareAreas gives a fresh copy on every read, while
    /// CareAreasForPullout gives the live list or a sorted copy.
    /// </summary>
    public class ResidentInterviewViewModel : ViewModelBase
    {
        #region Members

        /// <summary>
        /// Used by the exit command to go back, and handed to each dialog view model this class
        /// creates.
        /// </summary>
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// RefreshCareAreaList fetches for this value, so the mode must be settled before the list
        /// is rebuilt.
        /// </summary>
        private InterviewMode _currentMode;
        /// <summary>
        /// Replaced by whatever the resident service returns after each save or reload, so a
        /// reference held across a save may point to the earlier object.
        /// </summary>
        private ResidentModel _currentResident;
        /// <summary>
        /// Rebuilt as a new collection on each RefreshCareAreaList call.
        /// </summary>
        private ObservableCollection<CareAreaResponseModel> _careAreas;
        private bool _collapseCareAreas;
        private bool _alphabetizeCareAreas;
        /// <summary>
        /// Cleared before the Identified Concern rationale dialog opens and set by its Done
        /// handler; read after the modal dialog closes to tell a save from any other way of
        /// closing.
        /// </summary>
        private bool _identifiedConcernRatonaleSaved;
        /// <summary>
        /// Filled as an out parameter by GetCareAreaResponses on each refresh; it drives
        /// IsPageEnabled and the " - Read Only" title suffix.
        /// </summary>
        protected bool _isReadOnly;
        /// <summary>
        /// Survey record for App.EventId, loaded again on each navigation to the page.
        /// </summary>
        public NgsSurveyModel _NGSSurvey;

        private ICommand _interviewModeCommand;
        private ICommand _observationModeCommand;
        private ICommand _reviewModeCommand;
        private ICommand _exitCommand;
        private ICommand _changeStatusCommand;
        private ICommand _changeRepresentativeInterviewCommand;
        private ICommand _saveCurrentResidentCommand;
        private ICommand _saveCareAreaCommand;
        private ICommand _saveCareAreaProbeCommand;
        private ICommand _collapseCareAreasCommand;
        private ICommand _weightCalculatorCommand;
        private ICommand _showComplaintDetailsCommand;
        private ICommand _showPBJDetailsCommand;
        private ICommand _addResidentToInitialPoolCommand;
        /// <summary>
        /// Starts true, so probe text is shown until OnNavigateTo reads the setting.
        /// </summary>
        private bool _showProbeText = true;

        /// <summary>
        /// Maps each interview reason's description to its code plus the suffix built in the
        /// constructor.
        /// </summary>
        private Dictionary<string, object> allInterviewReasons = new Dictionary<string, object>();

        /// <summary>
        /// Maps each custom care area's short description to its id; after SetCustomCareAreasFlags
        /// runs, answered areas carry the suffix "~0~0~1".
        /// </summary>
        protected Dictionary<string, object> _customCareAreasAll = new Dictionary<string, object>();
        /// <summary>
        /// Same shape as the full map, but seeded only with areas already chosen for the resident;
        /// CloseCustomCareAreas compares it with each area's chosen flag.
        /// </summary>
        protected Dictionary<string, object> _customCareAreasSelected = new Dictionary<string, object>();
        /// <summary>
        /// Looks up each custom care area by its bare id, which is why values from the full map are
        /// split at '~' before use.
        /// </summary>
        protected Dictionary<string, CustomCareArea> _customCareAreasDict = new Dictionary<string, CustomCareArea>();

        #endregion

        #region Constructors

        /// <summary>
        /// Commands are built first; the reason map is then filled from the lookup values for
        /// NGS_RSDNT_INTRVW_RSN.
        /// </summary>
        public ResidentInterviewViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
            InitializeCommands();
            allInterviewReasons = new Dictionary<string, object>();
            foreach (var lv in ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT_INTRVW_RSN", "RSN_INTRVW_CD", null))
            {
                // Each code gets its own suffix: "06" becomes "06~0~1", "01" becomes "01~1", and
                // any other code, say "03", becomes "03~0~0". The middle branch is reached only
                // for "06" and the last only for "01". A description that appears twice makes Add
                // throw.
                if (lv.Value != "01" && lv.Value != "06")
                {
                    allInterviewReasons.Add(lv.ValDesc, lv.Value + "~0~0");
                }
                else if (lv.Value != "01")
                {
                    allInterviewReasons.Add(lv.ValDesc, lv.Value + "~0~1");
                }
                else if (lv.Value == "01")
                {
                    allInterviewReasons.Add(lv.ValDesc, lv.Value + "~1");
                }
            }

        }

        /// <summary>
        /// Returns the map built in the constructor; nothing rebuilds it later.
        /// </summary>
        public Dictionary<string, object> AllInterviewReasons {
            get { return allInterviewReasons; }
        }

        #endregion

        #region Navigation
        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            //Set the current mode
            base.OnNavigateTo(parameters);
            // The casts require the "Mode" and "Resident" entries to hold an InterviewMode and a
            // ResidentModel.
            _currentMode = (InterviewMode)parameters["Mode"];
            _currentResident = (ResidentModel)parameters["Resident"];
            // Probe text stays shown unless the setting is exactly "0", while collapsing and
            // sorting turn on only for exactly "1". Any other value, null included, shows probe
            // text and leaves the other two off.
            _showProbeText = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsInterviewProbeTextShown") != "0";
            _collapseCareAreas = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsCollapseCareAreas") == "1";
            _alphabetizeCareAreas = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsAlphabetizeCareAreas") == "1";
            // Loaded once per navigation and exposed through NGSSurvey.
            _NGSSurvey = ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurvey(App.EventId);

            //Refresh the current resident record
            string Message = "";
            // The passed resident supplies only its id; the record is fetched again and the
            // fetched one replaces it.
            _currentResident = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(_currentResident.NgsResidentId, out Message);

            // A null or empty message means nothing to report. Otherwise the message is shown in a
            // non-modal window and the page carries on with the returned resident.
            if (Message != "" && Message != null)
            {
                // If there are any messages, alert the user
                ScrollableMessage sm = new ScrollableMessage() { OtherText = Message, Title ="Error" };
                sm.Show();
            }

            // Interview mode is narrowed to observation when the status is set, is not "01", and
            // no representative interview is switched on. The field is written directly, so no
            // change notice is raised here.
            if (_currentMode == InterviewMode.INTERVIEW_AND_OBSERVATION && _currentResident.InterviewStatus != null && _currentResident.InterviewStatus != "01" && !_currentResident.RepresentativeInterviewSwitch) 
            {
                 this._currentMode = InterviewMode.OBSERVATION;
            }

            // Must run after the mode is settled, because the list and read-only flag are fetched
            // for _currentMode.
            RefreshCareAreaList();
        }

        /// <summary>
        /// Writes back the same two keys that OnNavigateTo reads, carrying any mode change and the
        /// latest resident.
        /// </summary>
        public override void OnNavigateAway(ViewModelParameters parameters)
        {
            //Pass the current mode
            base.OnNavigateAway(parameters);
            parameters["Mode"] = _currentMode;
            parameters["Resident"] = _currentResident;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Rebuilds the care area list for the current resident and mode, then the three custom
        /// care area maps. Each call replaces all of these with new objects, so callers raise the
        /// related change notices afterwards.
        /// </summary>
        public void RefreshCareAreaList()
        {
            // The old collection is emptied before being dropped, so a view still bound to it
            // through CareAreasForPullout sees it cleared.
            _careAreas?.Clear();
            _careAreas = null;

            // One service call fills the list, _isReadOnly and the custom care area array
            // together.
            _careAreas = new ObservableCollection<CareAreaResponseModel>(ServiceLocator.Current.GetInstance<IInterviewService>().GetCareAreaResponses(_currentResident, _currentMode, out _isReadOnly, out CustomCareArea[] customCareAreas));
            if (_careAreas == null)
            {
                _careAreas = new ObservableCollection<CareAreaResponseModel>();
            }

            // Each loaded item recomputes its expanded state.
            _careAreas.ToList().ForEach(item => item.CalculateIsExpanded());

            // When custom care areas are returned, all three maps are rebuilt from the array; a
            // repeated short description or id makes Add throw.
            if (customCareAreas != null)
            {

                this._customCareAreasAll = new Dictionary<string, object>(customCareAreas.Count());
                this._customCareAreasSelected = new Dictionary<string, object>();
                this._customCareAreasDict = new Dictionary<string, CustomCareArea>(customCareAreas.Count());

                foreach (var cca in customCareAreas)
                {
                    this._customCareAreasAll.Add(cca.shortDescription, cca.careAreaId);
                    this._customCareAreasDict.Add(cca.careAreaId, cca);
                    // Only areas flagged by chosenCareAreaId seed the selected map.
                    if (cca.chosenCareAreaId)
                    {
                        this._customCareAreasSelected.Add(cca.shortDescription, cca.careAreaId);
                    }
                }

                // Must run after _careAreas is set, because it marks answered areas by looking
                // them up there.
                this.SetCustomCareAreasFlags();

                // Skips the fallback below, which leaves all three maps empty when the service
                // returns no array.
                return;
            }

            this._customCareAreasAll = new Dictionary<string, object>();
            this._customCareAreasSelected = new Dictionary<string, object>();
            this._customCareAreasDict = new Dictionary<string, CustomCareArea>();
        }

        /// <summary>
        /// Rewrites the values of the full custom map so that answered areas are marked. Each value
        /// is split at '~' first, so repeated calls give the same result instead of stacking
        /// suffixes. Example: value "17" whose care area is loaded and answered becomes "17~0~0~1";
        /// if it is unanswered or not loaded, it stays or reverts to "17".
        /// </summary>
        protected void SetCustomCareAreasFlags()
        {
            // Indexes the loaded care areas by id; two items with the same id make Add throw.
            Dictionary<string, CareAreaResponseModel> cafeDict = new Dictionary<string, CareAreaResponseModel>(this._careAreas.Count);

            foreach (var item in this._careAreas)
            {
                cafeDict.Add(item.CareAreaId, item);
            }

            Dictionary<string, object> newCustomCareAreasAll = new Dictionary<string, object>(this._customCareAreasAll.Count);
            foreach (var item in this._customCareAreasAll)
            {
                // Recovers the bare id from a value that may already carry a suffix from an
                // earlier call.
                var curId = (item.Value as string).Split('~')[0];
                var postficString = string.Empty;

                if (cafeDict.ContainsKey(curId) && cafeDict[curId].IsAnswered)
                {
                    postficString = "~0~0~1";
                }

                newCustomCareAreasAll.Add(item.Key, curId + postficString);
            }

            // The map is replaced rather than edited, so callers raise CustomCareAreasAll for a
            // bound view to see the change.
            this._customCareAreasAll = newCustomCareAreasAll;
        }
        #endregion

        #region Commands

        /// <summary>
        /// Called from the constructor before any navigation. The handlers read state that
        /// OnNavigateTo loads, so they rely on it having run.
        /// </summary>
        protected void InitializeCommands()
        {
            // The three mode commands go through the Mode setter, which ignores an unchanged value
            // and otherwise refreshes the list and raises every derived notice.
            _interviewModeCommand = new ViewCommand(o =>
            {
                this.Mode = InterviewMode.INTERVIEW_AND_OBSERVATION;
            });

            _observationModeCommand = new ViewCommand(o =>
            {
                Mode = InterviewMode.OBSERVATION;
            });

            _reviewModeCommand = new ViewCommand(o =>
            {
                Mode = InterviewMode.RECORD_REVIEW;
            });

            _exitCommand = new ViewCommand(o => navigationService.GoBack());

            // Saves the resident each time the status changes, turning off hit testing on the page
            // while it runs and turning it back on at the end.
            _changeStatusCommand = new ViewCommand(o =>
            {
                // Allow the busy icon to appear
                UiServices.SetBusyState();

                // We now save every time the interview status is changed
                PageHitTest = false;

                bool deleteData = false;

                //Is status changing to Eligible?
                if (CurrentResident.OriginalInterviewStatus == "01" && CurrentResident.InterviewStatus == "02") 
                {
                    // Moving from the stored status "01" to "02" can discard resident interview
                    // data. Any care area with an answered "RI" probe triggers a question, and
                    // only a Yes sends deleteData as true. With no answered data, or on No, the
                    // data is kept.
                    bool needsConfirmation = false;

                    //Check RI probe. If it has data, we need to ask to confirm
                    foreach (var careArea in CareAreas)
                    {
                        var foundProbe = careArea.GetProbe("RI");
                        if (foundProbe != null && foundProbe.IsAnswered)
                        {
                            needsConfirmation = true;
                        }
                    }

                    if (needsConfirmation &&
                        MessageBox.Show("You have entered data in the Resident Interview section. Do you want to delete that data?", "Confirm Delete",
                            MessageBoxButton.YesNo, MessageBoxImage.Warning, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        deleteData = true;
                    }
                }
                else if (string.IsNullOrEmpty(CurrentResident.OriginalInterviewStatus) || CurrentResident.OriginalInterviewStatus == "02")
                {
                    // Status changed away from Eligible
                    if (CurrentResident.InterviewStatus != "02")
                    {
                        CurrentResident.RepresentativeInterviewSwitch = false;
                    }
                }

                // Save the current resident
                CurrentResident = ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(CurrentResident, deleteData);

                // A status other than "01" without a representative interview forces observation
                // mode, and the Mode setter then does the refresh and notices. When that condition
                // fails, or the mode is already observation, the list and notices are refreshed
                // here instead.
                if (CurrentResident.InterviewStatus != "01" && !CurrentResident.RepresentativeInterviewSwitch && Mode != InterviewMode.OBSERVATION)
                {
                    Mode = InterviewMode.OBSERVATION;
                }
                else
                {
                    RefreshCareAreaList();

                    RaisePropertyChanged("ViewTitle");
                    RaisePropertyChanged("IsPageEnabled");
                    RaisePropertyChanged("CareAreas");
                    RaisePropertyChanged("CareAreasForPullout");
                    RaisePropertyChanged("HasComplaint");
                    RaisePropertyChanged("CustomCareAreasAll");
                    RaisePropertyChanged("CustomCareAreasSelected");
                }

                PageHitTest = true;
            });

            // Saves the new switch value first, then picks the mode from it: on gives interview
            // and observation, off gives observation. If the mode already matches, the setter does
            // nothing and the list is not refreshed.
            _changeRepresentativeInterviewCommand = new ViewCommand(o =>
            {
                CurrentResident = ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(CurrentResident, false);

                if (CurrentResident.RepresentativeInterviewSwitch)
                {
                    Mode = InterviewMode.INTERVIEW_AND_OBSERVATION;
                }
                else
                {
                    Mode = InterviewMode.OBSERVATION;
                }
            });

            // The combo box itself is the command parameter, and ReasonsValidate casts it.
            this.ReasonsValidateCommand = new ViewCommand(o =>
            {
                this.ReasonsValidate(o);
            });

            this.CloseCustomCareAreasCommand = new ViewCommand(o =>
            {
                this.CloseCustomCareAreas(o);
            });

            _saveCurrentResidentCommand = new ViewCommand(o =>
            {
                // Save the current resident
                CurrentResident = ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(CurrentResident, false);
            });

            // The parameter must be a CareAreaResponseModel; nothing is refreshed after this save.
            _saveCareAreaCommand = new ViewCommand(o =>
            {
                ServiceLocator.Current.GetInstance<IInterviewService>().SaveCareArea((CareAreaResponseModel)o);
            });

            // Saves one probe, then updates only the care areas that the service reports in
            // interviewDictionary instead of reloading the whole list.
            _saveCareAreaProbeCommand = new ViewCommand(o =>
            {
                //Get the current probe object
                var probeResponse = (CareAreaProbeResponseModel)o;

                // Save the care area probe
                var interviewDictionary = new Dictionary<string, InterviewData>();
                // The dictionary starts empty and is read afterwards, keyed by care area id, for
                // each area's new SOAP object.
                var saved = ServiceLocator.Current.GetInstance<IInterviewService>().SaveCareAreaProbe(probeResponse, interviewDictionary);

                // Update the soap for all affected care areas
                foreach (var careArea in this._careAreas)
                {
                    // Each affected area gets its new data and recomputes its expanded state;
                    // areas not in the dictionary stay as they were.
                    if (interviewDictionary.Keys.Contains(careArea.CareAreaId))
                    {
                        careArea.SOAPObject = interviewDictionary[careArea.CareAreaId];
                        careArea.CalculateIsExpanded();
                    }
                }

                // When the probe belongs to a custom care area, that area's answered mark may have
                // changed, so the full map is rebuilt and announced.
                if (this._customCareAreasDict.ContainsKey(probeResponse.CareAreaID))
                {
                    this.SetCustomCareAreasFlags();
                    RaisePropertyChanged("CustomCareAreasAll");
                }

                // A true result from the save reloads the resident by id; any load message is
                // shown without stopping the handler.
                if (saved)
                {
                    // We need to recalculate the ICs score
                    string Message = "";
                    CurrentResident = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(CurrentResident.NgsResidentId, out Message);
                    if (Message != "" && Message != null)
                    {
                        // If there are any messages, alert the user
                        ScrollableMessage sm = new ScrollableMessage() { OtherText = Message, Title = "Error" };
                        sm.Show();
                    }

                }

                // The probe can demand a full reload, which rebuilds the list and custom maps
                // after the partial update above.
                if (probeResponse.ForceClientInterviewRefresh)
                {
                    this.RefreshCareAreaList();
                    RaisePropertyChanged("CareAreas");
                    RaisePropertyChanged("CareAreasForPullout");
                    RaisePropertyChanged("HasComplaint");
                    RaisePropertyChanged("CustomCareAreasAll");
                    RaisePropertyChanged("CustomCareAreasSelected");
                }
            });

            _collapseCareAreasCommand = new ViewCommand(o =>
            {
                // Mark the UI for collapsed mode
                IsCollapseCareAreas = true;

                // Flag all the individual care areas to collapse
                _careAreas.ToList().ForEach(item => item.CalculateIsExpanded());
            });

            //Weight Calculator
            _weightCalculatorCommand = new ViewCommand(o =>
            {
                // The window is modal. When it closes, the text and details are copied back to the
                // resident however the window was closed, and nothing is saved here.
                var weightCalcWindow = new WeightCalculator();
                weightCalcWindow.Owner = Application.Current.MainWindow;
                weightCalcWindow.WeightCalcDetails = CurrentResident.WeightCalcDetails;

                weightCalcWindow.ShowDialog();
                CurrentResident.WeightCalcText = weightCalcWindow.WeightCalcString;
                CurrentResident.WeightCalcDetails = weightCalcWindow.WeightCalcDetails;
            });

            // Show complaint details
            this._showComplaintDetailsCommand = new ViewCommand(o =>
            {
                this.ShowComplaintDetails();
            });

            // Show PBJ details
            this._showPBJDetailsCommand = new ViewCommand(o =>
            {
                this.ShowPBJDetails();
            });

            this.ScreenResidentCommand = new ViewCommand(o =>
            {
                this.ShowScreenResident(o);
            });

            _addResidentToInitialPoolCommand = new ViewCommand(o =>
            {
                // Only a resident with no assigned surveyor, or one assigned to App.StaffId, may
                // be added; anyone else gets a message and nothing changes.
                if (!string.IsNullOrEmpty(CurrentResident.AssignedSurveyor) &&
                    !CurrentResident.AssignedSurveyor.Equals(App.StaffId))
                {
                    MessageBox.Show("You can not add this resident to the Initial Sample Pool because you are not " +
                                    "their assigned surveyor.");
                    return;
                }

                // Answering No leaves the resident unchanged.
                if (
                    MessageBox.Show(
                        "Pressing this button allows a representative interview to be conducted after the sample pool has been finalized. The user will be assigned to the Initial Pool and their interview status will be changed to indicated a representative interview. Do you wish to proceed?",
                        "Confirm Status Change", MessageBoxButton.YesNo, MessageBoxImage.Question,
                        MessageBoxResult.No) == MessageBoxResult.No)
                {
                    return;
                }

                // All three fields are set before a single save. The mode change comes after it,
                // so the list is fetched for the saved resident.
                CurrentResident.InterviewStatus = "02"; // Set interview status to 'Eligible - Rep Int' 
                CurrentResident.RepresentativeInterviewSwitch = true;
                CurrentResident.InitialPoolStatus = "Y"; // Set Initial Pool status to 'Y'
                CurrentResident = ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(CurrentResident, false);
                Mode = InterviewMode.INTERVIEW_AND_OBSERVATION;                
            });

            return;
        }

        public ICommand InterviewModeCommand
        {
            get { return _interviewModeCommand; }
        }

        public ICommand ObservationModeCommand
        {
            get { return _observationModeCommand; }
        }

        public ICommand ReviewModeCommand
        {
            get { return _reviewModeCommand; }
        }

        public ICommand ExitCommand
        {
            get { return _exitCommand; }
        }

        public ICommand ChangeStatusCommand
        {
            get { return _changeStatusCommand; }
        }

        public ICommand ChangeRepresentativeInterviewCommand
        {
            get { return _changeRepresentativeInterviewCommand; }
        }

        public ICommand SaveCurrentResidentCommand
        {
            get { return _saveCurrentResidentCommand; }
        }

        public ICommand SaveCareAreaCommand
        {
            get { return _saveCareAreaCommand; }
        }

        public ICommand SaveCareAreaProbeCommand
        {
            get { return _saveCareAreaProbeCommand; }
        }

        public ICommand CollapseCareAreasCommand
        {
            get { return _collapseCareAreasCommand; }
        }

        public ICommand WeightCalculatorCommand
        {
            get { return _weightCalculatorCommand; }
        }

        /// <summary>
        /// Set once in InitializeCommands; the public setter lets other code replace it.
        /// </summary>
        public ICommand ReasonsValidateCommand
        {
            get; set;
        }

        public ICommand CloseCustomCareAreasCommand
        {
            get; set;
        }

        public ICommand ShowComplaintDetailsCommand
        {
            get { return this._showComplaintDetailsCommand; }
        }

        public ICommand ShowPBJDetailsCommand
        {
            get { return this._showPBJDetailsCommand; }
        }

        public ICommand ScreenResidentCommand
        {
            get; set;
        }

        public ICommand AddResidentToInitialPoolCommand
        {
            get { return this._addResidentToInitialPoolCommand; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns a new copy on each read, so a view rebinding after a "CareAreas" notice gets a
        /// fresh collection, and changes to that copy do not reach _careAreas. In design mode it
        /// fetches from the service in interview and observation mode instead.
        /// </summary>
        public ObservableCollection<CareAreaResponseModel> CareAreas
        {
            get
            {
                if (IsInDesignModeStatic)
                {
                    return new ObservableCollection<CareAreaResponseModel>(ServiceLocator.Current.GetInstance<IInterviewService>().GetCareAreaResponses(CurrentResident, InterviewMode.INTERVIEW_AND_OBSERVATION, out bool _IsReadOnly));
                }

                return new ObservableCollection<CareAreaResponseModel>(_careAreas);
            }
        }

        /// <summary>
        /// Unlike CareAreas, this returns the live list, or a copy sorted by short description when
        /// sorting is on.
        /// </summary>
        public ObservableCollection<CareAreaResponseModel> CareAreasForPullout
        {
            get
            {
                if (IsInDesignModeStatic)
                {
                    return new ObservableCollection<CareAreaResponseModel>(ServiceLocator.Current.GetInstance<IInterviewService>().GetCareAreaResponses(CurrentResident, InterviewMode.INTERVIEW_AND_OBSERVATION, out bool _IsReadOnly));
                }

                if (_alphabetizeCareAreas)
                {
                    return new ObservableCollection<CareAreaResponseModel>(_careAreas.OrderBy(c => c.ShortDescription));
                }

                return _careAreas;
            }
        }

        /// <summary>
        /// Setting a new mode refreshes the list before raising notices, so every property read in
        /// response sees the new mode's data. An equal value returns at once, without a refresh.
        /// </summary>
        public InterviewMode Mode
        {
            get { return _currentMode; }
            set
            {
                if (_currentMode == value)
                {
                    return;
                }

                UiServices.SetBusyState();

                _currentMode = value;
                RaisePropertyChanged("Mode");
                RefreshCareAreaList();
                RaisePropertyChanged("ViewTitle");
                RaisePropertyChanged("IsComplete");
                RaisePropertyChanged("IsPageEnabled");
                RaisePropertyChanged("CareAreas");
                RaisePropertyChanged("CareAreasForPullout");
                RaisePropertyChanged("HasComplaint");
                RaisePropertyChanged("CustomCareAreasAll");
                RaisePropertyChanged("CustomCareAreasSelected");
            }
        }

        /// <summary>
        /// In design mode the getter loads resident "1" from the service on each read; at run time
        /// it returns the field. The setter compares references and also raises IsComplete, which
        /// reads this resident.
        /// </summary>
        public ResidentModel CurrentResident
        {
            get
            {
                if (IsInDesignModeStatic)
                {
                    string Message = "";
                    var resident = ServiceLocator.Current.GetInstance<IResidentService>().GetResident("1", out Message);

                    if (Message != "" && Message != null)
                    {
                        // If there are any messages, alert the user
                        ScrollableMessage sm = new ScrollableMessage() { OtherText = Message, Title = "Error" };
                        sm.Show();
                    }

                    return resident;
                }

                return _currentResident;
            }

            set
            {
                if (_currentResident != value)
                {
                    _currentResident = value;
                    RaisePropertyChanged("CurrentResident");
                    RaisePropertyChanged("IsComplete");
                }
            }
        }

        /// <summary>
        /// Each mode has its own completion switch on the resident, and any positive value counts
        /// as complete; a mode outside the three reads false.
        /// </summary>
        public bool IsComplete
        {
            get
            {
                if (Mode == InterviewMode.INTERVIEW_AND_OBSERVATION)
                {
                    return CurrentResident.InterviewCompleteSwitch > 0;
                }

                if (Mode == InterviewMode.OBSERVATION)
                {
                    return CurrentResident.ObservationsCompleteSwitch > 0;
                }

                if (Mode == InterviewMode.RECORD_REVIEW)
                {
                    return CurrentResident.RecordreviewCompleteSwitch > 0;
                }

                return false;
            }

            // Writes 1 or 0 to the switch for the current mode only; the change stays on the
            // resident and is raised, not saved. For a mode outside the three nothing is written,
            // but the notice still goes out.
            set
            {
                if (Mode == InterviewMode.INTERVIEW_AND_OBSERVATION)
                {
                    CurrentResident.InterviewCompleteSwitch = value ? 1 : 0;
                }
                else if (Mode == InterviewMode.OBSERVATION)
                {
                    CurrentResident.ObservationsCompleteSwitch = value ? 1 : 0;
                }
                else if (Mode == InterviewMode.RECORD_REVIEW)
                {
                    CurrentResident.RecordreviewCompleteSwitch = value ? 1 : 0;
                }

                RaisePropertyChanged("IsComplete");
            }
        }

        /// <summary>
        /// Iterates CareAreas, so each call copies the list first; it returns true at the first
        /// complaint found.
        /// </summary>
        public bool HasComplaint
        {
            get
            {
                foreach (CareAreaResponseModel cam in this.CareAreas)
                {
                    if (cam.IsComplaint)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Reads the cached offsite survey for the event on each access; no survey gives false, and
        /// only "Y" gives true.
        /// </summary>
        public bool IsPBJ
        {
            get
            {
                var offsiteSurvey = ServiceLocator.Current.GetInstance<IOffsiteService>().GetSurveyCached(App.EventId);
                if (offsiteSurvey == null)
                {
                    return false;
                }
                return (offsiteSurvey.StaffConcernsSwitch == "Y");
            }
        }

        /// <summary>
        /// A change is raised and saved at once as "1" or "0", matching how OnNavigateTo reads the
        /// setting.
        /// </summary>
        public bool IsProbeTextShown
        {
            get { return _showProbeText; }

            set
            {
                if (_showProbeText != value)
                {
                    _showProbeText = value;
                    RaisePropertyChanged("IsProbeTextShown");

                    // Save this as a setting
                    ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("IsInterviewProbeTextShown", _showProbeText ? "1" : "0");
                }
            }
        }

        /// <summary>
        /// A change is saved as a setting, and every care area then recomputes its expanded state.
        /// </summary>
        public bool IsCollapseCareAreas
        {
            get { return _collapseCareAreas; }

            set
            {
                if (_collapseCareAreas != value)
                {
                    _collapseCareAreas = value;
                    RaisePropertyChanged("IsCollapseCareAreas");

                    // Save this as a setting
                    ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("IsCollapseCareAreas", _collapseCareAreas ? "1" : "0");

                    _careAreas.ToList().ForEach(item => item.CalculateIsExpanded());
                }
            }
        }

        /// <summary>
        /// Also raises CareAreasForPullout, because that getter sorts on this flag.
        /// </summary>
        public bool IsAlphabetizeCareAreas
        {
            get { return _alphabetizeCareAreas; }

            set
            {
                if (_alphabetizeCareAreas != value)
                {
                    _alphabetizeCareAreas = value;
                    RaisePropertyChanged("IsAlphabetizeCareAreas");
                    RaisePropertyChanged("CareAreasForPullout");

                    // Save this as a setting
                    ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("IsAlphabetizeCareAreas", _alphabetizeCareAreas ? "1" : "0");
                }
            }
        }

        /// <summary>
        /// Follows _isReadOnly, which changes only when the list is refreshed, so callers raise
        /// this after a refresh.
        /// </summary>
        public bool IsPageEnabled
        {
            get
            {
                return !this._isReadOnly;
            }
        }

        /// <summary>
        /// The status command turns this off while it saves; a notice is raised only on a real
        /// change.
        /// </summary>
        public bool PageHitTest
        {
            get { return _m_pageHitTest;  }
            set
            {
                if (_m_pageHitTest != value)
                {
                    _m_pageHitTest = value;
                    this.RaisePropertyChanged("PageHitTest");
                }
            }
        }

        private bool _m_pageHitTest = true;

        /// <summary>
        /// Builds the title from the mode and appends " - Read Only" when the last refresh reported
        /// read-only. For example, observation mode while read-only gives "Observations - Read
        /// Only"; a mode outside the three gives either " - Read Only" or an empty string.
        /// </summary>
        public string ViewTitle
        {
            get
            {
                string title = "";
                if (Mode == InterviewMode.INTERVIEW_AND_OBSERVATION)
                {
                    title = "Interview and Observations";
                }
                else if (Mode == InterviewMode.OBSERVATION)
                {
                    title = "Observations";
                }
                else if (Mode == InterviewMode.RECORD_REVIEW)
                {
                    title = "Record Review";
                }

                if (this._isReadOnly)
                {
                    title = title + " - Read Only";
                }

                return title;
            }
        }

        /// <summary>
        /// Asks the lookup service again on every read.
        /// </summary>
        public ObservableCollection<LookupValueModel> InterviewStatusOptions
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT", "INTRVW_STUS_CD", null).Values;
            }
        }

        public ObservableCollection<LookupValueModel> IncludeInSampleOptions
        {
            get
            {
                // Same as the status options, but the lookup variant used here includes a blank
                // entry.
                return ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedTypeWithBlank("NGS_RSDNT", "SMPL_INCLD_CD", null).Values;
            }
        }

        public NgsSurveyModel NGSSurvey
        {
            get
            {
                return this._NGSSurvey;
            }
        }

        /// <summary>
        /// Syncs the resident's interview reasons with the selection in the combo box passed in,
        /// then saves and refreshes. The parameter must be a MultiSelectComboBox, or the cast
        /// throws.
        /// </summary>
        protected void ReasonsValidate(object o)
        {
            MultiSelectComboBox styleObject = (MultiSelectComboBox)o;
            Dictionary<string, object> srS = styleObject.SelectedItems;

            // With no reasons yet, one record is built for each selected entry, using the entry's
            // value as the code.
            if (CurrentResident.ResidentInterviewReasons == null || CurrentResident.ResidentInterviewReasons.Count == 0)
            {
                ObservableCollection<ResidentInterviewReasonModel> srs = new ObservableCollection<ResidentInterviewReasonModel>();
                foreach (var srSItem in srS)
                {
                    srs.Add(
                            new ResidentInterviewReasonModel()
                            {
                                EventId = App.EventId,
                                ReasonInterviewedCode = srSItem.Value.ToString(),
                                NgsResidentId = CurrentResident.NgsResidentId
                            }
                    );
                }

                CurrentResident.ResidentInterviewReasons = srs;
            }
            else
            {
                // Otherwise, codes no longer selected are gathered first and removed afterwards,
                // because removing from the collection while enumerating it would throw; code "01"
                // is never removed this way. Example: stored {"01","03"} with selection {"04"}
                // removes "03", keeps "01" and adds "04".
                List<string> temp = new List<string>();

                foreach (var item in CurrentResident.ResidentInterviewReasons)
                {
                    if (!srS.ContainsValue(item.ReasonInterviewedCode) && item.ReasonInterviewedCode != "01")
                    {
                        temp.Add(item.ReasonInterviewedCode);
                    }
                }

                foreach (string tempitems in temp)
                {
                    // The copy allows Find; only the first reason with that code is removed.
                    List<ResidentInterviewReasonModel> listSRRM = new List<ResidentInterviewReasonModel>(CurrentResident.ResidentInterviewReasons);
                    ResidentInterviewReasonModel tempResident = listSRRM.Find(it => it.ReasonInterviewedCode == tempitems);
                    CurrentResident.ResidentInterviewReasons.Remove(tempResident);
                }

                // Adds each selected code that is not already held, so existing records and any
                // text on them are kept.
                foreach (KeyValuePair<string, object> item in srS)
                {
                    List<ResidentInterviewReasonModel> listSRRM = new List<ResidentInterviewReasonModel>(CurrentResident.ResidentInterviewReasons);
                    if (listSRRM.Exists(it => it.ReasonInterviewedCode == item.Value.ToString()) == false)
                    {

                        // no rsn it, we need to add this one
                        CurrentResident.ResidentInterviewReasons.Add(
                                new ResidentInterviewReasonModel()
                                {
                                    EventId = App.EventId,
                                    ReasonInterviewedCode = item.Value.ToString(),
                                    NgsResidentId = CurrentResident.NgsResidentId
                                }
                        );
                    }
                }
            }

            // When the combo text shows Identified Concern and the "06" reason has no rationale
            // text, the rationale dialog opens modally. If it closes without its Done action, the
            // "06" reason is dropped before the save.
            if (styleObject.Text.IndexOf("Identified Concern") >= 0)
            {
                List<ResidentInterviewReasonModel> listSRRM = new List<ResidentInterviewReasonModel>(CurrentResident.ResidentInterviewReasons);
                if (listSRRM.Exists(it => it.ReasonInterviewedCode == "06" && (it.ReasonOtherText == null || it.ReasonOtherText.Length == 0)) == true)
                {
                    _identifiedConcernRatonaleSaved = false;
                    ResidentInterviewReasonModel srrM = listSRRM.Find(it => it.ReasonInterviewedCode == "06");
                    this.ShowSelectICRationale(srrM);
                    if (!_identifiedConcernRatonaleSaved)
                    {
                        CurrentResident.ResidentInterviewReasons.Remove(srrM);
                    }
                }
            }

            // Save the current resident
            CurrentResident = ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(CurrentResident, false);
            // The saved resident has replaced the current one, and the list and custom maps are
            // then rebuilt and announced.
            this.RefreshCareAreaList();
            RaisePropertyChanged("CareAreas");
            RaisePropertyChanged("CareAreasForPullout");
            RaisePropertyChanged("CustomCareAreasAll");
            RaisePropertyChanged("CustomCareAreasSelected");
        }

        /// <summary>
        /// The window's Done action closes it through SelectICRationaleSaveandClose, the only place
        /// that sets the saved flag; closing the window any other way leaves the flag false.
        /// </summary>
        protected void ShowSelectICRationale(ResidentInterviewReasonModel srrM)
        {
            SelectICRationale w = new SelectICRationale();
            SelectICRationaleViewModel vm = new SelectICRationaleViewModel(navigationService);
            vm.Done += () =>
            {
                SelectICRationaleSaveandClose(w);
            };

            vm.ResidentInterviewReason = srrM;
            w.DataContext = vm;
            w.Owner = Application.Current.MainWindow;
            w.ShowDialog();

        }

        /// <summary>
        /// Opens a modal window bound to a view model that holds the current resident's id.
        /// </summary>
        protected void ShowComplaintDetails()
        {
            ComplaintDetails w = new ComplaintDetails();

            ComplaintDetailsViewModel model = new ComplaintDetailsViewModel(navigationService);
            model.NGSResidentId = this._currentResident.NgsResidentId;

            w.DataContext = model;
            w.Owner = Application.Current.MainWindow;
            w.ShowDialog();
        }

        /// <summary>
        /// Opens a modal window without passing it any data.
        /// </summary>
        protected void ShowPBJDetails()
        {
            var pbj = new PBJDetails();
            pbj.Owner = Application.Current.MainWindow;
            pbj.ShowDialog();
        }

        /// <summary>
        /// Closes the dialog first, then records the save; with accessibility on, a message
        /// confirms it.
        /// </summary>
        protected void SelectICRationaleSaveandClose(SelectICRationale selectICRationale)
        {
            selectICRationale.Close();

            this._identifiedConcernRatonaleSaved = true;

            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Identified Concern has been saved.", "Information");
            }

        }

        /// <summary>
        /// Opens the screening window on the current resident. However the window closes, the list
        /// is rebuilt afterwards and the resident, read-only and title notices are raised as well.
        /// </summary>
        private void ShowScreenResident(object o)
        {
            ScreenResident screenResidentForm = new ScreenResident();

            ScreenResidentViewModel model = new ScreenResidentViewModel(navigationService);

            model.Resident = CurrentResident;

            model.Done += () =>
            {
                screenResidentForm.Close();

                if (App.IsAccessibilityEnabled)
                {
                    MessageBox.Show("Resident has been saved.", "Information");
                }
            };

            screenResidentForm.DataContext = model;
            screenResidentForm.Owner = Application.Current.MainWindow;
            screenResidentForm.ShowDialog();

            this.RefreshCareAreaList();
            RaisePropertyChanged("CareAreas");
            RaisePropertyChanged("CareAreasForPullout");
            RaisePropertyChanged("CurrentResident");
            RaisePropertyChanged("IsPageEnabled");
            RaisePropertyChanged("ViewTitle");
            RaisePropertyChanged("CustomCareAreasAll");
            RaisePropertyChanged("CustomCareAreasSelected");
        }
        #endregion

        #region CustomCareAreas
        /// <summary>
        /// The setter compares references, so assigning a different dictionary raises a notice, but
        /// editing the same dictionary does not.
        /// </summary>
        public Dictionary<string, object> CustomCareAreasAll
        {
            get
            {
                return this._customCareAreasAll;
            }
            set
            {
                if (this._customCareAreasAll != value)
                {
                    this._customCareAreasAll = value;
                    RaisePropertyChanged("CustomCareAreasAll");
                }
            }
        }

        /// <summary>
        /// Follows the same reference rule as CustomCareAreasAll.
        /// </summary>
        public Dictionary<string, object> CustomCareAreasSelected
        {
            get
            {
                return this._customCareAreasSelected;
            }
            set
            {
                if (this._customCareAreasSelected != value)
                {
                    this._customCareAreasSelected = value;
                    RaisePropertyChanged("CustomCareAreasSelected");
                }
            }
        }

        /// <summary>
        /// Compares each custom care area's chosen flag with the current selection through the
        /// interview service: selected areas not yet chosen are added, and chosen areas no longer
        /// selected are removed.
        /// </summary>
        protected void CloseCustomCareAreas(object o)
        {
            bool hasChanged = false;
            bool isToSaveResident = false;

            foreach (object cacValue in this.CustomCareAreasAll.Values)
            {
                // The value may carry the answered suffix, so the bare id is split off before the
                // lookup; an id missing from the dictionary throws.
                var cacId = (cacValue as string).Split('~')[0];
                CustomCareArea cca = this._customCareAreasDict[cacId];
                // Selection is matched by short description, which is the key of the selected map.
                if (!cca.chosenCareAreaId && this.CustomCareAreasSelected.Keys.Contains(cca.shortDescription))
                {
                    // Any difference triggers a refresh even when the service returns false; only
                    // true results lead to the resident reload below.
                    hasChanged = true;
                    if (ServiceLocator.Current.GetInstance<IInterviewService>().AddCustomCareArea(CurrentResident, cca))
                    {
                        isToSaveResident = true;
                    }
                }
                else if (cca.chosenCareAreaId && !this.CustomCareAreasSelected.Keys.Contains(cca.shortDescription))
                {
                    hasChanged = true;
                    if (ServiceLocator.Current.GetInstance<IInterviewService>().RemoveCustomCareArea(CurrentResident, cca))
                    {
                        isToSaveResident = true;
                    }
                }
            }

            if (hasChanged)
            {
                this.RefreshCareAreaList();
                RaisePropertyChanged("CareAreas");
                RaisePropertyChanged("CareAreasForPullout");
                RaisePropertyChanged("CustomCareAreasAll");
                RaisePropertyChanged("CustomCareAreasSelected");
            }

            // Reloads the resident by id once the service has returned true for at least one add
            // or remove; any load message is shown without stopping.
            if (isToSaveResident)
            {
                // We need to recalculate the ICs score
                string Message = "";
                CurrentResident = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(CurrentResident.NgsResidentId, out Message);

                if (Message != "" && Message != null)
                {
                    // If there are any messages, alert the user
                    ScrollableMessage sm = new ScrollableMessage() { OtherText = Message, Title = "Error" };
                    sm.Show();
                }
            }
        }
        #endregion
    }
}
