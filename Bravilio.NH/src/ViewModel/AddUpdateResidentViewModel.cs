/*
 * Backs the resident add/update form. The constructor loads the event's survey team, interview
 * reasons and initial pool statuses into lookup dictionaries, and the properties read and write
 * through to the ResidentModel held in Resident. Setting Resident records the original surveyor
 * and pool status. CheckWarnings compares the edited values against those to decide whether a save
 * is a pool change, an unassignment or a reassignment. SaveCommand runs the validation rules and
 * these checks, which may open modal removal-reason dialogs whose callbacks set the public flag
 * fields, then saves through IResidentService and raises Done.
 */
using GalaSoft.MvvmLight.Command;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;

using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using Bravilio.Common.Controls;
using Bravilio.NH.ResidentServiceReference;
using MvvmValidation;
using System.Windows.Markup;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// Validation state comes from the base class's Validator; the rules are registered at the end
    /// of the constructor.
    /// </summary>
    public class AddUpdateResidentViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// Passed on to the view models of the removal-reason and rationale dialogs.
        /// </summary>
        readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Static, so every instance reads the same dictionary, and each constructor replaces it
        /// with a freshly built one; the other static lookups work the same way.
        /// </summary>
        private static Dictionary<string, string> ipStusList;
        private static Dictionary<string, string> staffList;
        /// <summary>
        /// True when the current staff member is a team leader on this event; it is computed once
        /// in the constructor.
        /// </summary>
        private bool _allowEditSurveyResidentId;
        /// <summary>
        /// Set true by SelectRemovalReasonSaveandClose; callers clear it before opening the modal
        /// dialog and test it after the dialog returns.
        /// </summary>
        public bool _removalReasonSaved;
        /// <summary>
        /// Set by CheckWarnings when an RO removal reason is needed but the resident has no id yet,
        /// so SaveResident asks for the reason after the first save.
        /// </summary>
        public bool _roAskIPReason;
        /// <summary>
        /// Set by SelectICRationaleSaveandClose when the identified concern rationale dialog saves.
        /// </summary>
        public bool _identifiedConcernRatonaleSaved;
        /// <summary>
        /// True when the last removal reason chosen in the dialog was code 07; CheckWarnings then
        /// keeps the original pool status.
        /// </summary>
        public bool _reassignedReason;
        private string _title = "Add/Update Resident";
        private ResidentModel _resident = null;
        /// <summary>
        /// Keyed by reason description; the value is the reason code followed by encoded flags,
        /// built in the constructor.
        /// </summary>
        private static Dictionary<string, Object> allInterviewReasons;
        private static Dictionary<string, Object> allInterviewTypes;
        /// <summary>
        /// Starts with an empty handler, so calling Done() needs no null check.
        /// </summary>
        public event Action Done = () => { };
        private Dictionary<string, Object> _transferTypes = new Dictionary<string, Object>();
        /// <summary>
        /// These hold the baseline captured when Resident is set; a single-space surveyor is stored
        /// here as an empty string.
        /// </summary>
        string _origSrvyr = "";
        string _origInitialPoolStatus = "";
        /// <summary>
        /// All lookups are fetched synchronously from services resolved through ServiceLocator.
        /// Each Dictionary.Add throws ArgumentException on a duplicate key, so a repeated staff id,
        /// reason description or status code stops construction.
        /// </summary>
        public AddUpdateResidentViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;
            SaveCommand = new ViewCommand(o => SaveResident(o));
            DeleteCommand = new ViewCommand(o => DeleteResident(o));
            ReasonsValidateCommand = new ViewCommand(o => ReasonsValidate(o));
            List<NgsSrvyTeamModel> ngsSrvyTeamM = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);
            staffList = new Dictionary<string, string>();
            // The single-space entry is the blank choice; AssignedSrvyr turns it into null and
            // CheckWarnings turns it into an empty string.
            staffList.Add(" ", " ");
            foreach (NgsSrvyTeamModel srvyTeam in ngsSrvyTeamM)
            {
                // Any one matching leader row is enough to allow editing of the survey resident
                // id.
                if (srvyTeam.LeaderSwitch == 1 && srvyTeam.StaffId == App.StaffId)
                {
                    _allowEditSurveyResidentId = true;
                }
                // Only the text before the first comma is shown, e.g. staff id S1 with name "AB,
                // CD" gives "S1-AB". A comma at index 0 fails the > 0 test, so the full name is
                // kept.
                if (srvyTeam.SurveyorName.IndexOf(",") > 0)
                {
                    staffList.Add(srvyTeam.StaffId, srvyTeam.StaffId + "-" + srvyTeam.SurveyorName.Substring(0, srvyTeam.SurveyorName.IndexOf(',')));
                }
                else
                {
                    staffList.Add(srvyTeam.StaffId, srvyTeam.StaffId + "-" + srvyTeam.SurveyorName);
                }
            }
            allInterviewReasons = new Dictionary<string, Object>();
            var interviewReasons = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT_INTRVW_RSN", "RSN_INTRVW_CD");
            foreach (LookupValueModel lvm in interviewReasons)
            {
                // Trace: Value "03" is stored as "03~0~0", "06" as "06~0~1" and "01" as "01~1".
                if (lvm.Value != "01" && lvm.Value != "06")
                {
                    allInterviewReasons.Add(lvm.ValDesc, lvm.Value + "~0~0"); //code + (onlyReason + canOverride)
                }
                else if (lvm.Value != "01")
                {
                    allInterviewReasons.Add(lvm.ValDesc, lvm.Value + "~0~1"); //code + (onlyReason + canOverride)
                }
                else if (lvm.Value == "01")
                {
                    allInterviewReasons.Add(lvm.ValDesc, lvm.Value + "~1"); //code + (selectAll)
                }
            }
            allInterviewTypes = new Dictionary<string, Object>();
            allInterviewTypes.Add("RI", "RI");
            allInterviewTypes.Add("RO", "RO");
            allInterviewTypes.Add("RR", "RR");

            // "U" goes in first as the display entry for a null status; InitialPoolStus maps
            // between the two.
            ipStusList = new Dictionary<string, string>();
            ipStusList.Add("U", "Unknown");
            var ipStusArr = ServiceLocator.Current.GetInstance<ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT", "INITL_POOL_STUS_CD");
            foreach (LookupValueModel lvm in ipStusArr)
            {
                ipStusList.Add(lvm.Value, lvm.ValDesc);
            }

            ConfigureValidationRules();
        }

        public string Title
        {
            get { return _title; }
        }

        public Dictionary<string, string> StaffList
        {
            get { return staffList; }
        }

        /// <summary>
        /// Edits go straight into the current ResidentModel. With no Resident the getter returns
        /// null and the setter ignores the value; ResidentFirstName follows the same pattern.
        /// </summary>
        public string ResidentLastName
        {
            get { return Resident != null ? Resident.LastName : null; }
            set
            {
                if (Resident == null) return;
                if (Resident.LastName != value)
                {
                    Resident.LastName = value;
                    RaisePropertyChanged(() => ResidentLastName);
                    // Validating just this property refreshes its required-field error on each
                    // change.
                    Validator.Validate(() => ResidentLastName);
                }
            }
        }

        public string ResidentFirstName
        {
            get { return Resident != null ? Resident.FirstName : null; }
            set
            {
                if (Resident == null) return;
                if (Resident.FirstName != value)
                {
                    Resident.FirstName = value;
                    RaisePropertyChanged(() => ResidentFirstName);
                    Validator.Validate(() => ResidentFirstName);
                }
            }
        }

        /// <summary>
        /// True only when the resident has a reason with code 06. ReasonsValidate raises its change
        /// notification, and the Rationale validation rule reads it.
        /// </summary>
        public bool bNeedsRationale
        {
            get
            {
                // A null Resident or reason collection leaves tMP null, so no rationale is needed.
                List<ResidentInterviewReasonModel> tMP = Resident?.ResidentInterviewReasons != null ? new List<ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons) : null;
                if (tMP != null)
                    tMP.Exists(it => it.ReasonInterviewedCode == "06");
                else
                    return false;
                return tMP.Exists(it => it.ReasonInterviewedCode == "06");
            }
        }

        /// <summary>
        /// The leader flag comes from the constructor's team scan, while both resident numbers are
        /// re-read on every get.
        /// </summary>
        public bool AllowEditSurveyResidentId
        {
            get
            {
                // can edit survey resident ID if MDS# not written, survey resident num exists and current staff is team leader
                if (Resident.MdsResidentNum != 0 || Resident?.SurveyResidentNum == 0)
                {
                    return false;
                }

                return _allowEditSurveyResidentId;
            }
        }

        /// <summary>
        /// These read straight from Resident, which must be set before they are read.
        /// </summary>
        public long MDSResidentNum
        {
            get { return Resident.MdsResidentNum; }
        }

        public string SANGSResidentId
        {
            get { return Resident.SANgsResidentId; }
        }

        public int DischargeSwitch
        {
            get { return Resident.DischargeSwitch; }
        }

        /// <summary>
        /// Holds the free text of the code 06 reason. The getter returns null unless that reason
        /// exists and its text is non-empty.
        /// </summary>
        public string Rationale
        {
            get
            {
                if (Resident != null)
                {
                    List<ResidentInterviewReasonModel> tMP = new List<ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons);
                    if (!tMP.Exists(it => it.ReasonInterviewedCode == "06" && it.ReasonOtherText?.Length > 0))
                    {
                        return null;
                    }

                    return tMP.Find(it => it.ReasonInterviewedCode == "06").ReasonOtherText;
                }
                return null;
            }
            set
            {
                if (Resident == null) return;
                if (Resident.ResidentInterviewReasons == null) return;
                List<ResidentInterviewReasonModel> tmp = new List<ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons);
                // With no code 06 reason the value is discarded, because the text is stored on
                // that reason and not on the resident.
                ResidentInterviewReasonModel irm = tmp.Find(it => it.ReasonInterviewedCode == "06");
                if (irm != null)
                {
                    if (irm.ReasonOtherText != value)
                    {
                        irm.ReasonOtherText = value;
                        RaisePropertyChanged(() => Rationale);
                        Validator.Validate(() => Rationale);
                    }
                }
            }
        }

        public Dictionary<string, Object> AllInterviewReasons
        {
            get { return allInterviewReasons; }
        }

        public Dictionary<string, Object> AllInterviewTypes
        {
            get { return allInterviewTypes; }
        }

        public Dictionary<string, string> IPStusList
        {
            get { return ipStusList; }
        }

        /// <summary>
        /// Shows a null status as "U" and stores "U" back as null, so the Unknown entry of
        /// IPStusList round-trips to no value.
        /// </summary>
        public string InitialPoolStus
        {
            get
            {
                string iPStus = Resident.InitialPoolStatus;
                if (iPStus == null)
                    iPStus = "U";
                return iPStus;
            }
            set
            {
                if (value == "U")
                    Resident.InitialPoolStatus = null;
                else
                    Resident.InitialPoolStatus = value;
            }
        }

        /// <summary>
        /// The single-space blank choice from StaffList is stored as null.
        /// </summary>
        public string AssignedSrvyr
        {
            get { return Resident.AssignedSurveyor; }
            set
            {
                if (value != " ")
                    Resident.AssignedSurveyor = value;
                else
                    Resident.AssignedSurveyor = null;
            }
        }

        /// <summary>
        /// Command for saving the current resident.
        /// </summary>
        public ICommand SaveCommand { get; set; }

        /// <summary>
        /// Comand for Deleting the current resident.
        /// </summary>
        public ICommand DeleteCommand { get; set; }

        /// <summary>
        /// Command for cheking if Rationale is required
        /// </summary>
        public ICommand ReasonsValidateCommand { get; set; }

        /// <summary>
        /// Assigning a resident resets the baseline that CheckWarnings compares against. Assigning
        /// the same instance again is ignored, so the baseline stays as it was.
        /// </summary>
        public ResidentModel Resident
        {
            get { return _resident; }
            set
            {
                if (_resident == value)
                    return;
                _resident = value;
                _title = "Add/Update Resident #" + _resident.SurveyResidentNum;
                _origSrvyr = _resident.AssignedSurveyor;
                // Normalized so the empty-or-null tests in CheckWarnings treat a blank choice as
                // no surveyor.
                if (_origSrvyr == " ")
                {
                    _origSrvyr = "";
                }
                _origInitialPoolStatus = _resident.InitialPoolStatus;
                // For offsite residents the U and M choices are removed from the shared static
                // list, so every instance stops showing them until a constructor rebuilds the
                // list.
                if (_resident.OffsiteSwitch == 1)
                {
                    ipStusList.Remove("U"); //New Resident from CMS
                    ipStusList.Remove("M"); //Sample: Unable to determine - See Clinical Judgment
                }
                RaisePropertyChanged(() => Resident);
            }
        }

        /// <summary>
        /// Brings Resident.ResidentInterviewReasons in line with the multi-select box passed as the
        /// command parameter, taking the values of its selected items as reason codes. When the box
        /// text reads "All", code 06 is not added.
        /// </summary>
        private void ReasonsValidate(object o)
        {
            Dictionary<string, Object> tagSelected = ((MultiSelectComboBox)o).SelectedItems;
            String reasons = ((MultiSelectComboBox)o).Text;
            // With no existing reasons, a new collection is built from the selection and replaces
            // the old one.
            if (Resident.ResidentInterviewReasons == null || Resident.ResidentInterviewReasons.Count == 0)
            {
                ObservableCollection<ResidentInterviewReasonModel> residentInterviewReasons = new ObservableCollection<ResidentInterviewReasonModel>();
                foreach (KeyValuePair<string, Object> item in tagSelected)
                {
                    if (reasons != "All" || reasons == "All" && item.Value.ToString() != "06")
                    {
                        residentInterviewReasons.Add(new ResidentInterviewReasonModel { EventId = App.EventId, ReasonInterviewedCode = item.Value.ToString(), NgsResidentId = Resident.NgsResidentId });
                    }
                }
                Resident.ResidentInterviewReasons = residentInterviewReasons;

            }
            else
            {
                // Codes are collected first and removed afterwards, because removing from the
                // collection while a foreach runs over it throws InvalidOperationException. Code
                // 01 is kept even when it is deselected.
                List<string> codesToRemove = new List<string>();
                foreach (ResidentInterviewReasonModel residentInterview in Resident.ResidentInterviewReasons)
                {
                    if (tagSelected.ContainsValue(residentInterview.ReasonInterviewedCode) == false && residentInterview.ReasonInterviewedCode != "01")
                    {
                        codesToRemove.Add(residentInterview.ReasonInterviewedCode);
                    }
                }
                foreach (string codeToRemove in codesToRemove)
                {
                    List<ResidentInterviewReasonModel> tmp = new List<ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons);
                    ResidentInterviewReasonModel resM = tmp.Find(it => it.ReasonInterviewedCode == codeToRemove);
                    Resident.ResidentInterviewReasons.Remove(resM);
                }
                // Each pass takes a fresh snapshot, so a code added earlier in this loop is not
                // added twice. Trace: existing {01, 03, 06}, selection {03, 05}, text not "All":
                // 06 is removed, 01 is kept and 05 is added, giving {01, 03, 05}, and
                // bNeedsRationale becomes false.
                foreach (KeyValuePair<string, Object> item in tagSelected)
                {
                    List<ResidentInterviewReasonModel> tmp = new List<ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons);
                    if (!tmp.Exists(it => it.ReasonInterviewedCode == item.Value.ToString()))
                    {
                        if (reasons != "All" || reasons == "All" && item.Value.ToString() != "06")
                        {
                            Resident.ResidentInterviewReasons.Add(new ResidentInterviewReasonModel { EventId = App.EventId, ReasonInterviewedCode = item.Value.ToString(), NgsResidentId = Resident.NgsResidentId });
                        }
                    }
                }
            }
            // Notifies the view because the presence of code 06 can change here.
            RaisePropertyChanged(() => bNeedsRationale);

        }

        public string TransferResidentID { get; set; }

        public Dictionary<string, Object> TransferTypes
        {
            get { return _transferTypes; }
            set
            {
                if (_transferTypes != value)
                {
                    _transferTypes = value;
                    RaisePropertyChanged(() => TransferTypes);
                }
            }
        }

        /// <summary>
        /// Each read calls the service again and returns a new collection holding only residents
        /// whose initial pool status is "Y".
        /// </summary>
        public ObservableCollection<ResidentModel> AllResidents
        {
            get
            {
                return new ObservableCollection<ResidentModel>(ServiceLocator.Current.GetInstance<IResidentService>().
                    GetResidentsForEvent(App.EventId, false).FindAll(resident => (resident.InitialPoolStatus != null && resident.InitialPoolStatus.Equals("Y"))));
            }
        }

        /// <summary>
        /// CanSave may open dialogs and change Resident before the save. The resident returned by
        /// the service then replaces Resident, which resets the title and the baseline surveyor and
        /// pool status.
        /// </summary>
        private void SaveResident(object o)
        {
            if (CanSave())
            {
                ResidentModel residentM = ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(Resident, false);
                // The deferred RO removal reason is recorded against the id of the newly saved
                // resident, and the prompt and dialog repeat until the dialog callback sets
                // _removalReasonSaved.
                if (_roAskIPReason)
                {
                    //R/O showing sample must have removal reason
                    _removalReasonSaved = false;
                    ShowSelectRemovalReason(residentM.NgsResidentId, App.StaffId, Resident.OffsiteSwitch == 1, false, true);
                    while (!_removalReasonSaved)
                    {
                        if (MessageBox.Show("A reason is required to continue.", "Confirm Save", MessageBoxButton.OK) == MessageBoxResult.OK)
                        {
                            ShowSelectRemovalReason(residentM.NgsResidentId, App.StaffId, Resident.OffsiteSwitch == 1, false, true);
                        }
                    }
                }
                Resident = residentM; //updatesProperties
                Done();
            }
        }


        /// <summary>
        /// The service's message is shown in both cases, but Done is raised only when the service
        /// reports success.
        /// </summary>
        private void DeleteResident(object o)
        {
            DeleteResidentResponse dRR = ServiceLocator.Current.GetInstance<IResidentService>().DeleteResident(Resident.NgsResidentId);
            if (dRR.success)
            {
                MessageBox.Show(dRR.message, "Success");
                Done();
            }
            else
            {
                MessageBox.Show(dRR.message, "Error");
            }
        }

        /// <summary>
        /// CheckWarnings is called before the results are combined. Its prompts therefore appear,
        /// and its edits to Resident take effect, even when a required field is missing.
        /// </summary>
        private bool CanSave()
        {
            Validator.ValidateAll();
            bool noWarnings = CheckWarnings();
            return Validator.GetResult().IsValid && noWarnings;
        }

        /// <summary>
        /// Compares the edited resident with the baseline, normalizes blank values, asks the user
        /// to confirm risky changes and may rewrite AssignedSurveyor, InitialPoolStatus and
        /// DischargeSwitch. It returns false when the user declines or the sample is finalized.
        /// Trace: baseline surveyor empty and status null, user sets status Y outside an RO
        /// comparative survey. The staff member becomes the surveyor, no reassignment is flagged
        /// because there was no original surveyor, and it returns true.
        /// </summary>
        private bool CheckWarnings()
        {
            string newSrvyrId = "";
            bool hasConcern = false;
            _roAskIPReason = false;
            // A resident with no id has never been saved, so it is treated as having no concerns.
            if (Resident.NgsResidentId != null)
                hasConcern = ServiceLocator.Current.GetInstance<IResidentService>().ResidentHasInitialPoolData(Resident.NgsResidentId, App.EventId);
            // This is the staff id passed to the RO removal-reason dialog: the original surveyor,
            // or the current staff member when there was none.
            if (_origSrvyr == "" || _origSrvyr == null)
            { newSrvyrId = App.StaffId; }
            else
            { newSrvyrId = _origSrvyr; }
            // Blank and unset surveyors become an empty string so the checks below can compare
            // with "". A null surveyor stays null only when the baseline is null too.
            if (Resident.AssignedSurveyor == " " || (Resident.AssignedSurveyor == null && _origSrvyr != null))
            {
                Resident.AssignedSurveyor = "";
            }
            // "U" means no status, matching InitialPoolStus.
            if (Resident.InitialPoolStatus == "U")
            {
                Resident.InitialPoolStatus = null;
            }
            bool crrOnly = false;
            bool removeFromSample = false;
            bool unassign = false;
            bool reassignResident = false;
            // The pool-status block runs only when the status differs from the baseline.
            if (_origInitialPoolStatus != Resident.InitialPoolStatus)
            {
                // Sample status "F" blocks any change to the pool status.
                if (ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurvey(App.EventId).SampleStatus == "F")
                {
                    MessageBox.Show("Initial Pool status may not be changed once the sample has been finalized.", "Warning");
                    return false;
                }
                // Declining restores the baseline status and aborts the save.
                if (Resident.InitialPoolStatus != "Y" && _origInitialPoolStatus == "Y" && hasConcern)
                {
                    if (MessageBox.Show("This resident has concerns. Are you sure you want to remove the resident and concerns from the initial pool?", "Confirm Save", MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        Resident.InitialPoolStatus = _origInitialPoolStatus;
                        return false;
                    }
                }
                // An offsite resident leaving the pool loses its surveyor. Unless discharged, it
                // is also flagged for removal from the sample and for unassignment, which needs a
                // removal reason further on.
                if (Resident.OffsiteSwitch == 1 && Resident.InitialPoolStatus != "Y" && _origInitialPoolStatus == "Y")
                {
                    Resident.AssignedSurveyor = "";
                    if (Resident.DischargeSwitch != 1)
                    {
                        removeFromSample = true;
                        unassign = true;
                    }
                }
                else if (Resident.InitialPoolStatus == "Y" || Resident.InitialPoolStatus == "M")
                {
                    // Entering Y or M assigns the resident to the current staff member. This
                    // counts as a reassignment when a different surveyor held the resident before.
                    Resident.AssignedSurveyor = App.StaffId;
                    if (_origSrvyr != "" && _origSrvyr != null && Resident.AssignedSurveyor != "" && _origSrvyr != Resident.AssignedSurveyor)
                    {
                        reassignResident = true;
                    }
                    // In an RO comparative survey, a new Y that differs from the SA status needs a
                    // removal reason. It is asked for now when the resident has an id; otherwise
                    // it is deferred through _roAskIPReason until SaveResident has one.
                    if (App.IsROComparativeSurvey && Resident.InitialPoolStatus == "Y" && _origInitialPoolStatus != "Y" && Resident.SAInitialPoolStatus != "Y")
                    {
                        //RO must have removal reason
                        if (Resident.NgsResidentId != null)
                        {
                            _removalReasonSaved = false;
                            ShowSelectRemovalReason(Resident.NgsResidentId, newSrvyrId, Resident.OffsiteSwitch == 1, false, true);
                            if ((!_removalReasonSaved) && (!_removalReasonSaved))
                            {
                                // Declining aborts. Accepting restores the baseline surveyor and
                                // status and marks the reason as settled.
                                if (MessageBox.Show("A reason is required to update initial pool status.  Do you wish to save with the original surveyor?", "Confirm Save", MessageBoxButton.YesNo) == MessageBoxResult.No)
                                {
                                    return false;
                                }
                                Resident.AssignedSurveyor = _origSrvyr;
                                Resident.InitialPoolStatus = _origInitialPoolStatus;
                                _removalReasonSaved = true;
                            }
                        }
                        else
                        {
                            _roAskIPReason = true;
                        }

                    }
                }
                // A resident outside the pool keeps no surveyor.
                if (Resident.InitialPoolStatus == "N" || Resident.InitialPoolStatus == null)
                {
                    Resident.AssignedSurveyor = "";
                }
            }
            // The surveyor block applies only to residents that have a survey resident number.
            if (_origSrvyr != Resident.AssignedSurveyor && Resident.SurveyResidentNum != 0)
            {
                //Unassinging, removing crrs
                if (_origSrvyr != "" && _origSrvyr != null && Resident.AssignedSurveyor == "" && _origInitialPoolStatus == "Y" && hasConcern)
                {
                    if (MessageBox.Show("This resident has concerns. Are you sure you want to remove the resident and concerns from the initial pool?", "Confirm Save", MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        Resident.AssignedSurveyor = _origSrvyr;
                        Resident.InitialPoolStatus = _origInitialPoolStatus;
                        return false;
                    }
                }
                // Branch order: an offsite resident losing its surveyor is unassigned unless
                // discharged; a change to another surveyor is a reassignment; any other clearing
                // of the surveyor sets the status to N.
                if (_origSrvyr != "" && _origSrvyr != null && Resident.AssignedSurveyor == "" && Resident.OffsiteSwitch == 1)
                {
                    if (Resident.DischargeSwitch != 1)
                    {
                        unassign = true;
                    }
                }
                else if (_origSrvyr != "" && _origSrvyr != null && Resident.AssignedSurveyor != "")
                {
                    reassignResident = true;
                }
                //Unassign
                else if (_origSrvyr != null && _origSrvyr.Trim() != "" && Resident.AssignedSurveyor.Trim() == "")
                {
                    Resident.InitialPoolStatus = "N";
                }
            }
            // Unassignment asks for a removal reason, except in an RO comparative survey, where
            // the reason counts as given.
            if (unassign)
            {
                //unassign must have removal reason
                _removalReasonSaved = false;
                if (!App.IsROComparativeSurvey)
                {
                    ShowSelectRemovalReason(Resident.NgsResidentId, _origSrvyr, Resident.OffsiteSwitch == 1, crrOnly, false);
                }
                else
                {
                    _removalReasonSaved = true;
                    _reassignedReason = false;
                }
                if (!_removalReasonSaved)
                {
                    //no reason dont unassign
                    if (MessageBox.Show("A removal reason is required to unassign this resident.  Do you wish to save with the original surveyor?", "Confirm Save", MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        return false;
                    }
                    Resident.AssignedSurveyor = _origSrvyr;
                    Resident.InitialPoolStatus = _origInitialPoolStatus;
                    _removalReasonSaved = true;
                }
                else if (_reassignedReason == true)
                {
                    //reassigned - don't reset inital pool status
                    Resident.InitialPoolStatus = _origInitialPoolStatus;
                }
                else
                {
                    if (removeFromSample == false)
                    {
                        Resident.InitialPoolStatus = "N";
                    }
                    Resident.DischargeSwitch = 1;
                }
            }
            // Builds the confirmation from StaffList display names. Outside sample statuses S and
            // F it also says that answers and notes will be copied to the new surveyor. Declining
            // aborts the save.
            if (reassignResident)
            {
                NgsSurveyModel nswMod = ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurvey(App.EventId);
                // A surveyor id that is not on this event's team is shown as the id itself.
                string origName, newName;
                if (!staffList.TryGetValue(_origSrvyr, out origName)) origName = _origSrvyr;
                if (!staffList.TryGetValue(Resident.AssignedSurveyor, out newName)) newName = Resident.AssignedSurveyor;
                string confirmReassign = Resident.FullName + " is already assigned to surveyor: " + origName + ".  " + "Do you wish to reassign them to: " + newName + "?";
                if (nswMod.SampleStatus != "S" && nswMod.SampleStatus != "F")
                {
                    confirmReassign = confirmReassign + " All answers and notes made by " + origName + " about this resident shall be copied and made accessible to " + newName + ".";
                }
                if (MessageBox.Show(confirmReassign, "Confirm Reassignment", MessageBoxButton.YesNo) == MessageBoxResult.No)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// The Rationale rule passes when no code 06 reason exists or its text is non-empty, so it
        /// follows bNeedsRationale.
        /// </summary>
        private void ConfigureValidationRules()
        {
            Validator.AddRule(() => ResidentLastName,
                () => RuleResult.Assert(!string.IsNullOrEmpty(ResidentLastName), "Last Name is required"));
            Validator.AddRule(() => ResidentFirstName,
                () => RuleResult.Assert(!string.IsNullOrEmpty(ResidentFirstName), "First Name is required"));
            Validator.AddRule(() => Rationale,
                () => RuleResult.Assert(!bNeedsRationale || !string.IsNullOrEmpty(Rationale), "Rationale for this resident being marked as Identified Concern is required"));        
        }

        /// <summary>
        /// ShowDialog blocks until the window closes, so callers read _removalReasonSaved right
        /// after this returns. The Done callback sets it when a reason is saved.
        /// </summary>
        private void ShowSelectRemovalReason(string ngsResidentId, string staffID, bool bOffsite, bool crrOnly, bool roAdd)
        {
            SelectRemovalReason selectRemovalReason = new SelectRemovalReason();
            SelectRemovalReasonViewModel cNVM = new SelectRemovalReasonViewModel(this.navigationService);
            cNVM.Done += () => SelectRemovalReasonSaveandClose(selectRemovalReason);
            ResidentSurveyorRemovedModel srr = new ResidentSurveyorRemovedModel();
            srr.NgsResidentId = ngsResidentId;
            srr.StaffId = staffID;
            srr.EventId = App.EventId;
            if (crrOnly)
            {
                cNVM.AddCRR = true;
                cNVM.Initial = false;
                cNVM.ROAddIP = false;
            }
            // roAdd is applied after crrOnly, so its settings win when both are true. With neither
            // set, the dialog view model keeps its own defaults for those three flags.
            if (roAdd)
            {
                cNVM.AddCRR = false;
                cNVM.Initial = false;
                cNVM.ROAddIP = true;
            }
            cNVM.Offsite = bOffsite;
            cNVM.ResidentSurveyorRemoved = srr;
            selectRemovalReason.DataContext = cNVM;
            selectRemovalReason.Owner = Application.Current.MainWindow;
            selectRemovalReason.ShowDialog();
        }

        /// <summary>
        /// Uses the same modal pattern for the identified concern rationale; its callback sets
        /// _identifiedConcernRatonaleSaved.
        /// </summary>
        private void ShowSelectICRationale(ResidentInterviewReasonModel srrM)
        {
            SelectICRationale selectICRationale = new SelectICRationale();
            SelectICRationaleViewModel cNVM = new SelectICRationaleViewModel(this.navigationService);
            cNVM.Done += () => SelectICRationaleSaveandClose(selectICRationale);
            cNVM.ResidentInterviewReason = srrM;
            selectICRationale.DataContext = cNVM;
            selectICRationale.Owner = Application.Current.MainWindow;
            selectICRationale.ShowDialog();
        }


        /// <summary>
        /// Runs as the dialog view model's Done handler. It reads the chosen reason code from
        /// dlReason, flags code 07 as a reassignment for CheckWarnings, closes the window and marks
        /// the reason saved.
        /// </summary>
        public void SelectRemovalReasonSaveandClose(SelectRemovalReason selectRemovalReason)
        {
            string removalReason = selectRemovalReason.dlReason.SelectedValue.ToString();
            _reassignedReason = false;
            if (removalReason == "07") {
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
    }
}
