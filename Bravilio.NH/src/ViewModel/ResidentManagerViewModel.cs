/*
 * Drives the resident list screen of a survey event: it loads residents from IResidentService,
 * narrows them by a chosen category or a search string, sorts them, builds a header line of
 * counts, and opens modal dialogs for adding, updating, screening, discharging and reassigning
 * residents. Filter, sort, search text and the last chosen row live in static fields, so they
 * survive across instances of the class, while OnNavigateTo runs _Init each time to rebuild the
 * commands and the staff, reason and pool-status lookups. The Residents getter reloads the whole
 * list from the service on every read, so raising "Residents" is how most actions refresh the
 * grid, and UpdateFooter is the lighter path that only recounts. Dialogs report back through Done
 * handlers that set fields such as _removalReasonSaved before ShowDialog returns, and the caller
 * reads those fields right afterwards.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using Bravilio.NH.Model;
using Bravilio.NH.Helpers;
using Bravilio.Common.Controls;
using Bravilio.NH.InterviewServiceReference;
using Bravilio.NH.TagsServiceReference;
using System.ComponentModel;

#endregion

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// This class contains properties that the main View can data bind to.
    /// <para>
    /// Use the <strong>mvvminpc</strong> snippet to add bindable properties to this ViewModel.
    /// </para>
    /// <para>
    /// You can also use Blend to data bind with the tool's support.
    /// </para>
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class ResidentManagerViewModel : ViewModelBase
    {
        /// <summary>
        /// Static re-entry guard for SurveyorChanged: while one call is running, a nested call
        /// returns at once. The finally block in SurveyorChanged sets it back to false.
        /// </summary>
        private static bool handlingSurveyorChanged = false;

        public readonly IFrameNavigationService navigationService;

        /// <summary>
        /// Static, so every instance shares these lists. _Init clears and refills them on each
        /// navigation, and the FilterValues and SortValues properties hand out copies.
        /// </summary>
        public static List<string> filterValues = new List<string>();
        public static List<string> sortValues = new List<string>();

        /// <summary>
        /// The filter, sort and search choices are static, so they persist when the screen is left
        /// and shown again. _Init gives each one a default only while it is still null, which
        /// happens just on first use.
        /// </summary>
        private static string _selectedObject = null;
        private static string _selectedSort = null;
        /// <summary>
        /// Set to "Personal" to order rows by the current staff member's own sort values. The
        /// Residents getter resets it to "" when no listed resident has such a value.
        /// </summary>
        public string _cardSort = "";
        private static string _searchText = null;

        private string _warnings = null;
        private int _selectedResident = -1;

        /// <summary>
        /// Position and id of the row last opened through the interview, observation or review
        /// commands. The filter, sort and search setters reset them to -1 and "", because a new
        /// list order makes the stored position meaningless.
        /// </summary>
        private static int _lastSelectedResidentIndex = -1;
        private static string _lastSelectedResidentId = "";
        
        /// <summary>
        /// Result flags written by the Done handlers of modal dialogs. A caller sets the flag to
        /// false, shows the dialog, and reads the flag after ShowDialog returns; closing the dialog
        /// without Done leaves it false.
        /// </summary>
        public bool _removalReasonSaved = false;
        public bool _identifiedConcernRatonaleSaved = false;
        public bool _reassignedReason = false;

        /// <summary>
        /// Null until the first navigation away. OnNavigateTo reads a null as "notes hidden".
        /// </summary>
        private static bool? _wasSrvyrNotesVisible = null;

        /// <summary>
        /// Counts filled by UpdateCounts and shown in the header text.
        /// </summary>
        public long _numComplaint = 0;
        public long _initialPoolSize = 0;
        public long _staffInitialPoolSize = 0;
        /// <summary>
        /// Set to false right after the Residents getter or UpdateFooter recounts, so the following
        /// GetWarnings call skips a second round of count queries and sets the flag back to true.
        /// </summary>
        public bool bUpdateCounts = true;

        /// <summary>
        /// Completion filter. Only "incomplete" and "complete" change the list; any other value,
        /// including the default "all", shows every resident.
        /// </summary>
        public string _completedFilter = null;

        private ObservableCollection<ResidentModel> _residents;

        /// <summary>
        /// Filled by AddInvestigationSaveandClose when the investigation dialog finishes: the flag,
        /// the chosen investigation entries and the chosen staff id that AddInvest then uses.
        /// </summary>
        private bool _addInvestigationSaved;
        private Dictionary<string, object> _selectedList = new Dictionary<string, object>();
        private string _selectedStaff = "";

        /// <summary>
        /// Maps initial pool status codes to display text, with "U" added before the lookup rows.
        /// </summary>
        private static Dictionary<string, string> ipStusList = null;

        public NgsSurveyModel _ngsSurvey;

        /// <summary>
        /// Maps staff id to the surveyor combo box text; built in _Init.
        /// </summary>
        private static Dictionary<string, string> staffList = null;
        /// <summary>
        /// Maps each interview reason description to its code plus a suffix built in _Init.
        /// </summary>
        private static Dictionary<string, object> allInterviewReasons = null;
        private LookupValuesList lookupValuesInterviewReasons;

        /// <summary>
        /// Static header text, so it persists across instances. Several methods write this field
        /// directly and raise "HeaderResidents" themselves instead of going through the property
        /// setter.
        /// </summary>
        static string _headerResidents = null;


        /// <summary>
        /// Initializes a new instance of the ResidentManagerViewModel class.
        /// </summary>
        public ResidentManagerViewModel(IFrameNavigationService navigationService)
        {
            // Kept so the commands and dialogs can navigate and can hand the same service on to
            // dialog view models.
            this.navigationService = navigationService;

            _completedFilter = "all";

        }

        /// <summary>
        /// Runs _Init before the surveyor notes state is restored, so lists and commands exist
        /// before the view binds to them again.
        /// </summary>
        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);

            _Init();

            // Brings the notes panel back to the state saved by OnNavigateAway; on the first visit
            // it is hidden.
            MainViewModel main = (MainViewModel)ViewModelLocator.GetViewModelByKey("MainView");

            //SIM 9320 04/21/20 - make sure the surveyor notes state persists when going back and forth
            main.SrvyrNotesVisible = _wasSrvyrNotesVisible.HasValue ? _wasSrvyrNotesVisible.Value : false;
        }

        /// <summary>
        /// Saves the notes panel state before leaving and shuts the notes window when it is open;
        /// OnNavigateTo restores the panel from the saved state.
        /// </summary>
        public override void OnNavigateAway(ViewModelParameters parameters)
        {
            //SIM 9320 04/21/20 - make sure the surveyor notes state persists when going back and forth
            MainViewModel main = (MainViewModel)ViewModelLocator.GetViewModelByKey("MainView");
            _wasSrvyrNotesVisible = main.SrvyrNotesVisible;                           

            MainWindow window = (MainWindow)System.Windows.Application.Current.MainWindow;
            // The field was assigned just above, so .Value cannot hit a null here.
            if (_wasSrvyrNotesVisible.Value == true)
            {
                window.ShutDownSurveyorNotes();
            }

            base.OnNavigateAway(parameters);

        }

        /// <summary>
        /// Builds the commands, the filter and sort choice lists and the lookup dictionaries from
        /// services, then gives the static filter, sort and search fields their defaults the first
        /// time. It runs on every OnNavigateTo, so each lookup is queried again on each navigation.
        /// </summary>
        private void _Init()
        {
            // The interview, observation and review commands differ only in the Mode value they
            // pass. Each one finds the clicked resident in the current list by resident id and
            // event id (FindIndex gives -1 when there is no match), remembers its position and id
            // statically, and opens the ResidentInterview page.
            this.ResidentInterviewCommand = new ViewCommand(o =>
            {
                if (o != null)
                {
                    ResidentModel rM = (ResidentModel)o;
                    List<ResidentModel> rSearchList = new List<ResidentModel>(_residents);
                    this._selectedResident = rSearchList.FindIndex(x => x.NgsResidentId.Equals(rM.NgsResidentId) && x.EventId.Equals(rM.EventId));

                    _lastSelectedResidentIndex = _selectedResident;
                    _lastSelectedResidentId = rM.NgsResidentId;

                    ViewModelParameters viewModelParameters = new ViewModelParameters(2);
                    viewModelParameters.Add("Resident", o);
                    viewModelParameters.Add("Mode", InterviewMode.INTERVIEW_AND_OBSERVATION);
                    this.navigationService.NavigateTo("ResidentInterview", viewModelParameters);
                }
            });


            this.ResidentObservationCommand = new ViewCommand(o =>
            {
                if (o != null)
                {
                    ResidentModel rM = (ResidentModel)o;
                    List<ResidentModel> rSearchList = new List<ResidentModel>(_residents);
                    this._selectedResident = rSearchList.FindIndex(x => x.NgsResidentId.Equals(rM.NgsResidentId) && x.EventId.Equals(rM.EventId));

                    _lastSelectedResidentIndex = _selectedResident;
                    _lastSelectedResidentId = rM.NgsResidentId;

                    ViewModelParameters viewModelParameters = new ViewModelParameters(2);
                    viewModelParameters.Add("Resident", o);
                    viewModelParameters.Add("Mode", InterviewMode.OBSERVATION);
                    this.navigationService.NavigateTo("ResidentInterview", viewModelParameters);
                }
            });

            this.ResidentReviewCommand = new ViewCommand(o =>
            {
                if (o != null)
                {
                    ResidentModel rM = (ResidentModel)o;
                    List<ResidentModel> rSearchList = new List<ResidentModel>(_residents);
                    this._selectedResident = rSearchList.FindIndex(x => x.NgsResidentId.Equals(rM.NgsResidentId) && x.EventId.Equals(rM.EventId));

                    _lastSelectedResidentIndex = _selectedResident;
                    _lastSelectedResidentId = rM.NgsResidentId;

                    ViewModelParameters viewModelParameters = new ViewModelParameters(2);
                    viewModelParameters.Add("Resident", o);
                    viewModelParameters.Add("Mode", InterviewMode.RECORD_REVIEW);
                    this.navigationService.NavigateTo("ResidentInterview", viewModelParameters);
                }
            }); 

            // Records the card layout as the current resident manager view before navigating, so
            // later code that reads App.CurrentResidentManagerView returns to the card view.
            this.ResidentCardViewCommand = new ViewCommand(o =>
            {
                App.CurrentResidentManagerView = "ResidentManagerCard";
                this.navigationService.NavigateTo(App.CurrentResidentManagerView, o);
            });

            this.AddResidentCommand = new ViewCommand(o =>
            {
                ShowAddUpdateResident(o,true);
            });
            
            this.UpdateResidentCommand = new ViewCommand(o =>
            {
                ShowAddUpdateResident(o,false);
            });

            this.ScreenResidentCommand = new ViewCommand(o =>
            {
                ShowScreenResident(o);
            });

            this.SurveyorChangedCommand = new ViewCommand(o =>
            {
                SurveyorChanged(o);
            });

            // Shows the warning text saved by the last HasWarnings read; it does not query for
            // warnings itself.
            this.CheckCountsCommand = new ViewCommand(o =>
            {
                CheckWarnings(App.StaffId);
            });

            this.ReasonsValidateCommand = new ViewCommand(o =>
            {
                ReasonsValidate(o);
            });

            this.DischargeSelectionCommand = new ViewCommand(o =>
            {
                DischargeSelectionChanged(o);
            });

            // The interview reason lookup feeds three places below: extra filter entries, extra
            // sort entries and the AllInterviewReasons dictionary. It is also used when sorting by
            // reason.
            lookupValuesInterviewReasons = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT_INTRVW_RSN", "RSN_INTRVW_CD", "02");

            // Filter order: three fixed entries, the initial pool entry only for comparative
            // surveys, then one entry per interview reason description.
            filterValues.Clear();
            filterValues.Add("All Residents");
            filterValues.Add("My Residents");
            filterValues.Add("All Current Sample Residents");

            //SIM 9320 - depending on survey, the following line should be conditional and exist or not
            if (App.IsROComparativeSurvey == true)
                filterValues.Add("SA Initial Pool Residents"); 

            foreach (LookupValueModel lv in lookupValuesInterviewReasons)
            {
                filterValues.Add(lv.ValDesc);
            }

            sortValues.Clear();
            sortValues.Add("Name");
            sortValues.Add("Room");
            sortValues.Add("Surveyor");

            foreach (LookupValueModel lv in lookupValuesInterviewReasons)
            {
                sortValues.Add(lv.ValDesc);
            }

            // Each team member is keyed by StaffId, so a repeated StaffId would make
            // Dictionary.Add throw. The " " entry gives unassigned residents a key to show and to
            // pick.
            List<NgsSrvyTeamModel> ngsSrvyTeamModels = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);
            staffList = new Dictionary<string, string>();
            staffList.Add(" ", " ");
            foreach (NgsSrvyTeamModel ngsSrvyTeamModel in ngsSrvyTeamModels)
            {
                string sShortName = "";
                // Short name: the text before the first comma, cut to 8 characters. For example
                // "Abcdefghij, K" with StaffId "S1" gives "Abcdefghij", then "Abcdefgh", and the
                // entry "Abcdefgh-S1". A comma at index 0 is not > 0, so the full name is kept.
                if (ngsSrvyTeamModel.SurveyorName.IndexOf(",") > 0)
                {
                    sShortName = ngsSrvyTeamModel.SurveyorName.Substring(0, ngsSrvyTeamModel.SurveyorName.IndexOf(","));
                }
                else
                {
                    sShortName = ngsSrvyTeamModel.SurveyorName;
                }
                if (sShortName.Length > 8)
                {
                    sShortName = sShortName.Substring(0, 8);
                }

                staffList.Add(ngsSrvyTeamModel.StaffId, sShortName + "-" + ngsSrvyTeamModel.StaffId);
                
            }

            // Survey header used by AreBothFinalized and by the reassignment prompt in
            // SurveyorChanged.
            _ngsSurvey = ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurveyThin(App.EventId);

            allInterviewReasons = new Dictionary<string, object>();
            // Value is the code plus a suffix: "01" gets "~1", "06" gets "~0~1", and any other
            // code gets "~0~0". The second branch is only reached for "01" or "06", so it handles
            // "06". The Residents getter strips everything from the first "~" to get the code
            // back, e.g. "06~0~1" gives "06".
            foreach (LookupValueModel lv in lookupValuesInterviewReasons)
            {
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

            // "U" is added before the lookup rows, so a lookup row with the value "U" would make
            // Add throw.
            ipStusList = new Dictionary<string, string>();
            ipStusList.Add("U", "Unknown");

            var list = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT", "INITL_POOL_STUS_CD", null);
            foreach (LookupValueModel lv in list)
            {
                ipStusList.Add(lv.Value, lv.ValDesc);
            }

            // Defaults apply only while the static fields are still null, so a choice made earlier
            // is kept when the screen is shown again.
            if (_selectedObject == null)
            {
                //SIM 10257 01/20/21 If we're in a Comparative Re-Survey for QA, set SA Initial Pool Residents as the default.
                if (App.IsROComparativeSurvey == true)
                    _selectedObject = "SA Initial Pool Residents";
                else
                    _selectedObject = "All Residents"; 
            }

            if (_selectedSort == null)
            {
                _selectedSort = "Name";
            }

            if (_searchText == null)
            {
                _searchText = "";
            }
        }

        /// <summary>
        /// Drops commands and empties the static lookup lists. The static filter, sort and search
        /// choices are left as they are, so they carry over to the next visit.
        /// </summary>
        public override void Cleanup()
        {
            base.Cleanup();

            this.ResidentInterviewCommand = null;
            this.ResidentObservationCommand = null;
            this.ResidentReviewCommand = null;
            this.ResidentCardViewCommand = null;
            this.AddResidentCommand = null;
            this.UpdateResidentCommand = null;
            this.ScreenResidentCommand = null;
            this.SurveyorChangedCommand = null;
            this.CheckCountsCommand = null;
            this.ReasonsValidateCommand = null;
            this.DischargeSelectionCommand = null;
            this.GridSelectionCommand = null;

            lookupValuesInterviewReasons = null;

            filterValues.Clear();
            sortValues.Clear();
            if (staffList != null)
            {
                staffList.Clear();
                staffList = null;
            }
            if (allInterviewReasons != null)
            {
                allInterviewReasons.Clear();
                allInterviewReasons = null;
            }
            if (_residents != null)
            {
                _residents.Clear();
                _residents = null;
            }
        }
        public Dictionary<string, string> StaffList
        {
            get { return staffList; }
        }
        public Dictionary<string, object> AllInterviewReasons
        {
            get { return allInterviewReasons; }
        }
        public Dictionary<string, string> IPStusList
        {
            get { return ipStusList; }
        }

        /// <summary>
        /// Each read returns a new collection copied from the static list, so changes to the
        /// returned collection do not reach filterValues.
        /// </summary>
        public ObservableCollection<string> FilterValues
        {
            get { return new ObservableCollection<string>(filterValues); }
        }

        public ObservableCollection<string> SortValues
        {
            get { return new ObservableCollection<string>(sortValues); }
        }
        public int SelectedResident
        {
            get
            {
                return _selectedResident;
            }
            set
            {
                _selectedResident = value;
                RaisePropertyChanged("SelectedResident");
            }
        }

        /// <summary>
        /// True only when both sample status fields of the loaded survey equal "F".
        /// </summary>
        public bool AreBothFinalized
        {
            get
            {
                return (_ngsSurvey.SampleStatus == "F" && _ngsSurvey.ClosedRecordSampleStatus == "F");
            }
        }

        //SIM 10257 - visibility of ComboBox to allow users to be able to see whether their re-survey assessments qualify. 
        public Visibility ROSurvey
        {
           
            // The initial pool combo box is shown only for comparative surveys.
            get
            {
                if (App.IsROComparativeSurvey == false)
                    return Visibility.Collapsed;
                else
                    return Visibility.Visible; 
            }
        }
        public string HeaderResidents
        {
            get
            {
                return _headerResidents;
            }
            // Also raises HasWarnings, whose getter recomputes warnings and can put "! " in front
            // of the header.
            set
            {
                _headerResidents = value;
                RaisePropertyChanged("HeaderResidents");
                RaisePropertyChanged("HasWarnings");
            }
        }

        public int getLastSelectedResidentIndex() { return _lastSelectedResidentIndex; }
        public string getLastSelectedResidentId() { return _lastSelectedResidentId; }

        /// <summary>
        /// Rebuilds the list on every read: it empties the old collection, refreshes the counts,
        /// loads residents from the service by search text or by the selected filter, applies the
        /// completion filter, writes the header, sorts, fills the surveyor display text and returns
        /// a new collection. Each RaisePropertyChanged("Residents") therefore causes a full reload
        /// from the service.
        /// </summary>
        public ObservableCollection<ResidentModel> Residents
        {
            get
            {
                List<ResidentModel> rList = null;

                if (this._residents != null)
                {
                    this._residents.Clear();
                    this._residents = null;
                }

                // Counts must be current before the header strings below are built; clearing the
                // flag then lets the next warnings check skip recounting.
                UpdateCounts();
                bUpdateCounts = false;

                // A search ignores the selected filter and the completion filter. It matches room,
                // last name or first name exactly, ignoring case and outer spaces, or a first and
                // last name pair split at the first space: "Ann Lee" matches FirstName "Ann" with
                // LastName "Lee".
                if (_searchText != "")
                {
                    string searchFirstName = "";
                    string searchlastName = "";
                    if (_searchText.Trim().IndexOf(" ") > 0)
                    {
                        searchFirstName = _searchText.Trim().Substring(0, _searchText.Trim().IndexOf(" ")); 
                        searchlastName = _searchText.Trim().Substring(_searchText.Trim().IndexOf(" ") + 1); 
                    }
                    rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId,false).FindAll(resident => 
                        (resident.RoomNumber?.ToUpper().Trim() == _searchText.ToUpper().Trim()) ||
                        (resident.LastName?.ToUpper().Trim() == _searchText.ToUpper().Trim()) ||
                        (resident.FirstName?.ToUpper().Trim() == _searchText.ToUpper().Trim()) ||
                        (resident.LastName?.ToUpper().Trim() == searchlastName.ToUpper().Trim() && resident.FirstName?.ToUpper().Trim() == searchFirstName.ToUpper().Trim())
                        );

                    // With a completion filter on, the header shows only the match count, e.g.
                    // "Showing 7"; otherwise it shows the resident count and the pool counts.
                    if (_completedFilter == "incomplete" || _completedFilter == "complete")
                    {
                        this.HeaderResidents = "Showing " + rList.Count.ToString(); 
                    }
                    else
                    {
                        this.HeaderResidents = rList.Count.ToString() + " Residents, ";
                        this.HeaderResidents = this.HeaderResidents + "Initial pool Residents: Current Surveyor-" + _staffInitialPoolSize.ToString() + ", All Surveyors-" + _initialPoolSize.ToString() + ", Complaint/FRI-" + _numComplaint.ToString();
                    }
                }
                else
                {
                    // Each filter value picks either a service query or the full event list
                    // narrowed by initial pool status ("Y", "N", "M" or null). A value with no
                    // branch here falls to the final else and lists every resident of the event.
                    if (_selectedObject == "My Residents")
                    {
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEventAndAssignedSurveyor(App.EventId, App.StaffId,false);
                    }
                    else if (_selectedObject == "Offsite Selected")
                    {
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEventAndInterviewReasons(App.EventId, "%01%",false);
                    }
                    else if (_selectedObject == "All Current Sample Residents")
                    {
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEventAndInvestigateSwitch(App.EventId, 1, false);
                        rList = rList.FindAll(resident => resident.InitialPoolStatus != null && resident.InitialPoolStatus.Equals("Y"));
                    }
                    else if (_selectedObject == "SA Initial Pool Residents") //# SIM 10257 
                    {
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);
                        rList = rList.FindAll(resident => resident.SAInitialPoolStatus != null && resident.SAInitialPoolStatus.Equals("Y")); 

                    }
                    else if (_selectedObject == "Non-Initial Pool Residents")
                    {
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);
                        rList = rList.FindAll(resident => resident.InitialPoolStatus != null && resident.InitialPoolStatus.Equals("N"));
                    }
                    else if (_selectedObject == "Possible Initial Pool Residents")
                    {
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);
                        rList = rList.FindAll(resident => resident.InitialPoolStatus != null && resident.InitialPoolStatus.Equals("M"));
                    }
                    else if (_selectedObject == "Residents not Screened")
                    {
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);
                        rList = rList.FindAll(resident => resident.InitialPoolStatus == null);
                    }
                    else if (_selectedObject == "New Admissions" || _selectedObject == "FRI" || _selectedObject == "Vulnerable" || _selectedObject == "Complaint" || _selectedObject == "Identified Concern")
                    {
                        // Turns the reason description into its code by cutting the stored value
                        // at the first "~", then matches it anywhere in the reasons through a
                        // "%code%" pattern.
                        string val = allInterviewReasons[_selectedObject].ToString();
                        val = val.Substring(0, val.IndexOf("~"));
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEventAndInterviewReasons(App.EventId, "%" + val + "%",false);
                    }
                    else
                    {
                        rList = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId,false);
                    }

                    // Holds the count before the completion filter so the header can show "Showing
                    // X of Y".
                    _headerResidents = rList.Count.ToString();

                    // "incomplete" keeps residents with any of the three completion switches at 0;
                    // "complete" keeps only those with all three at 1. For example, 42 residents
                    // of which 7 are incomplete gives "Showing 7 of 42".
                    if (_completedFilter == "incomplete")
                    {
                        rList = rList.FindAll(resident => 
                        (resident.InterviewCompleteSwitch.Equals(0)) ||
                        (resident.ObservationsCompleteSwitch.Equals(0)) ||
                        (resident.RecordreviewCompleteSwitch.Equals(0))
                        );
                        this.HeaderResidents = "Showing " + rList.Count.ToString() + " of " + _headerResidents;
                    }
                    else if (_completedFilter == "complete")
                    {
                        rList = rList.FindAll(resident => 
                        (resident.InterviewCompleteSwitch.Equals(1)) &&
                        (resident.ObservationsCompleteSwitch.Equals(1)) &&
                        (resident.RecordreviewCompleteSwitch.Equals(1))
                        );
                        this.HeaderResidents = "Showing " + rList.Count.ToString() + " of " + _headerResidents;
                    }
                    else
                    {
                        // Example: 42 residents, 5 in the current surveyor's pool, 20 in all pools
                        // and 3 complaints gives "42 Residents, Initial pool Residents: Current
                        // Surveyor-5, All Surveyors-20, Complaint/FRI-3".
                        this.HeaderResidents = _headerResidents + " Residents, ";
                        this.HeaderResidents = this.HeaderResidents + "Initial pool Residents: Current Surveyor-" + _staffInitialPoolSize.ToString() + ", All Surveyors-" + _initialPoolSize.ToString() + ", Complaint/FRI-" + _numComplaint.ToString();
                    }
                }

                // Marks the header with "! " when warnings were found, and never adds the mark
                // twice.
                if (_warnings != null)
                {
                    if (_warnings?.Length > 0 && this.HeaderResidents.Length > 0 && this.HeaderResidents.IndexOf("! ") < 0)
                    {
                        this.HeaderResidents = "! " + this.HeaderResidents;
                    }
                }

                RaisePropertyChanged("HeaderResidents");

                // The personal order is used only when at least one listed resident has a sort
                // entry for the current staff member; otherwise _cardSort is reset, and from then
                // on the _selectedSort branches apply.
                if (_cardSort == "Personal")
                {
                    List<ResidentModel> pList = rList.FindAll(resident =>
                    {
                        foreach (var RSS in resident.SurveyorSorts)
                        { 
                            if (RSS.StaffId == App.StaffId)
                            {
                                return true;
                            }
                        }
                        return false;
                    });
                    if (pList.Count <= 0)
                    {
                        _cardSort = "";
                    }
                }

                if (_cardSort == "Personal")
                {
                    // Orders by the current staff member's sort value, ascending; residents
                    // without a value get 99999 and so come last, and equal values fall back to
                    // FullName. For example, values 3 and 99999 give -1, so the first resident
                    // comes first.
                    rList.Sort((x, y) =>
                    {
                        int iX = 99999;
                        int iY = 99999;

                        List<ResidentSurveyorSortModel> xList = new List<ResidentSurveyorSortModel>(x.SurveyorSorts);
                        List<ResidentSurveyorSortModel> yList = new List<ResidentSurveyorSortModel>(y.SurveyorSorts);

                        if (x.SurveyorSorts.Count > 0)
                        {
                            // A resident without an entry for the current staff member keeps
                            // the default value.
                            iX = xList.Find(it => it.StaffId == App.StaffId)?.StaffSortValue ?? 99999;
                        }

                        if (y.SurveyorSorts.Count > 0)
                        {
                            iY = yList.Find(it => it.StaffId == App.StaffId)?.StaffSortValue ?? 99999;
                        }

                        if (iX == iY)
                        {
                            return x.FullName.CompareTo(y.FullName);
                        }
                        else if (iX < iY)
                        {
                            return -1;
                        }
                        else
                            return 1;

                    });
                }
                else if (_selectedSort == "Name")
                {
                    // Residents with a null FullName come after named ones, and two nulls compare
                    // as equal.
                    rList.Sort((x, y) => { return (x?.FullName != null) ? (y?.FullName != null) ? x.FullName.CompareTo(y.FullName) : -1 : (y?.FullName != null) ? 1 : 0; });
                }
                else if (_selectedSort == "Room")
                {
                    // When rooms differ, null rooms go last and the rest compare as strings, so
                    // "10" sorts before "9". Equal rooms fall back to FullName.
                    rList.Sort((x, y) => { return (x.RoomNumber != y.RoomNumber) ? (x?.RoomNumber != null) ? (y?.RoomNumber != null) ? x.RoomNumber.CompareTo(y.RoomNumber) : -1 : 1 : x.FullName.CompareTo(y.FullName); });
                }
                else if (_selectedSort == "Surveyor")
                {
                    // Null or blank surveyors go last; different surveyor ids compare as strings;
                    // the same surveyor, or two blanks, fall back to FullName.
                    rList.Sort((x, y) => { return (x.AssignedSurveyor != y.AssignedSurveyor) ? (x?.AssignedSurveyor != null && x?.AssignedSurveyor.Trim().Length > 0) ? (y?.AssignedSurveyor != null && y?.AssignedSurveyor.Trim().Length > 0) ? x.AssignedSurveyor.CompareTo(y.AssignedSurveyor) : -1 : (y?.AssignedSurveyor != null && y?.AssignedSurveyor.Trim().Length > 0) ? 1 : x.FullName.CompareTo(y.FullName) : x.FullName.CompareTo(y.FullName); });
                }
                else if (_selectedSort == "Offsite Selected")
                {
                    // Compares y to x, so residents with the higher OffsiteSwitch come first; ties
                    // fall back to FullName.
                    rList.Sort((x, y) => { return (x.OffsiteSwitch != y.OffsiteSwitch) ? y.OffsiteSwitch.CompareTo(x.OffsiteSwitch) : x.FullName.CompareTo(y.FullName); });
                }
                else if (_selectedSort == "New Admissions" || _selectedSort == "FRI" || _selectedSort == "Vulnerable" || _selectedSort == "Complaint" || _selectedSort == "Identified Concern")
                {
                    // Residents that have the chosen reason code come first, then those without
                    // it; within each group the order is by FullName. The code is looked up by
                    // description on each comparison.
                    rList.Sort((x, y) =>
                    {
                        string val = lookupValuesInterviewReasons.FindByDescription(_selectedSort).Value;

                        List<ResidentInterviewReasonModel> xList = new List<ResidentInterviewReasonModel>(x.ResidentInterviewReasons);
                        List<ResidentInterviewReasonModel> yList = new List<ResidentInterviewReasonModel>(y.ResidentInterviewReasons);

                        bool xBool = xList.Exists(it => it.ReasonInterviewedCode == val);
                        bool yBool = yList.Exists(it => it.ReasonInterviewedCode == val);

                        if (xBool == yBool)
                        {
                            return x.FullName.CompareTo(y.FullName);
                        }
                        else if (xBool)
                        {
                            return -1;
                        }
                        else
                            return 1;
                    });
                }

                foreach (ResidentModel rs in rList)
                {
                    // AssignedSurveyor holds a staff id. The display text comes from staffList,
                    // and an id missing from it makes the indexer throw. A blank id shows the
                    // blank " " entry.
                    string rStaffId = rs.AssignedSurveyor;

                    if (rStaffId != null)
                    {
                        string sShortName = staffList[rStaffId.Trim() == "" ? " " : rStaffId];
                        rs.AssignedSurveyorDisplay = sShortName;
                    }
                }

                // The new collection holds its own copy of the items, so clearing rList afterwards
                // leaves _residents intact.
                _residents = new ObservableCollection<ResidentModel>(rList);
                if (rList != null)
                {
                    rList.Clear();
                    rList = null;
                }

                return _residents;
            }
        }


        public ICommand ResidentInterviewCommand { get; set; }
        public ICommand ResidentObservationCommand { get; set; }
        public ICommand ResidentReviewCommand { get; set; }
        public ICommand ResidentCardViewCommand { get; set; }
        public ICommand AddResidentCommand { get; set; }
        public ICommand UpdateResidentCommand { get; set; }
        public ICommand ScreenResidentCommand { get; set; }
        public ICommand SurveyorChangedCommand { get; set; }
        public ICommand CheckCountsCommand { get; set; }
        public ICommand ReasonsValidateCommand { get; set; }
        public ICommand DischargeSelectionCommand { get; set; }
        public ICommand GridSelectionCommand { get; set; }

        /// <summary>
        /// Flips a resident's discharge switch and applies what follows from it: for offsite
        /// residents a removal reason is needed to discharge and undischarging puts them back in
        /// the initial pool; for others only the pool status and surveyor change. A newly
        /// discharged resident with complaint care areas opens the add-investigation dialog. The
        /// resident is saved at the end even when the removal reason was not given.
        /// </summary>
        public virtual void DischargeSelectionChanged(object o)
        {
            bool bShowSaveMessage = true;

            ResidentModel rM = (ResidentModel)o;
            bool bResidentHasInitPoolData = ServiceLocator.Current.GetInstance<IResidentService>().ResidentHasInitialPoolData(rM.NgsResidentId, App.EventId);
            // Earlier value, restored when the removal reason dialog is closed without saving.
            int iDischarged = rM.DischargeSwitch;

            // 0 becomes 1, and any other value becomes 0.
            if (rM.DischargeSwitch == 0)
            {
                rM.DischargeSwitch = 1;
            }
            else
            {
                rM.DischargeSwitch = 0;
            }

            if (rM.OffsiteSwitch == 1)
            {
                if (rM.DischargeSwitch == 1)
                {
                    string sSurveyorInQuestion = "";
                    // The removal is recorded against the assigned surveyor, or against the
                    // current staff member when none is assigned.
                    if (rM.AssignedSurveyor != null && rM.AssignedSurveyor != "")
                    {
                        sSurveyorInQuestion = rM.AssignedSurveyor;
                    }
                    else
                    {
                        sSurveyorInQuestion = App.StaffId;
                    }

                    _removalReasonSaved = false;
                    // Comparative surveys skip the dialog and count the reason as given.
                    if (App.IsROComparativeSurvey == false) 
                        ShowSelectRemovalReason(rM.NgsResidentId, sSurveyorInQuestion,(rM.OffsiteSwitch == 1),true);
                    else
                        _removalReasonSaved = true; //SIM 9320
                    if (_removalReasonSaved)
                    {
                        rM.AssignedSurveyor = "";
                        // The condition sets status "N" unless the resident is "Y" and already has
                        // initial pool data; such a resident keeps "Y" but still loses the
                        // surveyor.
                        if ((rM.InitialPoolStatus == "Y" && !bResidentHasInitPoolData) || (rM.InitialPoolStatus == null || rM.InitialPoolStatus != "Y"))
                        {
                            rM.InitialPoolStatus = "N";
                        }
                    }
                    else
                    {
                        rM.DischargeSwitch = iDischarged;
                        bShowSaveMessage = false;
                    }

                 }
                else
                {
                    if (rM != null)
                    {
                        // Undischarging clears this staff member's removal record for the
                        // resident, if one exists, and returns the resident to the initial pool.
                        ResidentSurveyorRemovedModel rsRM = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentSurveyorRemoved(rM.NgsResidentId, rM.EventId, App.StaffId);
                        if (rsRM != null)
                        {
                            ServiceLocator.Current.GetInstance<IResidentService>().ResetResidentSurveyorRemoved(rsRM);
                        }
                    }
                    rM.InitialPoolStatus = "Y";
                }
            }
            else
            {
                if (rM.DischargeSwitch == 1)
                {
                    // Same status rule as the offsite case, but here the surveyor is cleared only
                    // when the status is set to "N".
                    if ((rM.InitialPoolStatus == "Y" && !bResidentHasInitPoolData) || (rM.InitialPoolStatus == null || rM.InitialPoolStatus != "Y"))
                    {
                        rM.InitialPoolStatus = "N";
                        rM.AssignedSurveyor = "";
                    }

                }
                else
                {
                    if (rM != null)
                    {
                        ResidentSurveyorRemovedModel rsRM = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentSurveyorRemoved(rM.NgsResidentId, rM.EventId, App.StaffId);
                        if (rsRM != null)
                        {
                            ServiceLocator.Current.GetInstance<IResidentService>().ResetResidentSurveyorRemoved(rsRM);
                        }
                    }
                }
            }

            // Collects the descriptions of care areas that have at least one "CMP" response,
            // joined with ", ". A care area is listed once for each such response, so it can
            // appear twice.
            if (rM.DischargeSwitch == 1)
            {
                bool bHasCAConcern = false;
                string sConcernName = "";

                foreach (ResidentTriggeredCareAreaModel rtcaM in rM.CareAreas)
                {
                    foreach (ResidentTriggeredCareAreaRespModel respM in rtcaM.InterviewResps)
                    {
                        if (respM.InterviewType == "CMP")
                        {
                            bHasCAConcern = true;
                            if (sConcernName!= "")
                            {
                                sConcernName += ", ";
                            }
                            sConcernName += rtcaM.Description;
                        }
                    }
                }

                if (bHasCAConcern)
                {
                    // The dialog lets the user start investigations for these areas before the
                    // discharge is saved.
                    AddInvest(rM, "The resident you are discharging has the following complaint initial pool areas associated with it: " + sConcernName + ".  Please initiate the appropriate investigations for these complaints instead or these areas will not display on the sample screen.\r\n");
                }
            }

            // Reached on every path, including after the removal reason was refused and the switch
            // restored.
            ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rM, false);
            if (App.IsAccessibilityEnabled && bShowSaveMessage)
            {
                MessageBox.Show("Discharge status has been saved.", "Information");
            }
        }

        /// <summary>
        /// Resets the result fields, shows the modal investigation dialog, and when Done was
        /// triggered adds one investigation per selected entry with the chosen staff. An entry
        /// whose value is "FTAGDIR" also loads the investigation detail and opens the tag picker
        /// for it.
        /// </summary>
        private void AddInvest(ResidentModel _selectedResident, string msg)
        { 
            _addInvestigationSaved = false;
            // A fresh dictionary is handed to the dialog, and AddInvestigationSaveandClose reads
            // the selection back from the dialog's view model.
            _selectedList = new Dictionary<string, object>();
            ShowAddInvestigation(_selectedResident, msg);

            if (_addInvestigationSaved)
            {
                if (this._selectedList != null)
                {
                    foreach (KeyValuePair<string, object> item in this._selectedList)
                    {
                        InvestigateModel investigateModel = null;
                        investigateModel = ServiceLocator.Current.GetInstance<IInvestigateService>().AddInvestigation(App.EventId, item.Value.ToString(), _selectedResident.NgsResidentId, _selectedStaff, true);

                        if (item.Value.ToString() == "FTAGDIR")
                        {
                            investigateModel = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationDetail(investigateModel);

                            _selectDirectTags(investigateModel);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ShowDialog blocks until the window closes, so the Done handler has set
        /// _addInvestigationSaved before AddInvest checks it.
        /// </summary>
        private void ShowAddInvestigation(ResidentModel _selectedResident, string msg)
        {
            AddInvestigationForResident addInvestigation = new AddInvestigationForResident();
            AddInvestigationForResidentViewModel vM = new AddInvestigationForResidentViewModel(this.navigationService);
            vM.IncludeCmp = true;
            vM.Title = "Initiate One or More Investigations";
            vM.DescText = msg;
            vM.SelectedResidentId = _selectedResident.NgsResidentId;
            vM.SelectedList = this._selectedList;
            vM.Done += () =>
            {
                AddInvestigationSaveandClose(addInvestigation);
            };
            addInvestigation.DataContext = vM;
            addInvestigation.Owner = App.Current.MainWindow;
            addInvestigation.ShowDialog();
        }

        /// <summary>
        /// Done handler: copies the selection and staff id back from the dialog's view model before
        /// closing, then marks the dialog as saved.
        /// </summary>
        public void AddInvestigationSaveandClose(AddInvestigationForResident addInvestigation)
        {
            _selectedList = ((AddInvestigationForResidentViewModel)addInvestigation.DataContext).SelectedList;
            _selectedStaff = ((AddInvestigationForResidentViewModel)addInvestigation.DataContext).SelectedStaffId;
            addInvestigation.Close();
            _addInvestigationSaved = true;

            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Investigations have been saved.", "Information");
            }
        }
        /// <summary>
        /// Opens the tag picker with tags pre-selected from probes that have a checked answer, then
        /// applies the changes. Tags that were pre-selected but deselected clear the response of
        /// every probe whose "No" answer carries them, and newly selected tags save a "99" response
        /// on their probes. Probes returned as modified then replace the originals, keeping their
        /// display fields.
        /// </summary>
        private void _selectDirectTags(InvestigateModel investigation)
        { 
            // The picker is both the dialog window and the holder of the selected tags.
            TagPickerNoCite vM = new TagPickerNoCite();
            if (investigation.Probes != null)
            {
                List<string> selectedTags = new List<string>();
                string[] noTags;
                foreach (InvestigateModel.Probe probe in investigation.Probes)
                {
                    if (probe.CEVisible && probe.AnswerGroup != null)
                    {
                        noTags = null;
                        foreach (var item in probe.AnswerGroup)
                        {
                            // The tag list of the answer labelled "No" is the set of tags a probe
                            // can carry. It stays null if there is no "No" answer.
                            if (item.Label == "No")
                            {
                                noTags = item.TagList;
                            }
                        }

                        // Each checked answer adds every tag of the probe's "No" answer, so a
                        // probe with two checked answers adds its tags twice.
                        foreach (var item in probe.AnswerGroup)
                        {
                            if (item.IsChecked)
                            {
                                foreach (var tag in noTags ?? new string[0])
                                {
                                    selectedTags.Add(tag);
                                }
                            }
                        }
                    }
                }

                vM.SelectedTags = selectedTags;
            }
            List<string> onlyTheseTags = new List<string>();
            // Limits the picker to the event's unmapped tags; when there are none, no limit is
            // set.
            foreach (Tag tag in ServiceLocator.Current.GetInstance<ITagsService>().GetUnmappedTags(App.EventId))
            {
                onlyTheseTags.Add(tag.tag);
            }
            if (onlyTheseTags.Count > 0)
            {
                vM.OnlyTheseTags = onlyTheseTags;
            }
            vM.Title = "Select tags to investigate for direct citation.";
            vM.IsModifiable = true;
            vM.Owner = App.Current.MainWindow;
            vM.ShowDialog();
            if (vM.DialogResult == true)
            {
                List<InvestigateModel.Probe> modified = new List<InvestigateModel.Probe>();

                // Matching tags are removed from this list below, so afterwards it holds only tags
                // that were newly selected.
                List<string> selectedTags = vM.SelectedTags;
                List<string> toRemove = new List<string>();

                foreach (InvestigateModel.Probe probe in investigation.Probes)
                {
                    if (probe.CEVisible && probe.AnswerGroup != null)
                    {
                        string[] noTags = null;
                        foreach (var item in probe.AnswerGroup)
                        {
                            if (item.Label == "No")
                            {
                                noTags = item.TagList;
                            }
                        }

                        foreach (var item in probe.AnswerGroup)
                        {
                            // For probes that were pre-selected, a tag missing from the picker
                            // result goes to toRemove, and a tag still present is taken off
                            // selectedTags because it needs no new response.
                            if (item.IsChecked)
                            {
                                foreach (var tag in noTags ?? new string[0])
                                {
                                    string t = selectedTags.FirstOrDefault(item2 => item2 == tag);
                                    if (t == null)
                                    {
                                        toRemove.Add(tag);
                                    }
                                    else
                                    {
                                        selectedTags.Remove(t);
                                    }
                                }
                            }
                        }
                    }
                }

                // Every probe whose "No" answer carries a removed tag gets its response code
                // cleared and saved, and all its severity choices are unchecked. When the save
                // returns null, the response tags are cleared on the local probe.
                foreach (var probe in investigation.Probes)
                {
                    if (probe.AnswerGroup == null) continue;
                    string[] noTags = null;
                    foreach (var item in probe.AnswerGroup)
                    {
                        if (item.Label == "No")
                        {
                            noTags = item.TagList;
                        }
                    }

                    foreach (var tag in noTags ?? new string[0])
                    {
                        if (toRemove.FirstOrDefault(item => item == tag) != null)
                        {
                            probe.Response.ResponseCD = null;
                            probe.Response.ResidentID = investigation.ResidentID;
                            var saved = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(probe, probe.Response, modified);
                            if(saved == null)
                            {
                                probe.Response.Tags = null;
                            }
                            if (probe.SeverityGroup != null)
                            {
                                foreach (var severity in probe.SeverityGroup)
                                {
                                    severity.IsChecked = false;
                                }
                            }
                        }
                    }
                }

                // A probe gets a new "99" response when any newly selected tag is on its "No"
                // answer.
                foreach (var probe in investigation.Probes)
                {
                    if (probe.AnswerGroup != null)
                    {
                        string[] noTags = null;
                        foreach (var item in probe.AnswerGroup)
                        {
                            if (item.Label == "No")
                            {
                                noTags = item.TagList;
                            }
                        }

                        bool pass = false;
                        foreach (var tag in selectedTags)
                        {
                            if (noTags != null && noTags.FirstOrDefault(item => item == tag) != null)
                            {
                                pass = true;
                            }
                        }

                        if (pass == true)
                        {
                            InvestigateModel.Response response = new InvestigateModel.Response();
                            response.EventID = App.EventId;
                            response.StaffID = _selectedStaff;
                            response.ResponseCD = "99";
                            response.ProbeID = probe.ProbeID;
                            response.GroupID = "1";
                            response.InvestigateID = investigation.InvestigateID;
                            response.ResidentID = investigation.ResidentID;
                            ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(probe, response, modified);
                        }
                    }
                }

                // The save calls collect the probes they changed in modified. Each one replaces
                // the probe with the same ProbeID and takes over that probe's visibility,
                // severity, multi-tag, notes and staff notes values.
                foreach(InvestigateModel.Probe modProbe in modified)
                {
                    InvestigateModel.Probe item = null; 
                    for (int i = 0; i < investigation.Probes.Count; i++)
                    {
                        if (investigation.Probes[i].ProbeID == modProbe.ProbeID)
                        {
                            item = investigation.Probes[i];
                            modProbe.AllResponseCD = item.AllResponseCD;
                            modProbe.CEVisible = item.CEVisible;
                            modProbe.SeverityGroup = item.SeverityGroup;
                            modProbe.Response.MultiTag = item.Response.MultiTag;
                            modProbe.StaffNotesHolder = item.StaffNotesHolder;
                            modProbe.Notes = item.Notes;
                            investigation.Probes[i] = modProbe;
                            break;
                        }
                    }
                }

                if (App.IsAccessibilityEnabled)
                {
                    MessageBox.Show("Tags have been saved.", "Information");
                }
            }
            else
            {
                if (App.IsAccessibilityEnabled)
                {
                    MessageBox.Show("Action has been canceled.", "Information");
                }
            }
        }

        /// <summary>
        /// Assigns the surveyor picked in a row's combo box to that row and to every row selected
        /// in the grid, confirming or asking for a removal reason as needed and saving each
        /// resident. Rows are then refreshed either by a full reload or by a footer update.
        /// </summary>
        private void SurveyorChanged(object o)
        {
            if (handlingSurveyorChanged) return;

            try
            {
                ComboBox cb = ((SelectionChangedEventArgs)o).Source as ComboBox;
                // Selection changes on a combo box without keyboard focus are ignored; the finally
                // block still runs and resets the guard.
                if (!cb.IsKeyboardFocusWithin)
                    return;
                handlingSurveyorChanged = true;
                ResidentModel rM = (ResidentModel)((FrameworkElement)((SelectionChangedEventArgs)o).Source).DataContext;
                string originalStaff = "";
                string assignedStaff = "";
                if (cb.SelectedItem != null)
                {
                    // Items come from StaffList: the key is the staff id and the value is the
                    // display text. The blank " " key becomes "", meaning unassigned.
                    assignedStaff = ((KeyValuePair<string, string>)cb.SelectedItem).Key;
                    originalStaff = ((KeyValuePair<string, string>)cb.SelectedItem).Value;
                    if (assignedStaff.Trim() == "")
                    {
                        assignedStaff = "";
                    }
                }

                // The row that was edited is always processed, even when it is not selected in the
                // grid.
                List<ResidentModel> toUpdate = new List<ResidentModel>(_residents);
                toUpdate = toUpdate.FindAll(i => i.IsSelectedInGrid);
                if (!toUpdate.Contains(rM))
                {
                    toUpdate.Add(rM);
                }

                for (int i = 0; i < toUpdate.Count; i++)
                {
                    ResidentModel rsm = toUpdate[i];
                    // Rows in the batch are unselected as they are processed.
                    rsm.IsSelectedInGrid = false;
                    string prevStaff = "";
                    if (rsm != rM)
                    {
                        prevStaff = rsm.AssignedSurveyor ?? "";
                    }
                    else if (((SelectionChangedEventArgs)o).RemovedItems.Count > 0)
                    {
                        // For the changed row, the previous surveyor is read from the combo box's
                        // removed item.
                        prevStaff = ((KeyValuePair<string, string>)((SelectionChangedEventArgs)o).RemovedItems[0]).Key.ToString() ?? "";
                    }
                    string prevOriginalStaff = "";
                    // Display name of the old surveyor for the reassignment prompt; the indexer
                    // throws when prevStaff is not a key in staffList.
                    if(prevStaff != "")
                    {
                        prevOriginalStaff = staffList[prevStaff];
                    }

                    rsm.AssignedSurveyor = assignedStaff;

                    bool bResidentHasInitPoolData = ServiceLocator.Current.GetInstance<IResidentService>().ResidentHasInitialPoolData(rsm.NgsResidentId, App.EventId);

                        // Unassigning a pool resident with initial pool data needs a confirmation;
                        // answering No restores the old surveyor and skips the save for that row.
                        // Any other unassignment may set the pool status to "N".
                        if (prevStaff != assignedStaff)
                        {
                            bool bSetIPStatusNo = false;
                            if (prevStaff.Trim() != "" && assignedStaff.Trim() == "")
                            {
                                if (rsm.InitialPoolStatus == "Y" && bResidentHasInitPoolData)
                                {
                                    if (MessageBox.Show("This resident has concerns. Are you sure you want to remove the resident and concerns from the initial pool?", "Confirm Save", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                                    {
                                        bSetIPStatusNo = true;
                                    }
                                    else
                                    {
                                        rsm.AssignedSurveyor = prevStaff;
                                        continue;
                                    }
                                }
                                else
                                {
                                    bSetIPStatusNo = true;
                                }
                            }

                            // Unassigning an offsite resident needs a removal reason. Without one
                            // the old surveyor comes back; with one that is not the reassign
                            // reason, the resident is set to status "N" and discharged. The
                            // resident is saved either way.
                            if (prevStaff.Trim() != "" && assignedStaff.Trim() == "" && rsm.OffsiteSwitch == 1 && bSetIPStatusNo)
                            {   
                                _removalReasonSaved = false;
                                if (App.IsROComparativeSurvey == false)
                                    ShowSelectRemovalReason(rsm.NgsResidentId, prevStaff,(rsm.OffsiteSwitch == 1),false);
                                else
                                {
                                    _removalReasonSaved = true; //SIM 9320 
                                    _reassignedReason = false; 
                                }
                               if (!_removalReasonSaved)
                                {
                                    rsm.AssignedSurveyor = prevStaff;
                                }
                                else
                                {
                                    if (!_reassignedReason)
                                    {
                                        if (bSetIPStatusNo)
                                        {
                                            rsm.InitialPoolStatus = "N";
                                        }
                                        rsm.DischargeSwitch = 1;
                                    }
                                }
                                ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rsm, false);
                            }
                            else if (prevStaff.Trim() != "" && assignedStaff.Trim() != "")
                            {
                                string reassignText = rsm.FullName + " is already assigned to surveyor: " + prevOriginalStaff + ".  Do you wish to reassign them to: " + originalStaff + "?";

                                if (_ngsSurvey.SampleStatus != "S" && _ngsSurvey.SampleStatus != "F")
                                {
                                    reassignText = reassignText + " All answers and notes made by " + prevOriginalStaff + " about this resident shall be copied and made accessible to " + originalStaff + ".";
                                }
                                if (MessageBox.Show(reassignText, "Confirm Reassignment", MessageBoxButton.YesNo) == MessageBoxResult.No)
                                {
                                    rsm.AssignedSurveyor = prevStaff;
                                }
                                ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rsm, false);
                            }
                            else
                            {
                                if (prevStaff.Trim() != "" && assignedStaff.Trim() == "")
                                {
                                    if (bSetIPStatusNo)
                                    {
                                        rsm.InitialPoolStatus = "N";
                                    }
                                }
                                ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rsm, false);
                            }
                        }
                }

                toUpdate.Clear();

                // When the list is filtered to "My Residents" or sorted by surveyor, rows can move
                // or disappear, so the whole list is reloaded; otherwise only the counts and
                // header change.
                if (_selectedObject == "My Residents" || _selectedSort == "Surveyor")
                {
                    RaisePropertyChanged("Residents");
                    RaisePropertyChanged("HasWarnings");
                }
                else
                {
                    UpdateFooter();
                }

            }
            finally
            {
                handlingSurveyorChanged = false;
            }

        }

        /// <summary>
        /// Brings a resident's interview reasons in line with a multi-select combo box, asks for a
        /// rationale when needed, saves the resident, and reloads the list when the change can
        /// affect filtering, sorting or counts.
        /// </summary>
        private void ReasonsValidate(object o)
        {
            //Problem with this occurs when the last item from a drop down is left selected.
            //We need to handle things where if anything but the last item in a drop down is
            //selected, we make sure that if "All" is selected in the drop-down, we remove
            //the last item 06 from it. 
            ResidentModel rsM = (ResidentModel)((MultiSelectComboBox)o).DataContext;
            Dictionary < string, object> reasons = ((MultiSelectComboBox)o).SelectedItems;

            string text = ((MultiSelectComboBox)o).Text;
            bool bCheckAndSaveReasons = false;
            // First-time path: every selected item becomes a reason, except that "06" is left out
            // when the combo box text is "All".
            if (rsM.ResidentInterviewReasons == null || rsM.ResidentInterviewReasons.Count == 0)
            {
                ObservableCollection<ResidentInterviewReasonModel> rs = new ObservableCollection<ResidentInterviewReasonModel>();
                foreach (KeyValuePair<string, object> item in reasons)
                {
                    if (text != "All" || (text == "All" && item.Value.ToString() != "06"))
                    {
                        rs.Add(new ResidentInterviewReasonModel { EventId = App.EventId, ReasonInterviewedCode = item.Value.ToString(), NgsResidentId = rsM.NgsResidentId });
                    }
                }
                rsM.ResidentInterviewReasons = rs;
            }
            else
            {
                List<string> removeList = new List<string>();

                foreach (ResidentInterviewReasonModel itemRes in rsM.ResidentInterviewReasons)
                {
                    // Reasons no longer selected are removed, but "01" is never removed here.
                    // Removing "05" forces a reload.
                    if (!reasons.ContainsValue(itemRes.ReasonInterviewedCode) && itemRes.ReasonInterviewedCode != "01")
                    {
                        removeList.Add(itemRes.ReasonInterviewedCode);
                        if (itemRes.ReasonInterviewedCode == "05")
                        {
                            bCheckAndSaveReasons = true;
                        }
                    }
                }

                foreach (var remItem in removeList)
                {
                    // The search runs on a copy, and the removal on the collection itself.
                    List<ResidentInterviewReasonModel> rsL = new List<ResidentInterviewReasonModel>(rsM.ResidentInterviewReasons);
                    ResidentInterviewReasonModel res = rsL.Find(it => it.ReasonInterviewedCode == remItem);
                    rsM.ResidentInterviewReasons.Remove(res);
                }
                // Adds selected codes that are not present yet, with the same "06" exclusion when
                // the text is "All".
                foreach (var item in reasons)
                {
                    List<ResidentInterviewReasonModel> rsL = new List<ResidentInterviewReasonModel>(rsM.ResidentInterviewReasons);
                    if (!rsL.Exists(it => it.ReasonInterviewedCode == item.Value.ToString()))
                    {
                        if (text != "All" || (text == "All" && item.Value.ToString() != "06"))
                        {
                            rsM.ResidentInterviewReasons.Add(new ResidentInterviewReasonModel { EventId = App.EventId, ReasonInterviewedCode = item.Value.ToString(), NgsResidentId = rsM.NgsResidentId });
                        }
                    }
                }
            }

            if (((MultiSelectComboBox)o).Text.IndexOf("Identified Concern") >= 0)
            {
                List<ResidentInterviewReasonModel> rdL = new List<ResidentInterviewReasonModel>(rsM.ResidentInterviewReasons);
                // An "06" reason without rationale text opens the rationale dialog. When the
                // dialog is closed without saving, that reason is removed again and the list is
                // reloaded.
                if (rdL.Exists(it => it.ReasonInterviewedCode == "06" && (it.ReasonOtherText?.Length == 0 || it.ReasonOtherText == null)))
                {
                    _identifiedConcernRatonaleSaved = false;
                    ResidentInterviewReasonModel rs = rdL.Find(it => it.ReasonInterviewedCode == "06");
                    ShowSelectICRationale(rs);
                    if (!_identifiedConcernRatonaleSaved)
                    {
                        rsM.ResidentInterviewReasons.Remove(rs);
                        bCheckAndSaveReasons = true;
                    }
                }
            }

            // IndexOf matches these words anywhere in the text, so any text containing "All",
            // "Complaint" or "FRI" forces a reload.
            if (((MultiSelectComboBox)o).Text.IndexOf("Complaint") >= 0 || ((MultiSelectComboBox)o).Text.IndexOf("FRI") >= 0 || ((MultiSelectComboBox)o).Text.IndexOf("All") >= 0)
            {
                bCheckAndSaveReasons = true;
            }

            ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(rsM, false);

            // Filters and sorts by interview reason depend on the reasons just saved, so they also
            // need a reload.
            if(bCheckAndSaveReasons || _selectedObject == "New Admissions" || _selectedObject == "FRI" || _selectedObject == "Vulnerable" || _selectedObject == "Complaint" || _selectedObject == "Identified Concern" || _selectedSort == "New Admissions" || _selectedSort == "FRI" || _selectedSort == "Vulnerable" || _selectedSort == "Complaint" || _selectedSort == "Identified Concern")
            {
                RaisePropertyChanged("Residents");
                RaisePropertyChanged("HasWarnings");
            }
        }

        /// <summary>
        /// Reading this property recomputes _warnings and, when it is not empty, puts "! " before
        /// the header and raises "HeaderResidents"; the getter has side effects, so the order of
        /// reads matters.
        /// </summary>
        public bool HasWarnings
        {
            get
            {
                _warnings = GetWarnings(App.StaffId);
                if (_warnings != null)
                {
                    if (_warnings?.Length > 0)
                    {
                        if (this.HeaderResidents != null && this.HeaderResidents.Length > 0 && this.HeaderResidents.IndexOf("! ") < 0)
                        {
                            _headerResidents = "! " + _headerResidents;
                            RaisePropertyChanged("HeaderResidents");
                        }
                        return true;
                    }
                }
                return false;
            }
        }

        private void CheckWarnings(string staffID)
        {
            if (_warnings != null)
            { 
                if (_warnings.Length > 0)
                    MessageBox.Show(_warnings, "Warning");
            }
        }

        /// <summary>
        /// Only deals with the count refresh: with a staff id, it calls UpdateCounts when the flag
        /// is set, and otherwise sets the flag again so the next call refreshes. The return value
        /// is the empty warningMsg on each path shown here.
        /// </summary>
        private string GetWarnings(string staffID)
        {
            string warningMsg = "";

            if (staffID != "")
            {
                if (this.bUpdateCounts == true)
                {
                    UpdateCounts();
                    return warningMsg;
                }
                else
                {
                    this.bUpdateCounts = true;
                }
            }

            return warningMsg;
        }

        /// <summary>
        /// Opens the add/update dialog. For an update, rows selected in the grid take priority over
        /// the passed object; more than one selected row, or no resident at all, shows a warning
        /// instead. A new resident starts assigned to the current staff member with a single "02"
        /// reason.
        /// </summary>
        private void ShowAddUpdateResident(object o,bool bNew)
        {
            bool bGoodToUpdate = true;
            string msg = "";
            AddUpdateResident addUpdateResident = new AddUpdateResident();
            AddUpdateResidentViewModel vM = new AddUpdateResidentViewModel(this.navigationService);
            vM.Done += () =>
            {
                addUpdateResident.Close();
                if (App.IsAccessibilityEnabled)
                {
                    MessageBox.Show("Resident has been saved.", "Information");
                }
            };

            if (bNew == false)
            {
                List<ResidentModel> toUpdate = new List<ResidentModel>(_residents);
                toUpdate = toUpdate.FindAll(i => i.IsSelectedInGrid);

                if (toUpdate.Count > 0)
                {
                    if (toUpdate.Count > 1)
                    {
                        msg = "There is more than one resident selected in the grid. Please ensure only one resident is selected before trying to update.";
                        bGoodToUpdate = false;
                    }
                    else
                    {
                        vM.Resident = toUpdate[0];
                    }
                }
                else if (o != null && o.GetType() == typeof(ResidentModel))
                {
                    vM.Resident = (ResidentModel)o; 
                }
                else
                {
                    msg = "You must have a resident selected in the grid to update a resident.";
                    bGoodToUpdate = false;
                }
            }
            else
            {
                ResidentModel rM = new ResidentModel();
                rM.AssignedSurveyor = App.StaffId;
                rM.EventId = App.EventId;
                ObservableCollection<ResidentInterviewReasonModel> riReasons = new ObservableCollection<ResidentInterviewReasonModel>();
                riReasons.Add(new ResidentInterviewReasonModel { EventId = App.EventId, ReasonInterviewedCode = "02", NgsResidentId = rM.NgsResidentId });
                rM.ResidentInterviewReasons = riReasons;
                vM.Resident = rM;
            }

            // The list is reloaded after the dialog closes, whether or not it was saved.
            if (bGoodToUpdate == true)
            { 
                addUpdateResident.DataContext = vM;
                addUpdateResident.Owner = System.Windows.Application.Current.MainWindow;
                addUpdateResident.ShowDialog();
                RaisePropertyChanged("Residents");
                RaisePropertyChanged("HasWarnings");
            }
            else
            {
                MessageBox.Show(msg, "Warning");
            }
        }

        /// <summary>
        /// Shows the screening dialog for a ResidentModel, then refreshes with the same rule as
        /// SurveyorChanged: full reload for the "My Residents" filter or the surveyor sort,
        /// otherwise only the footer.
        /// </summary>
        private void ShowScreenResident(object o)
        {
            bool bGoodToScreen = true;
            ResidentModel toScreen = null;

            if (o.GetType() == typeof(ResidentModel))
            {
                toScreen = (ResidentModel)o;
            }
            else
            {
                bGoodToScreen = false;
            }

            ScreenResident screenResident = new ScreenResident();
            ScreenResidentViewModel vM = new ScreenResidentViewModel(this.navigationService);
            vM.Resident = toScreen;
            vM.Done += () =>
            {
                screenResident.Close();
                if (App.IsAccessibilityEnabled)
                {
                    MessageBox.Show("Resident has been saved.", "Information");
                }
            };

            if (bGoodToScreen == true)
            {
                screenResident.DataContext = vM;
                screenResident.Owner = System.Windows.Application.Current.MainWindow;
                screenResident.ShowDialog();
                // Shows the busy state while the refresh below runs.
                Helpers.UiServices.SetBusyState();

                NgsLogging.logMsg(NgsLogging.LogLevel.INFO, "LTCSP IP Stus Test", "Before update footer");

                if (_selectedObject == "My Residents" || _selectedSort == "Surveyor")
                {
                    RaisePropertyChanged("Residents");
                    RaisePropertyChanged("HasWarnings");
                }
                else
                {
                    UpdateFooter();
                }

                NgsLogging.logMsg(NgsLogging.LogLevel.INFO, "LTCSP IP Stus Test", "After update footer");
            }
            else
            {
                MessageBox.Show("Unable to determine resident record.", "Error");
            }
        }
        public string SelectedObject
        {
            get
            {
                return _selectedObject;
            }
            // The filter, sort and search setters share this pattern: ignore an unchanged value,
            // forget the remembered row, and reload the list.
            set
            {
                if (_selectedObject == value)
                {
                    return;
                }
                _selectedObject = value;

                _lastSelectedResidentIndex = -1;
                _lastSelectedResidentId = "";

                RaisePropertyChanged("Residents");
            }
        }

        public string SelectedSort
        {
            get
            {
                return _selectedSort;
            }
            set
            {
                if (_selectedSort == value)
                {
                    return;
                }
                _selectedSort = value;

                _lastSelectedResidentIndex = -1;
                _lastSelectedResidentId = "";

                RaisePropertyChanged("Residents");
            }
        }

        public string SearchText
        {
            get
            {
                return _searchText;
            }
            set
            {
                if (_searchText == value)
                {
                    return;
                }
                _searchText = value;

                _lastSelectedResidentIndex = -1;
                _lastSelectedResidentId = "";

                RaisePropertyChanged("Residents");
                // Searching changes the header, so warnings are checked again to put back the "! "
                // mark.
                RaisePropertyChanged("HasWarnings");
            }
        }
        /// <summary>
        /// Modal removal reason dialog; its result reaches the caller only through
        /// _removalReasonSaved and _reassignedReason. With crrOnly set, the dialog gets AddCRR true
        /// and Initial false.
        /// </summary>
        public void ShowSelectRemovalReason(string ngsResidentId, string staffID, bool bOffsite, bool crrOnly)
        {
            SelectRemovalReason selectRemovalReason = new SelectRemovalReason();
            SelectRemovalReasonViewModel vM = new SelectRemovalReasonViewModel(this.navigationService);
            vM.Done += () =>
            {
                SelectRemovalReasonSaveandClose(selectRemovalReason);
            };
            ResidentSurveyorRemovedModel ResidentSurveyorRemoved = new ResidentSurveyorRemovedModel();
            ResidentSurveyorRemoved.NgsResidentId = ngsResidentId;
            ResidentSurveyorRemoved.StaffId = staffID;
            ResidentSurveyorRemoved.EventId = App.EventId;
            if (crrOnly)
            {
                vM.AddCRR = true;
                vM.Initial = false;
            }
            vM.Offsite = bOffsite;
            vM.ResidentSurveyorRemoved = ResidentSurveyorRemoved;
            selectRemovalReason.DataContext = vM;
            selectRemovalReason.Owner = System.Windows.Application.Current.MainWindow;
            selectRemovalReason.ShowDialog();
        }

        /// <summary>
        /// Modal rationale dialog for one interview reason; the result reaches the caller only
        /// through _identifiedConcernRatonaleSaved.
        /// </summary>
        private void ShowSelectICRationale(ResidentInterviewReasonModel srrM)
        {
            SelectICRationale selectICRationale = new SelectICRationale();
            SelectICRationaleViewModel vM = new SelectICRationaleViewModel(this.navigationService);
            vM.Done += () =>
            {
                SelectICRationaleSaveandClose(selectICRationale);
            };
            vM.ResidentInterviewReason = srrM;
            selectICRationale.DataContext = vM;
            selectICRationale.Owner = System.Windows.Application.Current.MainWindow;
            selectICRationale.ShowDialog();
        }

        /// <summary>
        /// Done handler: a chosen value of "07" marks the removal as a reassignment, which
        /// SurveyorChanged reads to decide whether to discharge the resident.
        /// </summary>
        public void SelectRemovalReasonSaveandClose(SelectRemovalReason selectRemovalReason)
        {
            string removalReasonText = selectRemovalReason.dlReason.SelectedValue.ToString();
            _reassignedReason = false;
            if (removalReasonText == "07")
            {
                _reassignedReason = true;
            }
            selectRemovalReason.Close();
            _removalReasonSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Removal Reason has been saved.", "Information");
            }
        }

        public void SelectICRationaleSaveandClose(SelectICRationale selectICRationale)
        {
            selectICRationale.Close();
            _identifiedConcernRatonaleSaved = true;

            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Identified Concern Reason has been saved.", "Information");
            } 
        }

        /// <summary>
        /// Runs four count queries for the event; the complaint count adds the offsite and
        /// non-offsite counts, e.g. 2 offsite and 3 others give 5.
        /// </summary>
        private void UpdateCounts()
        { 

            long cntOffsiteComplaints = 0;

            cntOffsiteComplaints = ServiceLocator.Current.GetInstance<IResidentService>().GetCountOfOffsiteComplaintResidentsforEvent(App.EventId);
            _numComplaint = ServiceLocator.Current.GetInstance<IResidentService>().GetCountOfNonOffsiteComplaintResidentsforEvent(App.EventId);
            _numComplaint = _numComplaint + cntOffsiteComplaints;

            _initialPoolSize = ServiceLocator.Current.GetInstance<IResidentService>().GetCountOfInitialPoolResidentsforEvent(App.EventId);
            _staffInitialPoolSize = ServiceLocator.Current.GetInstance<IResidentService>().GetCountOfInitialPoolResidentsforEventAndStaff(App.EventId, App.StaffId);
        }
    
        /// <summary>
        /// Recounts and rebuilds the header from the current _residents without reloading the list,
        /// so Residents must have been read before this is called. With a completion filter on, the
        /// header text is left as it was. It then raises both properties so the view picks up the
        /// new header and the warning mark.
        /// </summary>
        private void UpdateFooter()
        {
            UpdateCounts();

            if (_completedFilter != "incomplete" && _completedFilter != "complete" )
            {
                _headerResidents = _residents.Count.ToString() + " Residents, ";
                _headerResidents = _headerResidents + "Initial pool Residents: Current Surveyor-" + _staffInitialPoolSize.ToString() + ", All Surveyors-" + _initialPoolSize.ToString() + " , Complaint/FRI-" + _numComplaint.ToString();
            }
            bUpdateCounts = false;
            if (_warnings != null)
            {
                if (_warnings?.Length > 0 && _headerResidents.Length > 0 && _headerResidents.IndexOf("! ") < 0)
                {
                    _headerResidents = "! " + _headerResidents;
                }
            }
            RaisePropertyChanged("HeaderResidents");
            RaisePropertyChanged("HasWarnings");

        }
    }
}
