/*
 * Backs the offsite-preparation screen of a survey event. On navigation it loads the event's
 * offsite survey record, builds static resident and surveyor lookup dictionaries, and wires the
 * grid commands. The survey fields are exposed as properties whose setters write into the held
 * OffsiteModel and save the whole record at once through IOffsiteService. Each command works on
 * one complaint row. It opens a modal dialog when it needs a choice and reads that choice from
 * fields the dialog's Done callback sets before ShowDialog returns. It then saves residents,
 * investigations or facility tasks, reloads the survey and raises "Comp" so the grid is rebuilt
 * from saved data. OnNavigateTo must run before any property is read, because it creates the
 * survey record, the commands and the lookups.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Bravilio.NH.Helpers;
using Bravilio.NH.InterviewServiceReference;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.TagsServiceReference;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// The dialog-result flags and _selectedList are written by the SaveandClose callbacks and read
    /// by the command that opened the dialog. For that reason each command resets its flag before
    /// ShowDialog and checks it afterwards.
    /// </summary>
    public class OffsitePrepViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Selection passed to and from the pick dialogs, keyed by display name with the id as
        /// value: investigation name to investigation id, or task name to task id. The dialogs'
        /// Done callbacks replace it as a whole.
        /// </summary>
        Dictionary<string, object> _selectedList = new Dictionary<string, object>();
        string _selectedResident = "";
        /// <summary>
        /// Starts as the logged-in staff id. AddInvestigationSaveandClose overwrites it with the
        /// staff chosen in the dialog, and that value stays for later added investigations and
        /// direct-tag responses.
        /// </summary>
        string _selectedStaff = App.StaffId;
        string _facility = "";
        /// <summary>
        /// Only the Done callbacks of the investigation and task dialogs set these. Closing a
        /// dialog any other way leaves them false, and the opening command treats that as a cancel.
        /// </summary>
        bool _addInvestigationSaved = false;
        bool _pickMultipleSaved = false;
        /// <summary>
        /// Static, so every instance of this view model shares the popup state and text, while only
        /// the instance that changes them raises the notification.
        /// </summary>
        private static bool _isPopupOpen = false;
        private static string _popupText = "";
        /// <summary>
        /// Static lookups rebuilt by _loadResidents. Each starts with a single-space key as the
        /// blank choice, and roResidentList leaves out residents whose MdsResidentNum is -1.
        /// </summary>
        static Dictionary<string, string> residentList;
        static Dictionary<string, string> roResidentList;
        /// <summary>
        /// Outcome of the removal-reason dialog. SelectRemovalReasonSaveandClose or
        /// AddCRRSaveandClose set it true, and each caller resets it to false right before opening
        /// the dialog.
        /// </summary>
        public bool _removalReasonSaved = false;
        public NgsSurveyModel _ngsSurvey;
        /// <summary>
        /// True when the saved removal reason code was "07". The callers then keep the resident
        /// undischarged and leave the pool status as it was.
        /// </summary>
        public bool _reassignedReason = false;
        OffsiteModel _offsiteSurvey;
        /// <summary>
        /// Tested by the command handlers after they raise the IPWarningMessage notification; a
        /// warning box appears only when it is non-empty.
        /// </summary>
        string _ipWarningMsg = "";
        /// <summary>
        /// Static staff lookup keyed by staff id, with a single-space key first as the blank
        /// choice; _Init rebuilds it on each navigation.
        /// </summary>
        static Dictionary<string, string> staffList;

        public OffsitePrepViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
        }

        /// <summary>
        /// When a facility resident is active, it is loaded and given a non-null intake link value
        /// before the rest of the screen is built.
        /// </summary>
        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);

            if (App.FacilityResidentId != null)
            {
                String MsgText = "";
                var residentModel = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(App.FacilityResidentId, out MsgText);

                if (MsgText != "" && MsgText != null)
                {
                    // The error dialog is shown modelessly with Show, so loading continues while
                    // it stays open.
                    ScrollableMessage dialog = new ScrollableMessage();
                    dialog.OtherText = MsgText;
                    dialog.Title = "Error";
                    dialog.Show();
                }

                //Check for a null intakeResidentId in our database.
                //This will happen if we had a link to a facility resident before the Intake/
                //Facility-Resident linking was added, and then the link was removed.
                if (residentModel.IntakeResidentId == null)
                {
                    // A placeholder "-1" is saved. ResidentValidate treats this field as a
                    // comma-separated list and appends to it, so a later link on this resident
                    // gives "-1,<intake id>".
                    residentModel.IntakeResidentId = "-1";
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(residentModel, false);
                }
            }
            _Init();
        }

        /// <summary>
        /// Order matters here. The survey record must be loaded before any bound property reads it,
        /// and _ngsSurvey must exist before IPSelectionChanged consults IsFinalized.
        /// </summary>
        private void _Init()
        {
            _facility = App.FacilityName;
            _offsiteSurvey = ServiceLocator.Current.GetInstance<IOffsiteService>().GetSurvey(App.EventId);

            AddInvestCommand = new ViewCommand(o => AddInvest(o));
            AddFacTaskCommand = new ViewCommand(o => AddFacTask(o));
            ResidentValidateCommand = new ViewCommand(o => ResidentValidate(o));
            UpdateCareAreaCommand = new ViewCommand(o => UpdateCareArea(o));
            AddResidentCommand = new ViewCommand(o => ShowAddResident(o));
            SurveyorValidateCommand = new ViewCommand(o => SurveyorValidate(o));
            AddCRRCommand = new ViewCommand(o => ShowAddCRR(o));
            ScreenResidentCommand = new ViewCommand(o => ShowScreenResident(o));
            InitialPoolSelectionCommand = new ViewCommand(o => IPSelectionChanged(o));
            DetailChangedCommand = new ViewCommand(o => DetailChanged(o));
            DetailSelectionCommand = new ViewCommand(o => DetailSelection(o));

            var myList = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);
            staffList = new Dictionary<string, string>();
            // The single-space key gives the surveyor combo box an empty choice; SurveyorValidate
            // trims it back to an empty string.
            staffList.Add(" ", " ");

            foreach (NgsSrvyTeamModel model in myList)
            {
                // Only the part of the name before the first comma is kept, so staff "S1" named
                // "Lee, Ann" shows as "S1-Lee". A comma at position 0 fails the > 0 test, so such
                // a name is kept whole. Dictionary.Add throws if two team members share a staff
                // id.
                if (model.SurveyorName.IndexOf(",") > 0)
                {
                    staffList.Add(model.StaffId, model.StaffId + "-" + model.SurveyorName.Substring(0, model.SurveyorName.IndexOf(",")));
                }
                else
                {
                    staffList.Add(model.StaffId, model.StaffId + "-" + model.SurveyorName);
                }
            }
            _ngsSurvey = ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurvey(App.EventId);
            _loadResidents();
        }

        /// <summary>
        /// Rebuilds both static resident lookups from the event's residents. It runs on navigation
        /// and again after a resident is added.
        /// </summary>
        private void _loadResidents()
        {
            List<ResidentModel> residents = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, true);
            // Residents with MdsResidentNum -1 are moved ahead of the rest. The others are ordered
            // by FullName, with a null name placed after named ones.
            residents.Sort(delegate (ResidentModel x, ResidentModel y)
            {
                if (x.MdsResidentNum == -1) return -1;
                else if (y.MdsResidentNum == -1) return 1;
                return x?.FullName == null ? 1 : y?.FullName == null ? -1 : x.FullName.CompareTo(y.FullName);
            });
            residentList = new Dictionary<string, string>();
            residentList.Add(" ", " ");

            foreach (ResidentModel model in residents)
            {
                // The display text is "Last, First - Room", for example "Doe, Jo - 12". The key is
                // NgsResidentId, so a repeated id makes Dictionary.Add throw.
                residentList.Add(model.NgsResidentId, model.LastName + ", " + model.FirstName + " - " + model.RoomNumber);
            }
            roResidentList = new Dictionary<string, string>();
            roResidentList.Add(" ", " ");
            foreach (ResidentModel model in residents)
            {
                // Residents with MdsResidentNum -1 are left out of this list, which the view reads
                // as ResidentListNoFac.
                if (model.MdsResidentNum != -1)
                {
                    roResidentList.Add(model.NgsResidentId, model.LastName + ", " + model.FirstName + " - " + model.RoomNumber);
                }
            }
        }

        public Dictionary<string, string> StaffList
        {
            get { return staffList; }
        }

        public bool IsFinalized
        {
            // True only when the sample status is exactly "F"; IPSelectionChanged uses it to
            // refuse pool changes.
            get { return _ngsSurvey.SampleStatus == "F" ? true : false; }
        }

        public bool AreBothFinalized
        {
            // Requires both the sample status and the closed-record sample status to be "F".
            get { return _ngsSurvey.SampleStatus == "F" && _ngsSurvey.ClosedRecordSampleStatus == "F" ? true : false; }
        }

        public string Title
        {
            get
            {
                string title = "Offsite Preparation";
                // Non-leaders see the same screen marked read only. ReadOnly and ReadWriteEnabled
                // below express the same App.IsLeader test as opposite booleans.
                if (!App.IsLeader)
                {
                    title += " - Read Only";
                }
                return title;
            }
        }

        public string FacilityResidentId
        {
            get { return App.FacilityResidentId; }
        }

        public bool ReadOnly
        {
            get { return App.IsLeader ? false : true; }
        }

        public bool ReadWriteEnabled
        {
            get { return App.IsLeader ? true : false; }
        }

        public String Facility
        {
            get
            {
                return _facility;
            }
        }

        public String EventId
        {
            get
            {
                return App.EventId;
            }
        }

        public float SurveyVersionNumber
        {
            get { return App.SurveyVersionNumber; }
        }

        public String RelatedSurveyId
        {
            get { return _offsiteSurvey.RelatedSurveyId; }
        }

        public Dictionary<string, string> ResidentList
        {
            get { return residentList; }
        }

        public Dictionary<string, string> ResidentListNoFac
        {
            get { return roResidentList; }
        }

        public ObservableCollection<ComplaintResidentModel> Comp
        {
            get
            {
                // Works on a copy, so sorting never reorders the survey's own collection. A new
                // ObservableCollection is built on every read, which is why the commands raise
                // "Comp" after RefreshNgsSurvey: it makes the grid pick up the reloaded rows.
                List<ComplaintResidentModel> tmpList = new List<ComplaintResidentModel>(_offsiteSurvey.ComplaintResidents);
                tmpList.Sort(delegate (ComplaintResidentModel x, ComplaintResidentModel y)
                {
                    // Null names go last and two null names compare equal. For example "Brown",
                    // null, "Adams" becomes "Adams", "Brown", null.
                    return x?.ResidentName == null ? (y?.ResidentName == null ? 0 : 1) : y?.ResidentName == null ? -1 : x.ResidentName.CompareTo(y.ResidentName);
                });
                return new ObservableCollection<ComplaintResidentModel>(tmpList);
            }
        }

        public DateTime? PreviousSurveyDate
        {
            get { return _offsiteSurvey.PreviousSurveyDate; }
            set
            {
                // The survey fields below share this write-through pattern. An unchanged value
                // returns early, so no save happens; otherwise the whole OffsiteModel is saved at
                // once. These setters raise no change notification.
                if (_offsiteSurvey.PreviousSurveyDate == value) { return; }
                _offsiteSurvey.PreviousSurveyDate = value;
                this.SaveNgsSurvey();
            }
        }

        public String AdministratorName
        {
            get { return _offsiteSurvey.AdministratorName; }
            set
            {
                if (_offsiteSurvey.AdministratorName == value) { return; }
                _offsiteSurvey.AdministratorName = value;
                this.SaveNgsSurvey();
            }
        }

        public String OmbudsmanPhoneNumber
        {
            get { return _offsiteSurvey.OmbudsmanPhoneNumber; }
            set
            {
                if (_offsiteSurvey.OmbudsmanPhoneNumber == value) { return; }
                _offsiteSurvey.OmbudsmanPhoneNumber = value;
                this.SaveNgsSurvey();
            }
        }

        public String OmbudsmanName
        {
            get { return _offsiteSurvey.OmbudsmanName; }
            set
            {
                if (_offsiteSurvey.OmbudsmanName == value) { return; }
                _offsiteSurvey.OmbudsmanName = value;
                this.SaveNgsSurvey();
            }
        }

        public String OmbudsmanConcerns
        {
            get { return _offsiteSurvey.OmbudsmanConcerns; }
            set
            {
                if (_offsiteSurvey.OmbudsmanConcerns == value) { return; }
                _offsiteSurvey.OmbudsmanConcerns = value;
                this.SaveNgsSurvey();
            }
        }

        public DateTime? OmbudsmanContactDate
        {
            get { return _offsiteSurvey.OmbudsmanContactDate; }
            set
            {
                if (_offsiteSurvey.OmbudsmanContactDate == value) { return; }
                _offsiteSurvey.OmbudsmanContactDate = value;
                this.SaveNgsSurvey();
            }
        }

        // Summary page

        public String Oscar3RepeatDeficiencies
        {
            get { return _offsiteSurvey.Oscar3RepeatDeficiencies; }
            set
            {
                if (_offsiteSurvey.Oscar3RepeatDeficiencies == value) { return; }
                _offsiteSurvey.Oscar3RepeatDeficiencies = value;
                this.SaveNgsSurvey();
            }
        }

        public String FederalWaiversVariances
        {
            get { return _offsiteSurvey.FederalWaiversVariances; }
            set
            {
                if (_offsiteSurvey.FederalWaiversVariances == value) { return; }
                _offsiteSurvey.FederalWaiversVariances = value;
                this.SaveNgsSurvey();
            }
        }

        public String AbuseSwitch
        {
            get { return _offsiteSurvey.AbuseSwitch; }
            set
            {
                if (_offsiteSurvey.AbuseSwitch == value) { return; }
                _offsiteSurvey.AbuseSwitch = value;
                this.SaveNgsSurvey();
            }
        }

        public String PreviousComplaints
        {
            get { return _offsiteSurvey.PreviousComplaints; }
            set
            {
                if (_offsiteSurvey.PreviousComplaints == value) { return; }
                _offsiteSurvey.PreviousComplaints = value;
                this.SaveNgsSurvey();
            }
        }

        public String StaffConcernsSwitch
        {
            get { return _offsiteSurvey.StaffConcernsSwitch; }
            set
            {
                if (_offsiteSurvey.StaffConcernsSwitch == value) { return; }
                _offsiteSurvey.StaffConcernsSwitch = value;
                this.SaveNgsSurvey();
            }
        }

        public String StaffNotes
        {
            get { return _offsiteSurvey.StaffNotes; }
            set
            {
                if (_offsiteSurvey.StaffNotes == value) { return; }
                _offsiteSurvey.StaffNotes = value;
                this.SaveNgsSurvey();
            }
        }

        public String StaffWaiversSwitch
        {
            get { return _offsiteSurvey.StaffWaiversSwitch; }
            set
            {
                if (_offsiteSurvey.StaffWaiversSwitch == value) { return; }
                _offsiteSurvey.StaffWaiversSwitch = value;
                this.SaveNgsSurvey();
            }
        }

        public String StaffWaivers
        {
            get { return _offsiteSurvey.StaffWaivers; }
            set
            {
                if (_offsiteSurvey.StaffWaivers == value) { return; }
                _offsiteSurvey.StaffWaivers = value;
                this.SaveNgsSurvey();
            }
        }

        public ObservableCollection<OffsiteStaffConcernModel> OffsiteStaffConcerns
        {
            get { return _offsiteSurvey.OffsiteStaffConcerns; }
            set
            {
                // The check compares references, so assigning the same collection instance does
                // not save, and edits made inside the collection are not saved by this setter.
                if (_offsiteSurvey.OffsiteStaffConcerns == value) { return; }
                _offsiteSurvey.OffsiteStaffConcerns = value;
                this.SaveNgsSurvey();
            }
        }

        public OrderedDictionary AllYears
        {
            get
            {
                // Lists years from the current one back to 1950 after a blank first entry. In 2024
                // that is "", 2024, 2023, ... 1950, which is 76 entries. The year comes from UTC,
                // so near midnight at New Year it can differ from the local year.
                int currentYear = DateTime.UtcNow.Year;
                int startYear = 1950;
                var orderedDictionary = new OrderedDictionary();
                orderedDictionary.Add("", "");
                IEnumerable<int> years = Enumerable.Range(startYear, (currentYear - startYear + 1)).Reverse();
                foreach (var item in years)
                {
                    orderedDictionary.Add(item, item);
                }

                return orderedDictionary;
            }
        }

        public String PreviousFRIs
        {
            get { return _offsiteSurvey.PreviousFRIs; }
            set
            {
                if (_offsiteSurvey.PreviousFRIs == value) { return; }
                _offsiteSurvey.PreviousFRIs = value;
                this.SaveNgsSurvey();
            }
        }

        public String PreviousSurveyResults
        {
            get { return _offsiteSurvey.PreviousSurveyResults; }
            set
            {
                if (_offsiteSurvey.PreviousSurveyResults == value) { return; }
                _offsiteSurvey.PreviousSurveyResults = value;
                this.SaveNgsSurvey();
            }
        }

        public String ActiveEnforcements
        {
            get { return _offsiteSurvey.ActiveEnforcements; }
            set
            {
                if (_offsiteSurvey.ActiveEnforcements == value) { return; }
                _offsiteSurvey.ActiveEnforcements = value;
                this.SaveNgsSurvey();
            }
        }

        public String UnitAssignments
        {
            get { return _offsiteSurvey.UnitAssignments; }
            set
            {
                if (_offsiteSurvey.UnitAssignments == value) { return; }
                _offsiteSurvey.UnitAssignments = value;
                this.SaveNgsSurvey();
            }
        }

        public bool IsPopupOpen
        {
            get { return _isPopupOpen; }
            set
            {
                if (_isPopupOpen == value) { return; }
                // The notification is raised only when the value actually changes.
                _isPopupOpen = value;
                RaisePropertyChanged("IsPopupOpen");
            }
        }

        public String PopupText
        {
            get { return _popupText; }
            set
            {
                if (_popupText == value) { return; }
                _popupText = value;
                RaisePropertyChanged("PopupText");
            }
        }

        public int SaFacilityCensus
        {
            // These counts come from the survey record as last loaded. RefreshNgsSurvey raises no
            // notification for them, so the view shows new values only when it reads them again.
            get { return _offsiteSurvey.SaFacilityCensus; }
        }

        public int NumOfInitialPoolResidents
        {
            get { return _offsiteSurvey.NumOfInitialPoolResidents; }
        }

        public int RecommendedInitialPoolSize
        {
            get { return _offsiteSurvey.RecommendedInitialPoolSize; }
        }

        public int SurveyTeamSize
        {
            get { return _offsiteSurvey.SurveyTeamSize; }
        }

        public int RecommendedSurveyTeamSize
        {
            get { return _offsiteSurvey.RecommendedSurveyTeamSize; }
        }

        public string InitialPoolConcernSwitch
        {
            get { return _offsiteSurvey.InitialPoolConcernSwitch; }
            set
            {
                // Unlike the plain write-through fields, this one also raises its own change
                // notification after the save, so other bindings on it update.
                if (_offsiteSurvey.InitialPoolConcernSwitch != value)
                {
                    _offsiteSurvey.InitialPoolConcernSwitch = value;
                    SaveNgsSurvey();
                    RaisePropertyChanged("InitialPoolConcernSwitch");
                }
            }
        }

        public string InitialPoolConcerns
        {
            get { return _offsiteSurvey.InitialPoolConcerns; }
            set
            {
                if (_offsiteSurvey.InitialPoolConcerns != value)
                {
                    _offsiteSurvey.InitialPoolConcerns = value;
                    SaveNgsSurvey();
                    RaisePropertyChanged("InitialPoolConcerns");
                }
            }
        }

        public DateTime? SAExitDate
        {
            get { return _offsiteSurvey.SAExitDate; }
            set
            {
                if (_offsiteSurvey.SAExitDate == value) { return; }
                _offsiteSurvey.SAExitDate = value;
                this.SaveNgsSurvey();
            }
        }

        public string TransmissionBasedPrecautionSwitch
        {
            get { return _offsiteSurvey.TransmissionBasedPrecautionSwitch; }
            set
            {
                if (_offsiteSurvey.TransmissionBasedPrecautionSwitch != value)
                {
                    _offsiteSurvey.TransmissionBasedPrecautionSwitch = value;
                    SaveNgsSurvey();
                    RaisePropertyChanged("TransmissionBasedPrecautionSwitch");
                }
            }
        }

        public string TransmissionBasedPrecautionResidentId
        {
            get { return _offsiteSurvey.TransmissionBasedPrecautionResidentId; }
            set
            {
                if (_offsiteSurvey.TransmissionBasedPrecautionResidentId != value)
                {
                    _offsiteSurvey.TransmissionBasedPrecautionResidentId = value;
                    SaveNgsSurvey();
                    RaisePropertyChanged("TransmissionBasedPrecautionResidentId");
                }
            }
        }

        public string TbpTeamMeetingResponse
        {
            get { return _offsiteSurvey.TbpTeamMeetingResponse; }
        }

        public String UnAssignedOffsiteResidents
        {
            get
            {
                // Builds one "First Last" line per unassigned resident, each ending in a newline,
                // for example "Ann Lee\nBo Ray\n". No residents gives an empty string.
                string Response = "";
                foreach (ResidentNameModel model in _offsiteSurvey.UnAssignedOffsiteResidents)
                {
                    Response = Response + model.FirstName + " " + model.LastName + "\n";
                }
                return Response;
            }
        }

        public String ComplaintAndFRIResidents
        {
            get
            {
                string Response = "";
                // Uses the same line format as UnAssignedOffsiteResidents, here for the complaint
                // and FRI residents.
                foreach (ResidentNameModel model in _offsiteSurvey.ComplaintAndFRIResidents)
                {
                    Response = Response + model.FirstName + " " + model.LastName + "\n";
                }
                return Response;
            }
        }

        public String IPWarningMessage
        {
            get
            {
                // The getter resets the shared _ipWarningMsg field and returns it. Command
                // handlers raise this property's notification and then test the field before
                // showing a warning.
                _ipWarningMsg = "";
                // Reads the event's residents fresh on every call, passing false where
                // _loadResidents passes true.
                var residents = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);

                // Counts initial-pool residents interviewed for reason code 05 or 03 whose
                // OffsiteSwitch is 1. The next count takes the same residents whose switch has any
                // other value.
                var offIpOffsite = residents.FindAll(resident => (
                    resident.OffsiteSwitch == 1 &&
                    resident.ResidentInterviewReasons.Any(ri => ri.ReasonInterviewedCode == "05" || ri.ReasonInterviewedCode == "03") &&
                    resident.InitialPoolStatus == "Y")).Count();

                var offIpOnsite = residents.FindAll(resident => (
                    resident.OffsiteSwitch != 1 &&
                    resident.ResidentInterviewReasons.Any(ri => ri.ReasonInterviewedCode == "05" || ri.ReasonInterviewedCode == "03") &&
                    resident.InitialPoolStatus == "Y")).Count();
                residents.Clear();

                return _ipWarningMsg;

            }
        }

        public ICommand DetailSelectionCommand { get; set; }
        /// <summary>
        /// Toggles the concern checkbox on a staff-concern row. The flag is flipped first so the
        /// saved or removed row carries the new state.
        /// </summary>
        void DetailSelection(object o)
        {
            if (o != null)
            {
                OffsiteStaffConcernModel staffModel = (OffsiteStaffConcernModel)o;
                staffModel.ConcernSw = !staffModel.ConcernSw;

                if (staffModel.ConcernSw == true)
                {
                    //save initial defaults
                    OffsiteStaffConcernModel model = ServiceLocator.Current.GetInstance<IOffsiteService>().SaveOffsiteStaffConcern(staffModel);
                    // The service returns the stored row, and its id, quarter and year are copied
                    // back so the view shows the saved defaults.
                    staffModel.StaffConcernId = model.StaffConcernId;
                    staffModel.Quarter = model.Quarter;
                    staffModel.Year = model.Year;
                }
                else
                {
                    ServiceLocator.Current.GetInstance<IOffsiteService>().RemoveOffsiteStaffConcern(staffModel);
                    // After removal the id is cleared and quarter and year become empty strings,
                    // so the row no longer refers to a stored concern.
                    staffModel.StaffConcernId = null;
                    staffModel.Quarter = "";
                    staffModel.Year = "";
                }
            }
        }

        public ICommand DetailChangedCommand { get; set; }
        /// <summary>
        /// Handles a quarter or year combo box change in a staff-concern row. The command parameter
        /// is the SelectionChangedEventArgs, and the row model is the combo box's DataContext.
        /// </summary>
        private void DetailChanged(object o)
        {
            var comboBox = (((SelectionChangedEventArgs)o).Source) as ComboBox;
            var model = ((OffsiteStaffConcernModel)comboBox.DataContext);

            if (comboBox.IsKeyboardFocusWithin) //to prevent call during setup since db's have no sort/default
            {
                string selVal;
                if (comboBox.SelectedItem != null)
                {
                    selVal = comboBox.SelectedValue.ToString();
                    // A combo box named "datayear", in any letter case, sets Year; every other
                    // name sets Quarter.
                    if (comboBox.Name.ToLower() == "datayear")
                    {
                        model.Year = selVal;
                    }
                    else
                    {
                        model.Quarter = selVal;
                    }
                }
                //save initial defaults
                OffsiteStaffConcernModel returnModel = ServiceLocator.Current.GetInstance<IOffsiteService>().SaveOffsiteStaffConcern(model);
                // The save runs even when nothing is selected, using the row's current values.
                // Quarter and year are then taken from the stored row.
                model.Quarter = returnModel.Quarter;
                model.Year = returnModel.Year;
            }
        }

        public ICommand InitialPoolSelectionCommand { get; set; }
        /// <summary>
        /// Toggles a complaint resident in or out of the initial pool and saves the resident.
        /// Removing an offsite resident goes through the removal-reason dialog, whose outcome
        /// decides whether the change stands.
        /// </summary>
        void IPSelectionChanged(object o)
        {
            bool showIpWarning = false;

            // A finalized sample only gets a warning, but the reload and notifications at the end
            // still run.
            if (IsFinalized)
            {
                MessageBox.Show("Initial Pool status may not be changed once the sample has been finalized.", "Warning");

            }
            else
            {
                ComplaintResidentModel model = (ComplaintResidentModel)o;
                String MsgText = "";
                var residentModel = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(model.NGSResidentId, out MsgText);

                if (MsgText != "" && MsgText != null)
                {
                    ScrollableMessage dialog = new ScrollableMessage();
                    dialog.OtherText = MsgText;
                    dialog.Title = "Error";
                    dialog.Show();
                }

                string IP;
                string OldIP;
                // Switch 0 means adding to the pool, and any other value means removing. The row's
                // switch is flipped at once; the reload at the end replaces the row with the saved
                // state, so a cancelled removal still displays correctly.
                if (model.InitialPoolSwitch == 0)
                {
                    IP = "Y";
                    OldIP = "N";
                    model.InitialPoolSwitch = 1;
                    // Adding a resident who is not offsite turns on the IP warning check at the
                    // end.
                    if (residentModel.OffsiteSwitch != 1)
                    {
                        showIpWarning = true;
                    }
                }
                else
                {
                    IP = "N";
                    OldIP = "Y";
                    model.InitialPoolSwitch = 0;
                }

                var sm = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeam(App.EventId, App.StaffId);
                // The current assignment decides which surveyor the removal dialog is opened for,
                // and what is put back if the dialog is cancelled.
                string oldSurveyor = residentModel.AssignedSurveyor;
                if (oldSurveyor != null && oldSurveyor != "")
                {
                    sm = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeam(App.EventId, oldSurveyor);
                }


                residentModel.InitialPoolStatus = IP;

                 // TRAX# 2725 - Single QI Prioritization
                if (residentModel.OffsiteSwitch == 1 && IP != "Y" && OldIP == "Y")
                {
                    // This branch removes an offsite resident from the pool. The dialog is opened
                    // for the assigned surveyor, or for the logged-in staff when none is assigned.
                    string surveyorToUse = App.StaffId;
                    if (oldSurveyor != null && oldSurveyor != "")
                    {
                        surveyorToUse = oldSurveyor;
                    }

                    // Cleared before the dialog so the branches below can either restore it or
                    // leave it empty.
                    residentModel.AssignedSurveyor = "";

                    // An already discharged resident skips the dialog, and only the pool status
                    // changes.
                    if (residentModel.DischargeSwitch != 1)
                    {
                        if (!App.IsROComparativeSurvey) //Comparative survey -> Do not discharge
                        {
                            _removalReasonSaved = false;
                            // crrOnly is true here, so the dialog opens with AddCRR set and
                            // Initial off. Its Done callback sets _removalReasonSaved and
                            // _reassignedReason before ShowDialog returns.
                            ShowSelectRemovalReason(residentModel.NgsResidentId, surveyorToUse, residentModel.OffsiteSwitch == 1 ? true : false, true);
                            // There are three outcomes. A cancel restores the surveyor and the
                            // pool status. Reason "07" keeps the old pool status without
                            // discharge. Any other saved reason discharges the resident.
                            if (!_removalReasonSaved)
                            {    //user chose not to remove from IP
                                residentModel.AssignedSurveyor = oldSurveyor;   //put original staff back in
                                residentModel.InitialPoolStatus = OldIP;
                            }
                            else if (_reassignedReason)
                            {    //user chose to handle remove reason with reassign
                                residentModel.InitialPoolStatus = OldIP;
                            }
                            else
                            {
                                residentModel.DischargeSwitch = 1;
                            }
                        }
                        else
                        {
                            // For a comparative survey the dialog is skipped and DischargeSwitch
                            // is set to 1 directly.
                            residentModel.DischargeSwitch = 1;
                        }
                    }
                }
                else
                {
                    if (IP == "Y")  //setting new resident for IP
                    {
                        // A resident entering the pool with no surveyor is assigned to the
                        // logged-in staff; an existing assignment is kept.
                        if (oldSurveyor == null || oldSurveyor == "")
                        {
                            residentModel.AssignedSurveyor = App.StaffId;
                        }
                    }

                }

                // Leaving the pool clears the surveyor, except when a cancelled removal dialog
                // restored the pool status and the assignment above.
                if (IP == "N" && (residentModel.InitialPoolStatus == "N" || _removalReasonSaved))
                {
                    // Reason "07" leaves the status at "Y" but _removalReasonSaved is true, so the
                    // surveyor is still cleared. A cancel leaves "Y" with the flag false, so the
                    // restored surveyor stays.
                    residentModel.AssignedSurveyor = null;
                }

                // Saved in every non-finalized case. On a cancelled removal the restored values
                // are written back unchanged.
                ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(residentModel, false);

            }



            // Shows the busy cursor while the survey record is reloaded and the grid rebuilt.
            UiServices.SetBusyState();
            RefreshNgsSurvey();
            RaisePropertyChanged("Comp");
            RaisePropertyChanged("IPWarningMessage");

            // The warning box needs both an addition of a non-offsite resident to the pool and a
            // non-empty warning text.
            if (_ipWarningMsg != "" & showIpWarning)
            {
                MessageBox.Show(_ipWarningMsg, "Warning");
            }
        }

        public ICommand ScreenResidentCommand { get; set; }
        /// <summary>
        /// Opens the screening dialog for the complaint row's resident, then reloads the survey
        /// after the dialog closes.
        /// </summary>
        void ShowScreenResident(object o)
        {
            bool isResidentSelected = true;  //use this as a flag for the next part...
            if (isResidentSelected)
            {
                ComplaintResidentModel model = (ComplaintResidentModel)o;
                String MsgText = "";
                var residentModel = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(model.NGSResidentId, out MsgText);

                if (MsgText != "" && MsgText != null)
                {
                    // Here the error appears in a modal message box, so the screening dialog opens
                    // only after the message is dismissed.
                    MessageBox.Show(MsgText, "Error");
                }
                var screenResident = new ScreenResident();
                var sm = new ScreenResidentViewModel(navigationService);
                sm.Resident = residentModel;
                // Done closes the window, and with accessibility enabled a confirmation is also
                // announced.
                sm.Done += () => { screenResident.Close();
                    if (App.IsAccessibilityEnabled) { MessageBox.Show("Resident has been saved.", "Information"); }};

                screenResident.DataContext = sm;        // Set data context
                screenResident.Owner = Application.Current.MainWindow;
                // ShowDialog blocks, so the reload below sees whatever the dialog saved.
                screenResident.ShowDialog();

                RefreshNgsSurvey();
                RaisePropertyChanged("Comp");
                RaisePropertyChanged("IPWarningMessage");
            }
            else
            {
                MessageBox.Show("Unable to determine resident record.", "Error");
            }
        }

        public ICommand SurveyorValidateCommand { get; set; }
        /// <summary>
        /// Handles a change of the assigned-surveyor combo box on a complaint row. The parameter is
        /// the combo box itself, and its DataContext is the row.
        /// </summary>
        void SurveyorValidate(object o)
        {
            string newVal = "";
            bool showIpWarning = false;

            if (((Selector)o).SelectedItem != null)
            {
                // The new surveyor is the key of the selected entry; the single-space blank entry
                // becomes an empty string.
                newVal = ((KeyValuePair<string, string>)((Selector)o).SelectedItem).Key;
                string oldText = ((KeyValuePair<string, string>)((Selector)o).SelectedItem).Value;
                if (newVal.Trim() == "")
                {
                    newVal = "";
                }
            }

            string OldVal = "";
            if (((Selector)o).SelectedItem != null)
            {
                // The code takes the combo box's SelectionBoxItem as the previous surveyor. An
                // empty SelectionBoxItem leaves the old value empty.
                if (((ComboBox)o).SelectionBoxItem.ToString() != "")
                {
                    OldVal = ((KeyValuePair<string, string>)((ComboBox)o).SelectionBoxItem).Key;
                    string oldText = ((KeyValuePair<string, string>)((ComboBox)o).SelectionBoxItem).Value;
                    if (OldVal.Trim() == "")
                    {
                        OldVal = "";
                    }
                }
            }

            ComplaintResidentModel model = (ComplaintResidentModel)((ComboBox)o).DataContext;
            String MsgText = "";
            var residentModel = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(model.NGSResidentId, out MsgText);

            if (MsgText != "" && MsgText != null)
            {
                MessageBox.Show(MsgText, "Error");
            }

            // Checked before any change, so the removal branch knows whether the pool entry holds
            // recorded data.
            bool ipHasData = ServiceLocator.Current.GetInstance<IResidentService>().ResidentHasInitialPoolData(residentModel.NgsResidentId, App.EventId);
            // Assigned before the branches. Each branch then saves this value, restores the old
            // one, or returns.
            residentModel.AssignedSurveyor = newVal;

            // TRAX# 2725 - Single QI Prioritization
            if (OldVal != newVal)
            {
                // Set only when a surveyor is being removed. For a pool resident with recorded
                // data the user must answer Yes to go on; No restores the surveyor and returns
                // without saving.
                bool doRemoveFlag = false;
                if (OldVal.Trim() != "" && newVal.Trim() == "")
                {
                    // Removing an assigned surveyor
                    if (residentModel.InitialPoolStatus == "Y" & ipHasData)
                    {
                        if (MessageBox.Show("This resident has concerns. Are you sure you want to remove the resident and concerns from the initial pool?", "Confirm Save", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            doRemoveFlag = true;
                        }
                        else
                        {
                            residentModel.AssignedSurveyor = OldVal;    //put original staff back in
                            RaisePropertyChanged("Comp");
                            return;
                        }
                    }
                    else
                    {
                        doRemoveFlag = true;
                    }
                }

                //Removing resident from staff and there are either no concerns off IP or user says OK -> Show remove page
                if (OldVal.Trim() != "" && newVal.Trim() == "" && residentModel.OffsiteSwitch == 1 & doRemoveFlag)
                {
                    // An offsite resident is losing its surveyor, so the removal-reason dialog is
                    // opened for the old surveyor. For a comparative survey the dialog is skipped
                    // and the outcome counts as a saved reason other than reassign.
                    _removalReasonSaved = false;
                    if (!App.IsROComparativeSurvey) //Comparative survey -> Do not discharge
                    {
                        ShowSelectRemovalReason(residentModel.NgsResidentId, OldVal, residentModel.OffsiteSwitch == 1 ? true : false, false);
                    }
                    else
                    {
                        _removalReasonSaved = true;
                        _reassignedReason = false;
                    }
                    // Example: old "S1" and new blank. With any reason other than "07" the status
                    // becomes "N" and the resident is discharged. With "07" the resident stays
                    // undischarged with no surveyor. A cancel puts "S1" back.
                    if (!_removalReasonSaved)
                    {
                        residentModel.AssignedSurveyor = OldVal;    //put original staff back in
                    }
                    else if (!_reassignedReason)
                    {
                        if (doRemoveFlag)
                        {
                            residentModel.InitialPoolStatus = "N";
                        }
                        residentModel.DischargeSwitch = 1;
                    }
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(residentModel, false);

                }
                else if (OldVal.Trim() != "" && newVal.Trim() != "")
                {
                    // The surveyor changed from one to another. It is saved as is, with the IP
                    // warning flagged for a non-offsite resident.
                    if (residentModel.OffsiteSwitch != 1)
                    {
                        showIpWarning = true;
                    }

                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(residentModel, false);
                }
                else
                {
                    // The remaining cases are a surveyor added where there was none, or an onsite
                    // resident losing its surveyor, which also takes it out of the pool.
                    if (OldVal.Trim() != "" && newVal.Trim() == "")
                    {
                        if (doRemoveFlag)
                        {
                            residentModel.InitialPoolStatus = "N"; //TRAX #2985: removing assigned staff needs to turn off initial pool status.
                        }
                    }
                    if (newVal.Trim() != "" && residentModel.OffsiteSwitch != 1)
                    {
                        showIpWarning = true;
                    }
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(residentModel, false);
                }
            }

            // Runs even when old and new surveyor match and nothing was saved.
            RefreshNgsSurvey();

            RaisePropertyChanged("Comp");
            RaisePropertyChanged("IPWarningMessage");

            if (_ipWarningMsg != "" & showIpWarning)
            {
                MessageBox.Show(_ipWarningMsg, "Warning");
            }
        }


        ////////////////////////////////// Commands ///////////////////////////////////
        public ICommand AddInvestCommand { get; set; }
        /// <summary>
        /// Lets the user change which complaint investigations a resident has, then removes the
        /// deselected ones and adds the new ones. Selections are compared by investigation name,
        /// which is the key of _selectedList.
        /// </summary>
        void AddInvest(object o)
        {
            ComplaintResidentModel model = (ComplaintResidentModel)o;
            _selectedResident = model.NGSResidentId;
            _selectedList = GetSelectedInvestigationsForResident(_selectedResident);
            // A copy of the row's investigation names taken before the dialog, so the comparison
            // below uses the pre-dialog list. It is null when the row had none.
            string[] originalInvestigations = (string[])model.Investigations?.Clone();

            // Reset before ShowDialog. Only AddInvestigationSaveandClose sets it, so a dialog
            // closed any other way changes nothing.
            _addInvestigationSaved = false;
            ShowAddInvestigation();
            if (_addInvestigationSaved)
            {
                if (_selectedList != null)
                {                 
                    if (originalInvestigations != null)
                    {
                        foreach (string investigationName in originalInvestigations)
                        {
                            // An original name missing from the new selection means the user
                            // deselected it. Only the resident's complaint investigation with that
                            // exact name is looked up.
                            if (!_selectedList.ContainsKey(investigationName))
                            {    //removing original investigation from Complaint
                                InvestigateModel ToBeRemovedInvestigation = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationForResident(App.EventId, _selectedResident).Investigations.FirstOrDefault(i => (i.InvestigateName.Equals(investigationName) && i.Complaint == 1));
                                if (ToBeRemovedInvestigation != null)
                                {                                       //Check assigned surveyor

                                    string assignedSurveyors = null;
                                    foreach (Surveyor s in ToBeRemovedInvestigation.AssignedSurveyors)
                                    {
                                        // Only surveyors who have recorded data block the removal,
                                        // and the warning lists them one per line.
                                        if (s.HasData)
                                        {
                                            assignedSurveyors = assignedSurveyors + "    " + s.SurveyorID + " - " + s.SurveyorName + "\r\n";
                                        }
                                    }

                                    if (assignedSurveyors != null)
                                    {   //there are assigned surveyors to the Investigation - warn
                                        MessageBox.Show(Application.Current.MainWindow, "This Investigation contains data for the following surveyors.\r\n"
                                            + assignedSurveyors + "You cannot remove this Investigation until the data is removed."
                                            , ToBeRemovedInvestigation.InvestigateName + " Removal", MessageBoxButton.OK, MessageBoxImage.Warning);
                                    }
                                    else
                                    {
                                        //Remove assigned surveyors
                                        List<string> assignedStaff = new List<string>();
                                        // An empty list clears all surveyor assignments before the
                                        // investigation itself is removed.
                                        ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationAssignedSurveyors(App.EventId, ToBeRemovedInvestigation.InvestigateID, ToBeRemovedInvestigation.ResidentID, assignedStaff);

                                        string removeRetValue;
                                        removeRetValue = ServiceLocator.Current.GetInstance<IInvestigateService>().RemoveInvestigation(App.EventId, ToBeRemovedInvestigation.InvestigateID, ToBeRemovedInvestigation.ResidentID, App.StaffId, "Removed on Offsite Prep");
                                        // A non-empty return is an error message. It is shown, and
                                        // the loop goes on to the next name.
                                        if (removeRetValue != null && removeRetValue?.Length > 0)
                                        {   //there was an error - going to warn then move to next selection

                                            MessageBox.Show(Application.Current.MainWindow, removeRetValue
                                                , "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                                        }
                                    }
                                }
                            }
                        }
                    }



                    foreach (KeyValuePair<string, object> kvp in _selectedList)
                    {
                        // Names added in the dialog are created. AddInvestigation receives the
                        // value (the investigation id) together with the resident and staff from
                        // the dialog.
                        if (originalInvestigations == null || !Array.Exists(originalInvestigations, element => element.Equals(kvp.Key)))
                        {
                            InvestigateModel irrelevantModel = null;
                            irrelevantModel = ServiceLocator.Current.GetInstance<IInvestigateService>().AddInvestigation(App.EventId, kvp.Value.ToString(), _selectedResident, _selectedStaff, true);
                            // The FTAGDIR investigation is reloaded with its detail, and the
                            // direct-citation tag picker opens at once.
                            if (kvp.Value.ToString() == "FTAGDIR")
                            {
                                irrelevantModel = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationDetail(irrelevantModel);
                                _selectDirectTags(irrelevantModel);
                            }
                        }
                    }
                }

                // Runs whenever the dialog was saved, so the grid is refreshed even when the
                // selection came back null.
                RefreshNgsSurvey();
                RaisePropertyChanged("Comp");
            }
        }

        public ICommand ResidentValidateCommand { get; set; }
        /// <summary>
        /// Links a complaint row to an event resident chosen in a combo box. The parameter is an
        /// object array holding the combo box and the SelectionChangedEventArgs.
        /// </summary>
        void ResidentValidate(object o)
        {
            string newVal = "";
            bool showIpWarning = false;
            SelectionChangedEventArgs e = (SelectionChangedEventArgs)((object[])o)[1];

            if (((Selector)((object[])o)[0]).SelectedItem != null)
            {
                newVal = ((KeyValuePair<string, string>)((Selector)((object[])o)[0]).SelectedItem).Key;
                string oldText = ((KeyValuePair<string, string>)((Selector)((object[])o)[0]).SelectedItem).Value;

                if (newVal.Trim() == "")
                {
                    newVal = "";
                }
            }

            ComplaintResidentModel model = (ComplaintResidentModel)((ComboBox)((object[])o)[0]).DataContext;

            //TwS#2162-if Complaint Type="Facility staff concern" then interview reason = 03,
            //if Complaint Type="Residency Offsite concern" then interview reason=05 

            string interviewType = "05";
            // Any complaint type other than "02", including null, falls to interview reason "05".
            if (model.ComplaintType == "02")
            {
                interviewType = "03";
            }

            if (e.RemovedItems.Count > 0)
            {
                string OldVal = ((KeyValuePair<string, string>)e.RemovedItems[0]).Key;
            }

            List<string> tasks = new List<string>();
            if (model.FacilityTasks != null)
            {
                tasks = model.FacilityTasks.ToList();
            }

            // The intake resident id is first unlinked using the row's facility tasks. A false
            // return stops here with only a reload, so no new link is saved.
            if (!ServiceLocator.Current.GetInstance<IResidentService>().clearIntakeResidentId(model.IntakeResidentId, model.IntakeId, tasks))
            {
                RefreshNgsSurvey();
                RaisePropertyChanged("Comp");
                return;

            }
            else
            { //No tasks set for the intakresident ID,
                // Choosing the blank entry ends after the unlink above.
                if (newVal != "")
                {
                    String MsgText = "";

                    var residentModel = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(newVal, out MsgText);

                    if (MsgText != "" && MsgText != null)
                    {
                        ScrollableMessage dialog = new ScrollableMessage();
                        dialog.OtherText = MsgText;
                        dialog.Title = "Error";
                        dialog.Show();
                    }

                    // save IntakeResidentId to our db.
                    // checking for an empty/null IntakeResidentId and setting that to the value
                    // was causing problems when a surveyor was removing resident links and reassigning, 
                    // so removed the test.

                    string interviewResidentId = residentModel.IntakeResidentId;
                    List<string> tmpList = new List<string>();
                    if (interviewResidentId != null)
                    {
                        // The resident's IntakeResidentId is a comma-separated list, and the
                        // complaint's id is appended once. For example "A1" plus "B2" gives
                        // "A1,B2", while linking "A1" again leaves it unchanged.
                        tmpList = interviewResidentId.Split(',').ToList();
                    }
                    if (!tmpList.Contains(model.IntakeResidentId))
                    {
                        tmpList.Add(model.IntakeResidentId);
                    }
                    if (tmpList.Count() > 0)
                    {
                        interviewResidentId = String.Join(",", tmpList);
                        residentModel.IntakeResidentId = interviewResidentId;
                    }
                    if (residentModel.OffsiteSwitch != 1)  
                    {
                        showIpWarning = true;
                    }

                    // A resident with no interview reasons gets one with the mapped code.
                    // Otherwise the code is added only if no existing reason has it, so repeated
                    // links do not duplicate it.
                    if ((residentModel.ResidentInterviewReasons == null) || (residentModel.ResidentInterviewReasons.Count == 0))
                    {
                        //TwS#2162 Update interview reason
                        ObservableCollection<ResidentInterviewReasonModel> interviewReasons = new ObservableCollection<ResidentInterviewReasonModel>();
                        interviewReasons.Add(new ResidentInterviewReasonModel{EventId = App.EventId, 
                            ReasonInterviewedCode = interviewType,
                            NgsResidentId =  residentModel.NgsResidentId
                            });
                        residentModel.ResidentInterviewReasons = interviewReasons;
                    }
                    else
                    {
                        bool matchfound = false;
                        foreach (ResidentInterviewReasonModel item in residentModel.ResidentInterviewReasons)
                        {
                            if (item.ReasonInterviewedCode == interviewType)
                            {
                                matchfound = true;
                            }
                        }
                        if (!matchfound)
                        {
                            residentModel.ResidentInterviewReasons.Add(new ResidentInterviewReasonModel
                            {
                                EventId = App.EventId,
                                ReasonInterviewedCode = interviewType,
                                NgsResidentId = residentModel.NgsResidentId
                            });
                        }
                    }
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(residentModel, false);
                }

            }
            RefreshNgsSurvey();
            RaisePropertyChanged("Comp");
            RaisePropertyChanged("IPWarningMessage");

            if (_ipWarningMsg != "" & showIpWarning)
            {
                MessageBox.Show(_ipWarningMsg, "Warning");
            }
        }

        public ICommand UpdateCareAreaCommand { get; set; }
        /// <summary>
        /// Opens the care-area dialog in complaint mode for the row's linked resident. Rows without
        /// a linked resident are refused with a message.
        /// </summary>
        void UpdateCareArea(object o)
        {
            var crModel = ((ComplaintResidentModel)o);
            if (crModel.NGSResidentId == null)
            {
                MessageBox.Show("Complaint resident must be linked to a LTCSP resident before care areas can be added.", "Information");
                return;
            }

            var addUpdateResident = new AddUpdateResidentCareAreas();
            var sm = new AddUpdateResidentCareAreasViewModel(navigationService);
            sm.Done += () => AddUpdateResidentSaveandClose(addUpdateResident);

            String MsgText = "";
            var residentModel = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(crModel.NGSResidentId, out MsgText);

            if (MsgText != "" && MsgText != null)
            {
                ScrollableMessage dialog = new ScrollableMessage();
                dialog.OtherText = MsgText;
                dialog.Title = "Error";
                dialog.Show();
            }

            // Care areas are saved under interview type "CMP", with no reason required.
            sm.InterviewType = "CMP";
            sm.Resident = residentModel;
            sm.ReasonRequired = false;

            addUpdateResident.DataContext = sm;        // Set data context
            addUpdateResident.Owner = Application.Current.MainWindow;
            addUpdateResident.ShowDialog();

            RefreshNgsSurvey();
            RaisePropertyChanged("Comp");
        }
        /// <summary>
        /// Done callback for the care-area dialog. It closes the window and, with accessibility on,
        /// announces the save.
        /// </summary>
        public void AddUpdateResidentSaveandClose(AddUpdateResidentCareAreas addUpdateResident)
        {
            addUpdateResident.Close();
            if (App.IsAccessibilityEnabled) { MessageBox.Show("Resident has been Saved.", "Information"); }
        }

        public ICommand AddResidentCommand { get; set; }
        /// <summary>
        /// Opens the add-resident dialog with a new resident already set for this event, assigned
        /// to the logged-in staff and given interview reason "02".
        /// </summary>
        void ShowAddResident(object o)
        {
            int ix = -1;

            if (ix != 0)
            {
                var addUpdateResident = new AddUpdateResident();
                var sm = new AddUpdateResidentViewModel(navigationService);
                sm.Done += () => { addUpdateResident.Close();
                    if (App.IsAccessibilityEnabled) { MessageBox.Show("Resident has been saved.", "Information"); }};

                // TwS 2162 - Save surveyorId to resident record as already done by IP
                // TwS 2162 - Save interview reason to resident record
                ResidentModel residentModel = new ResidentModel();
                residentModel.AssignedSurveyor = App.StaffId;
                residentModel.EventId = App.EventId;

                ObservableCollection<ResidentInterviewReasonModel> interviewReasons = new ObservableCollection<ResidentInterviewReasonModel>();
                interviewReasons.Add(new ResidentInterviewReasonModel
                {
                    EventId = App.EventId,
                    ReasonInterviewedCode = "02",
                    NgsResidentId = residentModel.NgsResidentId
                });

                residentModel.ResidentInterviewReasons = interviewReasons;
                sm.Resident = residentModel;

                addUpdateResident.DataContext = sm;        // Set data context
                addUpdateResident.Owner = Application.Current.MainWindow;
                addUpdateResident.ShowDialog();

                // Rebuilds the static lookups so later reads of ResidentList and ResidentListNoFac
                // include the new resident; only "Comp" is raised here.
                _loadResidents();
                RaisePropertyChanged("Comp");
            }
            else
            {
                MessageBox.Show("You must have a resident selected in the grid to update a resident.", "Warning");
            }
        }

        public ICommand AddFacTaskCommand { get; set; }
        /// <summary>
        /// Lets the user pick the facility tasks linked to a complaint, then unlinks deselected
        /// tasks and links selected ones. It keeps each task's comma-separated intake id list,
        /// complaint switch, complaint residents and complaint care areas in step.
        /// </summary>
        void AddFacTask(object o)
        {
            ComplaintResidentModel model = (ComplaintResidentModel)o;
            ResidentModel residentModel = null;
            bool complaintAreasExist = false;
            List<CareAreaResponseModel> listOfCareAreas = new List<CareAreaResponseModel>();
            // Without a linked resident, residentModel stays null and no care-area responses are
            // loaded.
            if (model.NGSResidentId != null)
            {
                String MsgText = "";

                residentModel = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(model.NGSResidentId, out MsgText);

                if (MsgText != "" && MsgText != null)
                {
                    ScrollableMessage dialog = new ScrollableMessage();
                    dialog.OtherText = MsgText;
                    dialog.Title = "Error";
                    dialog.Show();
                }
                listOfCareAreas = ServiceLocator.Current.GetInstance<IInterviewService>().GetCareAreaResponses(residentModel, InterviewMode.INTERVIEW_AND_OBSERVATION, out complaintAreasExist);
            }

            // Loaded twice so the dialog can replace _selectedList while originalSelectedTasks
            // keeps the pre-dialog tasks. Both map task name to task id.
            _selectedList = GetSelectedTasksForIntakeId(model.IntakeId, residentModel);
            var originalSelectedTasks = GetSelectedTasksForIntakeId(model.IntakeId, residentModel);

            _pickMultipleSaved = false;
            ShowFacPickMultiple();
            if (_pickMultipleSaved)
            {

                foreach (KeyValuePair<string, object> okvp in originalSelectedTasks)
                {
                    // Compared by task id (the value), so a task whose id is no longer selected is
                    // unlinked.
                    if (_selectedList.ContainsValue(okvp.Value) == false)
                    {
                        List<string> careAreas = new List<string>();
                        //Item was unselected          
                        if (okvp.Value.ToString().Equals("PERSFUND") || okvp.Value.ToString().Equals("STAFFING") || okvp.Value.ToString().Equals("ENVRMT"))
                        {
                            // Only these three tasks have associated care areas whose complaint
                            // responses must be cleared when the task is unlinked.
                            careAreas = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetAssociatedCareAreaIDs(App.EventId, okvp.Value.ToString());
                        }

                        FacilityTaskModel fm = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTasks().Find(f => f.FacilityTaskID.Equals(okvp.Value.ToString()));
                        int facTaskCount = 0;
                        string intakeIdList = fm.IntakeIdList;
                        List<string> tasks = new List<string>();
                        if (intakeIdList != null)
                        {
                            tasks = intakeIdList.Split(',').ToList();
                        }
                        // This complaint's intake id is taken out of the task's list first. It is
                        // put back below if another resident still holds a complaint on the task.
                        if (tasks.Contains(model.IntakeId))
                        {
                            tasks.Remove(model.IntakeId); //trax# 2991 remove intake id from string
                        }
                        ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetResidents(fm);
                        if (fm.Residents != null)
                        {
                            foreach (FacilityTaskModel.Resident r in fm.Residents)
                            {
                                if (r.NgsResidentID.Equals(model.NGSResidentId))
                                {
                                    // The complaint resident's flag on this task is turned off and
                                    // saved as a one-element array.
                                    r.Complaint = 0; //set complaint on resident off
                                    List<FacilityTaskModel.Resident> residents = new List<FacilityTaskModel.Resident>(1);
                                    residents.Add(r);
                                    ServiceLocator.Current.GetInstance<IFacilityTaskService>().AddOrUpdateResident(residents.ToArray());

                                    //TwS 2588 when removing facilityTask, update careAreas which were trigger from it
                                    foreach (CareAreaResponseModel careAreaResponse in listOfCareAreas)
                                    {
                                        // Each complaint response for one of the task's care areas
                                        // is cleared by saving an empty answer id.
                                        if (careAreaResponse.IsComplaint)
                                        {
                                            if (careAreas.Contains(careAreaResponse.CareAreaId))
                                            {
                                                string answer = ""; //deselection
                                                ResidentTriggeredCareAreaRespModel careAreaResp = new ResidentTriggeredCareAreaRespModel();
                                                careAreaResp.AnswerId = answer;
                                                careAreaResp.CareAreaId = careAreaResponse.CareAreaId;
                                                careAreaResp.EventId = App.EventId;
                                                careAreaResp.SurveyorId = App.StaffId;
                                                careAreaResp.NgsResidentId = residentModel.NgsResidentId;
                                                careAreaResp.InterviewType = "CMP";
                                                ServiceLocator.Current.GetInstance<IResidentService>().SaveSingleCareAreasResponse(careAreaResp, false);
                                            }
                                        }
                                    }

                                }
                                else if (r.Complaint == 1)
                                {
                                    // Another complaint resident remains, so the task keeps this
                                    // intake id.
                                    facTaskCount++;
                                    if (!tasks.Contains(model.IntakeId))
                                    {
                                        tasks.Add(model.IntakeId);
                                    }
                                }
                            }
                        }
                        intakeIdList = String.Join(",", tasks);

                        // When no other complaint resident remains (or, for a task without
                        // residents, no other intake id), the task's complaint switch is turned off
                        // and its intake list cleared. Otherwise the switch stays on with the
                        // updated list.
                        if (facTaskCount <= 0 && (fm.HasResidents || tasks.Count == 0))
                        {
                            // Example for a task without residents. Unlinking I1 from "I1,I2"
                            // leaves "I2", so the switch stays on with "I2". A list of just "I1"
                            // becomes empty, and the switch goes off with a null list.
                            fm = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SetFacilityTaskComplaintSwitch(App.EventId, okvp.Value.ToString(), App.StaffId, "0", null);
                        }
                        else
                        {
                            fm = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SetFacilityTaskComplaintSwitch(App.EventId, okvp.Value.ToString(), App.StaffId, "1", intakeIdList);
                        }

                    }
                }
                // Every selected task is processed, including ones already linked; appending the
                // intake id only when absent makes this repeatable.
                foreach (KeyValuePair<string, object> kvp in _selectedList)
                {
                    List<string> careAreas = new List<string>();
                    if (kvp.Value.ToString().Equals("PERSFUND") || kvp.Value.ToString().Equals("STAFFING") || kvp.Value.ToString().Equals("ENVRMT"))
                    {
                        careAreas = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetAssociatedCareAreaIDs(App.EventId, kvp.Value.ToString());
                    }

                    // Tasks not yet present for the event are added before their complaint switch
                    // is set.
                    List<FacilityTaskModel> ftms = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetAbsentFacilityTasks(App.EventId);
                    // If the facility task is absent, add it
                    if (ftms != null)
                    {
                        ftms = ftms.FindAll(task => task.FacilityTaskID.Equals(kvp.Value.ToString()));
                        if (ftms.Count > 0)
                        {
                            ServiceLocator.Current.GetInstance<IFacilityTaskService>().AddFacilityTask(App.EventId, kvp.Value.ToString(), App.StaffId);
                        }
                    }
                    // Always update the complaint switch and the associated tasks.
                    ftms = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTasks();
                    ftms = ftms.FindAll(task => task.FacilityTaskID.Equals(kvp.Value.ToString()));
                    if (ftms.Count > 0)
                    {
                        string intakeIdList = ftms[0].IntakeIdList;
                        List<string> tasks = new List<string>();
                        if (intakeIdList != null)
                        {
                            tasks = intakeIdList.Split(',').ToList();
                        }
                        if (!tasks.Contains(model.IntakeId))
                        {
                            tasks.Add(model.IntakeId);
                        }
                        intakeIdList = String.Join(",", tasks);
                        // The complaint switch is set on with the intake list after this
                        // complaint's id is appended, for example "I2" becoming "I2,I1".
                        FacilityTaskModel fm = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SetFacilityTaskComplaintSwitch(App.EventId, kvp.Value.ToString(), App.StaffId, "1", intakeIdList);
                        if (fm != null)
                        {
                            // Only tasks that take residents get the linked resident added, and
                            // only when that resident's MdsResidentNum is not -1.
                            if (fm.HasResidents && (model.NGSResidentId != null) && (residentModel.MdsResidentNum != -1))
                            {
                                int resSize = 0;
                                if (fm.Residents == null)
                                    resSize = 0;
                                else
                                    resSize = fm.Residents.Count;
                                //Added on 9/18/2015 for defect 1025 
                                if (("BENNOTICE").Equals(fm.FacilityTaskID) && resSize >= 3)
                                {
                                    // The BENNOTICE task takes at most three residents, counted
                                    // from the residents on the returned task. At three or more
                                    // the warning is shown, and continue also skips this task's
                                    // care areas.
                                    MessageBox.Show("For the " + fm.FacilityTaskName + " Facility Task, only 3 residents are allowed", "Resident Limit", MessageBoxButton.OK, MessageBoxImage.Warning);
                                    continue;
                                }
                                List<FacilityTaskModel.Resident> residents = new List<FacilityTaskModel.Resident>(1);
                                residents.Add(new FacilityTaskModel.Resident
                                {
                                    NgsResidentID = residentModel.NgsResidentId,
                                    EventID = residentModel.EventId,
                                    FacilityTask = fm.FacilityTaskID,
                                    LastName = residentModel.LastName,
                                    FirstName = residentModel.FirstName,
                                    MiddleName = residentModel.MiddleName,
                                    SurveyResidentNum = residentModel.SurveyResidentNum,
                                    Room = residentModel.RoomNumber,
                                    AdmissionDate = residentModel.DateOfAdmission,
                                    BimsScore = residentModel.BimsScore,
                                    Complaint = 1
                                });
                                ServiceLocator.Current.GetInstance<IFacilityTaskService>().AddOrUpdateResident(residents.ToArray());
                            }

                            //now check to see if there is a complaint CA associated, if one doesn't exist yet, then create it.
                            foreach (string careAreaId in careAreas)
                            {
                                // A complaint care-area response with answer "02" is created for
                                // each of the task's care areas that has none yet, checked against
                                // the responses loaded before the dialog.
                                if (listOfCareAreas.FindAll(i => i.IsComplaint.Equals(true) && i.CareAreaId.Equals(careAreaId)).Count == 0)
                                {
                                    string answer = "02";
                                    ResidentTriggeredCareAreaRespModel careAreaResp = new ResidentTriggeredCareAreaRespModel();
                                    careAreaResp.AnswerId = answer;
                                    careAreaResp.CareAreaId = careAreaId;
                                    careAreaResp.EventId = App.EventId;
                                    careAreaResp.SurveyorId = App.StaffId;
                                    careAreaResp.NgsResidentId = residentModel.NgsResidentId;
                                    careAreaResp.InterviewType = "CMP";
                                    ServiceLocator.Current.GetInstance<IResidentService>().SaveSingleCareAreasResponse(careAreaResp, false);
                                }

                            }
                        }
                    }
                }
                RefreshNgsSurvey();
                RaisePropertyChanged("Comp");
            }
        }

        public ICommand AddCRRCommand { get; set; }

        /// <summary>
        /// Lets the user choose F-tags for direct citation on an investigation and stores the
        /// choice as probe responses. A probe's tags are those of its answer group labelled "No". A
        /// probe counts as already citing them when any of its answer groups is checked.
        /// </summary>
        void _selectDirectTags(InvestigateModel investigation)
        { 
            var showSecurity = new TagPickerNoCite();
            if (investigation.Probes != null)
            {
                var selectedTags = new List<string>();
                foreach (var probe in investigation.Probes)
                {
                    if (probe.CEVisible && probe.AnswerGroup != null)
                    {
                        // right holds the tag list of the "No" answer group. It stays null when
                        // there is none, and the loops below then iterate an empty array.
                        var right = default(string[]);
                        foreach (var ag in probe.AnswerGroup)
                        {
                            if (ag.Label == "No")
                            {
                                right = ag.TagList;
                            }
                        }

                        foreach (var ag in probe.AnswerGroup)
                        {
                            // Each checked answer group adds the probe's "No" tags, so the picker
                            // opens with the tags already cited.
                            if (ag.IsChecked)
                            {
                                foreach (string tag in right ?? new string[0])
                                {
                                    selectedTags.Add(tag);
                                }
                            }
                        }
                    }
                }
                showSecurity.SelectedTags = selectedTags;
            }
            var unmappedTags = new List<string>();
            foreach (Tag unmapped in ServiceLocator.Current.GetInstance<ITagsService>().GetUnmappedTags(App.EventId))
            {
                unmappedTags.Add(unmapped.tag);
            }
            // When the event has unmapped tags, the picker offers only those.
            if (unmappedTags.Count > 0)
            {
                showSecurity.OnlyTheseTags = unmappedTags;
            }
            showSecurity.Title = "Select tags to investigate for direct citation.";
            showSecurity.IsModifiable = true;
            showSecurity.Owner = Application.Current.MainWindow;    //Flicker reduction
            showSecurity.ShowDialog();
            // DialogResult is true only when the picker was accepted; any other outcome changes
            // nothing.
            if (showSecurity.DialogResult == true)
            {
                var probes = new List<InvestigateModel.Probe>();
                var selected = showSecurity.SelectedTags;

                //First remove the rights that we don't have any more. Add remaining wrongs to a list.
                var wrongs = new List<string>();

                // The first pass goes over the already-cited probes. A cited tag no longer
                // selected goes to wrongs, and a cited tag still selected is removed from
                // selected, so selected ends up holding only newly chosen tags. This edits the
                // picker's own SelectedTags list.
                foreach (var probe in investigation.Probes)
                {
                    if (probe.CEVisible && probe.AnswerGroup != null)
                    {
                        var right = default(string[]);
                        foreach (var ag in probe.AnswerGroup)
                        {
                            if (ag.Label == "No")
                            {
                                right = ag.TagList;
                            }
                        }


                        foreach (var ag in probe.AnswerGroup)
                        {
                            if (ag.IsChecked)
                            {
                                foreach (string tag in right ?? new string[0])
                                {
                                    var selTag = selected.FirstOrDefault(item => item == tag);
                                    if (selTag == null)
                                    {
                                        wrongs.Add(tag);
                                    }
                                    else
                                    {
                                        selected.Remove(selTag);
                                    }
                                }
                            }
                        }
                    }
                }


                //Now add wrongs to the new wrongs.
                foreach (var probe in investigation.Probes)
                {
                    // The second pass covers every probe with answer groups. A probe whose "No"
                    // tags include a dropped tag has its response code cleared and saved, and its
                    // severity choices unchecked. A probe with several dropped tags is saved once
                    // per tag.
                    if (probe.AnswerGroup == null) { continue; }
                    var right = default(string[]);
                    foreach (var ag in probe.AnswerGroup)
                    {
                        if (ag.Label == "No")
                        {
                            right = ag.TagList;
                        }
                    }
                    foreach (string tag in right ?? new string[0])
                    {
                        var selTag = wrongs.FirstOrDefault(item => item == tag);
                        if (selTag != null)
                        {
                            probe.Response.ResponseCD = null;
                            probe.Response.ResidentID = investigation.ResidentID;
                            var retProbe = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(probe, probe.Response, probes);

                            if (retProbe == null) //trax error #1963 - response doesn't save if trying to input the same citation as a previous one
                            {
                                probe.Response.Tags = null;
                            }

                            if (probe.SeverityGroup != null)
                            {
                                foreach (var ag in probe.SeverityGroup)
                                {
                                    ag.IsChecked = false;
                                }
                            }
                        }
                    }
                }

                // Now add standard probes if we selected tags from them.
                foreach (var probe in investigation.Probes)
                {
                    // In the third pass, a probe whose "No" tags include any newly chosen tag gets
                    // a new response with code "99" and group "1". The response uses the staff
                    // from the last investigation dialog.
                    if (probe.AnswerGroup != null)
                    {
                        var right = default(string[]);
                        foreach (var ag in probe.AnswerGroup)
                        {
                            if (ag.Label == "No")
                            {
                                right = ag.TagList;
                            }
                        }

                        var showProbe = false;
                        foreach (var item in selected)
                        {
                            var selTag = right?.FirstOrDefault(tag => tag == item);
                            if (selTag != null)
                            {
                                showProbe = true;
                            }
                        }

                        if (showProbe)
                        {
                            var response = new InvestigateModel.Response();
                            response.EventID = App.EventId;
                            response.StaffID = _selectedStaff;
                            response.ResponseCD = "99"; //TRAX# 3219
                            response.ProbeID = probe.ProbeID;
                            response.GroupID = "1";
                            response.InvestigateID = investigation.InvestigateID;
                            response.ResidentID = investigation.ResidentID;

                            ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(probe, response, probes);
                        }
                    }
                }

                // Every save call received the probes list. Each probe in it replaces the probe
                // with the same ProbeID in the investigation, after visibility, severity group,
                // notes and multi-tag are copied from the probe it replaces.
                foreach (var tp in probes)
                {
                    InvestigateModel.Probe sp = null;
                    for (int x = 0; x < investigation.Probes.Count; x++)
                    {
                        if (investigation.Probes[x].ProbeID == tp.ProbeID)
                        {
                            sp = investigation.Probes[x];
                            tp.AllResponseCD = sp.AllResponseCD;
                            tp.CEVisible = sp.CEVisible;
                            tp.SeverityGroup = sp.SeverityGroup;
                            tp.Response.MultiTag = sp.Response.MultiTag;
                            tp.StaffNotesHolder = sp.StaffNotesHolder;
                            tp.Notes = sp.Notes;
                            investigation.Probes[x] = tp;
                            break;
                        }
                    }
                }
                if (App.IsAccessibilityEnabled) { MessageBox.Show("Tags have been saved.", "Information"); }
            }
            else
            {
                if (App.IsAccessibilityEnabled) { MessageBox.Show("Action has been canceled.", "Information"); }
            }
        }

        ////////////////////////////////// End of Commands ////////////////////////////////

        private Dictionary<string, object> GetSelectedTasksForIntakeId(string intakeId, ResidentModel rM)
        {
            // Finds the facility tasks linked to an intake id. A task qualifies when its
            // IntakeIdList holds the id and the task either takes no residents or has the given
            // resident with a complaint flag of 1.
            var selectedList = new Dictionary<string, object>();
            //gets all tasks, no way to limit calls to database
            var tmpTask = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTasks();
            tmpTask = tmpTask.FindAll(task =>
            {
                if (task.IntakeIdList != null)
                {
                    bool hasComplaintResident = false;
                    // rM is null when the complaint has no linked resident, and then no task
                    // resident matches.
                    if (rM != null && rM.NgsResidentId.Equals(App.FacilityResidentId))
                    {
                        // The active facility resident counts as a complaint resident without the
                        // task's residents being loaded.
                        hasComplaintResident = true;
                    }
                    else
                    {
                        // Loads the task's residents into the task model, with one service call
                        // per task that has an intake list.
                        ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetResidents(task);
                        if (task.Residents != null)
                        {
                            foreach (FacilityTaskModel.Resident r in task.Residents)
                            {
                                if (r.NgsResidentID == rM?.NgsResidentId && r.Complaint == 1)
                                {
                                    hasComplaintResident = true;
                                }
                            }
                        }
                    }
                    // The comma-joined list is split, so only a whole intake id matches.
                    if (task.IntakeIdList.Split(',').Contains(intakeId))
                    {
                        // Example: IntakeIdList "I1,I12" matches "I12" but not "I".
                        if (!task.HasResidents || (task.HasResidents & hasComplaintResident))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                return false;
            });
            if (tmpTask.Count > 0)
            {
                foreach (FacilityTaskModel ftm in tmpTask)
                {
                    // Keyed by task name with the id as value, matching what the pick dialog
                    // shows. Two tasks with the same name would make Add throw.
                    selectedList.Add(ftm.FacilityTaskName, ftm.FacilityTaskID);
                }
            }
            return selectedList;
        }

        private Dictionary<string, object> GetSelectedInvestigationsForResident(string ngsResidentId)
        {
            // Returns the resident's complaint investigations (Complaint == 1) keyed by name with
            // the id as value. Two with the same name would make Add throw.
            var selectedList = new Dictionary<string, object>();
            var sel = new List<ResidentGroupModel>();
            sel = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationsByResident(App.EventId);
            // The service returns every resident group for the event, and only the groups for this
            // resident are kept.
            sel = sel.FindAll(i => i.Resident.NgsResidentId.Equals(ngsResidentId));
            if (sel.Count > 0)
            {
                foreach (ResidentGroupModel rgm in sel)
                {
                    foreach (InvestigateModel im in rgm.Investigations)
                    {
                        if (im.Complaint == 1)
                        {
                            selectedList.Add(im.InvestigateName, im.InvestigateID);
                        }
                    }
                }
            }
            return selectedList;
        }

        public void SaveNgsSurvey()
        {
            // Saves the whole OffsiteModel, so each field setter sends every field, not just the
            // one it changed.
            ServiceLocator.Current.GetInstance<IOffsiteService>().SaveSurvey(_offsiteSurvey);
        }

        public void RefreshNgsSurvey()
        {
            // Replaces the held record with a fresh one from the service and raises no
            // notification itself. Callers follow it with RaisePropertyChanged for the properties
            // they need rebound.
            _offsiteSurvey = ServiceLocator.Current.GetInstance<IOffsiteService>().GetSurvey(App.EventId);
        }

        /// <summary>
        /// Opens the investigation picker modally with the current resident and selection. Its Done
        /// callback stores the result, so _selectedList and _addInvestigationSaved are set by the
        /// time ShowDialog returns.
        /// </summary>
        void ShowAddInvestigation()
        {
            {
                var addInvestigation = new AddInvestigationForResident();
                var sm = new AddInvestigationForResidentViewModel(navigationService);
                sm.IncludeCmp = true;
                sm.Title = "Initiate One or More Investigations";
                sm.DescText = "Please select any Investigation Areas you would like to initiate for this resident.  To directly cite a tag select the FTag Initiation Investigation Area.\r\n";
                sm.SelectedResidentId = _selectedResident;
                sm.SelectedList = _selectedList;
                sm.Done += () => AddInvestigationSaveandClose(addInvestigation);
                addInvestigation.DataContext = sm;        // Set data context
                addInvestigation.Owner = Application.Current.MainWindow;
                addInvestigation.ShowDialog();
            }
        }

        public void AddInvestigationSaveandClose(AddInvestigationForResident addInvestigation)
        {
            // Copies selection, resident and staff from the dialog before closing it. The staff id
            // then stays in _selectedStaff for later calls.
            _selectedList = ((AddInvestigationForResidentViewModel)addInvestigation.DataContext).SelectedList;
            _selectedResident = ((AddInvestigationForResidentViewModel)addInvestigation.DataContext).SelectedResidentId;
            _selectedStaff = ((AddInvestigationForResidentViewModel)addInvestigation.DataContext).SelectedStaffId;
            addInvestigation.Close();
            _addInvestigationSaved = true;
            if (App.IsAccessibilityEnabled) { MessageBox.Show("Investigations have been saved.", "Information"); }
        }

        /// <summary>
        /// Opens the removal-reason dialog for a resident and surveyor; with crrOnly the dialog
        /// gets AddCRR set and Initial turned off. The result arrives through
        /// SelectRemovalReasonSaveandClose before ShowDialog returns.
        /// </summary>
        public void ShowSelectRemovalReason(string ngsResidentId, string staffID, bool bOffsite, bool crrOnly)
        {
            var directionsWindow = new SelectRemovalReason();
            var sm = new SelectRemovalReasonViewModel(navigationService);
            sm.Done += () => SelectRemovalReasonSaveandClose(directionsWindow);
            ResidentSurveyorRemovedModel residentSurveyorRemoved = new ResidentSurveyorRemovedModel();
            residentSurveyorRemoved.NgsResidentId = ngsResidentId;
            residentSurveyorRemoved.StaffId = staffID;
            residentSurveyorRemoved.EventId = App.EventId;
            if (crrOnly)
            {
                sm.AddCRR = true;
                sm.Initial = false;
            }
            sm.Offsite = bOffsite;
            sm.ResidentSurveyorRemoved = residentSurveyorRemoved;

            directionsWindow.DataContext = sm;        // Set data context
            directionsWindow.Owner = Application.Current.MainWindow;    //Flicker reduction
            directionsWindow.ShowDialog();
        }

        public void SelectRemovalReasonSaveandClose(SelectRemovalReason removalReasonWindow)
        {
            string OldReassignReason = "";

            // Reads the chosen reason from the window's dlReason list; a null SelectedValue would
            // make ToString throw.
            OldReassignReason = removalReasonWindow.dlReason.SelectedValue.ToString();
            // Reset first so a reassign from an earlier dialog does not carry over; only "07" sets
            // it.
            _reassignedReason = false;
            if (OldReassignReason == "07")
            {
                _reassignedReason = true;
            }

            removalReasonWindow.Close();
            _removalReasonSaved = true;
            if (App.IsAccessibilityEnabled) { MessageBox.Show("Removal Reason has been saved.", "Information"); }
        }

        /// <summary>
        /// Offers every facility task, present and absent for the event, sorted by name with null
        /// names last, and preselects _selectedList. Names become keys, so duplicate names make Add
        /// throw.
        /// </summary>
        void ShowFacPickMultiple()
        {
            {
                var pickMultiple = new PickMultiple();
                var sm = new PickMultipleViewModel(navigationService);
                sm.Title = "Select One or More Tasks";
                sm.DescText = "Please select any tasks you would like to link to this complaint.\r\n";
                sm.LabelText = "Task: ";
                sm.DataRequired = false;
                var selectList = new Dictionary<string, object>();
                List<FacilityTaskModel> ftms = new List<FacilityTaskModel>();
                ftms = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTasks();
                foreach (FacilityTaskModel fm in ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetAbsentFacilityTasks(App.EventId))
                {
                    ftms.Add(fm);
                }
                ftms.Sort(delegate (FacilityTaskModel x, FacilityTaskModel y)
                {
                    return x?.FacilityTaskName == null ? 1 : y?.FacilityTaskName == null ? -1 : x.FacilityTaskName.CompareTo(y.FacilityTaskName);
                });
                foreach (FacilityTaskModel ftm in ftms)
                {
                    selectList.Add(ftm.FacilityTaskName, ftm.FacilityTaskID);
                }
                sm.SourceList = selectList;
                sm.SelectedList = _selectedList;

                sm.Done += () => FacPickMultipleSaveandClose(pickMultiple);
                pickMultiple.DataContext = sm;        // Set data context
                pickMultiple.Owner = Application.Current.MainWindow;
                pickMultiple.ShowDialog();
            }

        }

        public void FacPickMultipleSaveandClose(PickMultiple pickMultiple)
        {
            // The dialog's selection replaces _selectedList, and the flag tells AddFacTask to
            // apply it.
            _selectedList = ((PickMultipleViewModel)pickMultiple.DataContext).SelectedList;
            pickMultiple.Close();
            _pickMultipleSaved = true;
            if (App.IsAccessibilityEnabled) { MessageBox.Show("Facility Tasks have been saved.", "Information"); }
        }

        /// <summary>
        /// Puts a complaint resident into closed record review through the removal dialog, set to
        /// remove only, with onsite reasons.
        /// </summary>
        public void ShowAddCRR(object o)
        {
            ComplaintResidentModel model = (ComplaintResidentModel)o;

            String MsgText = "";
            var residentModel = ServiceLocator.Current.GetInstance<IResidentService>().GetResident(model.NGSResidentId, out MsgText);

            if (MsgText != "" && MsgText != null)
            {
                MessageBox.Show(MsgText, "Error");
            }

            // Checked before the dialog and used below to decide whether the resident keeps a "Y"
            // pool status.
            bool ipHasData = ServiceLocator.Current.GetInstance<IResidentService>().ResidentHasInitialPoolData(residentModel.NgsResidentId, App.EventId);
            var addUpdateResident = new SelectRemovalReason();
            var sm = new SelectRemovalReasonViewModel(navigationService);
            sm.Done += () => AddCRRSaveandClose(addUpdateResident);
            ResidentSurveyorRemovedModel residentSurveyorRemoved = new ResidentSurveyorRemovedModel();
            residentSurveyorRemoved.NgsResidentId = model.NGSResidentId;
            residentSurveyorRemoved.StaffId = App.StaffId;
            residentSurveyorRemoved.EventId = App.EventId;
            sm.ShowCRRRemove = true;
            sm.AddCRR = true;    //Only can remove, no reassignment
            sm.Initial = false; //turn off as will not work with room number          
            sm.Offsite = false; //turn off as will default to reasons for onsite
            sm.ResidentSurveyorRemoved = residentSurveyorRemoved;

            addUpdateResident.DataContext = sm;        // Set data context
            addUpdateResident.Owner = Application.Current.MainWindow;    //Flicker reduction
            // Reset just before ShowDialog, so only a save in this dialog counts.
            _removalReasonSaved = false;
            addUpdateResident.ShowDialog();

            if (_removalReasonSaved)
            {
                // Only a pool resident with recorded data keeps "Y"; any other status, including
                // null, becomes "N".
                if ((ipHasData == false && residentModel.InitialPoolStatus == "Y") || (residentModel.InitialPoolStatus == null || residentModel.InitialPoolStatus != "Y"))
                {
                    residentModel.InitialPoolStatus = "N";
                }

                // The resident is saved as discharged with no surveyor. A cancelled dialog saves
                // nothing, but the survey is still reloaded.
                residentModel.DischargeSwitch = 1;
                residentModel.AssignedSurveyor = "";        //Assignment removed as warned
                ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(residentModel, false);
            }

            RefreshNgsSurvey();
            RaisePropertyChanged("Comp");
        }
        public void AddCRRSaveandClose(SelectRemovalReason addUpdateResident)
        {
            // Choosing the single-space blank reason does not count as saved, though the window
            // still closes and the message still shows.
            if (addUpdateResident.dlReason.SelectedValue.ToString() != " ")
            {
                _removalReasonSaved = true;
            }

            addUpdateResident.Close();
            MessageBox.Show("Resident Closed Record Review status has been updated.", "Information");
        }

    }
}
