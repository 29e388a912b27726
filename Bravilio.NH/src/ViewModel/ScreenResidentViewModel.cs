/*
 * Backs two dialogs: one decides whether a resident belongs in the initial pool, and one records
 * why a care area is removed for a resident. For the pool screen, the view binds to Resident,
 * IPStusList and AllInterviewReasons. SaveCommand runs SaveResident, which calls CanSave, which
 * calls CheckWarnings. CheckWarnings may show confirmation boxes and open the removal-reason
 * dialog modally, and it may change or roll back the resident's status and surveyor before the
 * service save. ReasonsValidateCommand keeps the resident's interview-reason collection in step
 * with a multi-select combo box, and it may open the identified-concern rationale dialog. Both
 * nested dialogs report back through Done callbacks that set the public flag fields, and the code
 * reads those flags after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Bravilio.Common.Controls;
using GalaSoft.MvvmLight.Command;
using Microsoft.Practices.ServiceLocation;
using MvvmValidation;

namespace Bravilio.NH.ViewModel
{
    public class ScreenResidentViewModel : ValidatableViewModelBase
    {
        /// <summary>
        /// Only passed on to the nested dialog view models created by ShowSelectICRationale and
        /// ShowSelectRemovalReason.
        /// </summary>
        private readonly Service.IFrameNavigationService navigationService;

        /// <summary>
        /// Static, so every instance shares it. The constructor rebuilds it, and the Resident
        /// setter can remove entries, which affects the shared dictionary until the next instance
        /// is built.
        /// </summary>
        private static Dictionary<String, String> ipStusList;
        /// <summary>
        /// Keyed by description. Each value is the code plus a suffix chosen in the constructor, so
        /// the view gets both in one string.
        /// </summary>
        private static Dictionary<String, object> allInterviewReasons;
        private String _title = "Is the Resident in the Initial Pool?";
        private String _origInitialPoolStatus = "";
        private Model.ResidentModel _resident;
        private String _sampleStatus = "";

        /// <summary>
        /// Starts with an empty handler, so Done.Invoke() never meets a null delegate even when
        /// nothing has subscribed.
        /// </summary>
        public event Action Done = () => { };

        /// <summary>
        /// Flags set by the dialog callbacks. Callers reset a flag, open a modal dialog, then read
        /// it: true means the dialog's Done path ran and false means it was closed some other way.
        /// </summary>
        public bool _identifiedConcernRatonaleSaved;
        public bool _removalReasonSaved;
        /// <summary>
        /// Set only when the chosen removal reason code is "07". CheckWarnings then restores the
        /// original pool status instead of marking the resident discharged.
        /// </summary>
        public bool _reassignedReason;

        public ScreenResidentViewModel(Service.IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            SaveCommand = new ViewCommand(o =>
            {
                SaveResident(o);
            });

            ReasonsValidateCommand = new ViewCommand(o => { ReasonsValidate(o); });

            allInterviewReasons = new Dictionary<String, object>();

            // Suffix encoding: code "01" gets "~1", code "06" gets "~0~1" through the second
            // branch, and every other code gets "~0~0". For example "03" becomes "03~0~0".
            foreach (var tmp in ServiceLocator.Current.GetInstance<Service.ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT_INTRVW_RSN", "RSN_INTRVW_CD", null))
            {
                if (tmp.Value != "01" && tmp.Value != "06")
                    allInterviewReasons.Add(tmp.ValDesc, tmp.Value + "~0~0");
                else if (tmp.Value != "01")
                    allInterviewReasons.Add(tmp.ValDesc, tmp.Value + "~0~1");
                else if (tmp.Value == "01")
                    allInterviewReasons.Add(tmp.ValDesc, tmp.Value + "~1");
            }

            // "U" is added ahead of the looked-up statuses because a null InitialPoolStatus is
            // shown as "U" and saved back as null. A lookup row with value "U" would make Add
            // throw.
            ipStusList = new Dictionary<String, String>();
            ipStusList.Add("U", "Unknown");

            foreach (var tmp in ServiceLocator.Current.GetInstance<Service.ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_RSDNT", "INITL_POOL_STUS_CD", null))
            {
                ipStusList.Add(tmp.Value, tmp.ValDesc);
            }
            

            // Read once per instance. Changes to the survey's sample status after construction are
            // not reflected here.
            var ngsSurveyThin = ServiceLocator.Current.GetInstance<Service.INgsSurveyService>().GetNgsSurveyThin(App.EventId);
            _sampleStatus = ngsSurveyThin.SampleStatus;

            ConfigureValidationRules();
        }

        public String Title
        {
            get { return _title; }
        }

        public String SampleStatus
        {
            get { return _sampleStatus; }
        }

        /// <summary>
        /// Mirrors the ReasonOtherText of the code "06" interview reason.
        /// </summary>
        public String Rationale
        {
            get
            {
                // The getter returns null unless a "06" entry exists with non-empty text. So an
                // entry whose text is "" reads as null, and a list without "06" also gives null.
                if (Resident != null && Resident.ResidentInterviewReasons != null)
                {
                    List<Model.ResidentInterviewReasonModel> list = new List<Model.ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons);
                    if (!list.Exists(it => it.ReasonInterviewedCode == "06" && it.ReasonOtherText?.Length > 0))
                        return null;
                    return list.Find(it => it.ReasonInterviewedCode == "06").ReasonOtherText;
                }
                return null;
            }
            set
            {
                if (Resident == null)
                    return;
                if (Resident.ResidentInterviewReasons == null)
                    return;
                // The setter only edits an existing "06" entry and never creates one. It raises
                // change notification and revalidates only when the text actually differs.
                List<Model.ResidentInterviewReasonModel> tmp = new List<Model.ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons);
                var tmpRIR = tmp.Find(it => it.ReasonInterviewedCode == "06");
                if (tmpRIR != null && tmpRIR.ReasonOtherText != value)
                {
                    tmpRIR.ReasonOtherText = value;
                    RaisePropertyChanged("Rationale");
                    Validator.Validate("Rationale");
                }
            }
        }


        public Dictionary<String, object> AllInterviewReasons
        {
            get { return allInterviewReasons; }
        }

        public Dictionary<String, string> IPStusList
        {
            get { return ipStusList; }
        }

        public ICommand SaveCommand { get; set; }

        public ICommand ReasonsValidateCommand { get; set; }


        /// <summary>
        /// Assigning a different resident also rebuilds the title, remembers the starting pool
        /// status in _origInitialPoolStatus for CheckWarnings, and, for offsite residents, removes
        /// "U" and "M" from the shared status list. The new value must not be null, because it is
        /// dereferenced right away.
        /// </summary>
        public Model.ResidentModel Resident
        {
            set
            {
                if (_resident != value)
                {
                    _resident = value;
                    _title = "Is Resident #" + _resident.SurveyResidentNum + " in the Initial Pool?";
                    _origInitialPoolStatus = _resident.InitialPoolStatus;

                    if (_resident.OffsiteSwitch == 1)
                    {
                        ipStusList.Remove("U");
                        ipStusList.Remove("M");
                    }

                    RaisePropertyChanged("ResidentIP");
                    RaisePropertyChanged("Resident");
                }
            }
            get { return _resident; }
        }

        public String IPScreeningText
        {
            get
            {
                // The service is queried on every read and only for RO comparative surveys.
                // Resident must already be set.
                if (App.IsROComparativeSurvey)
                    return ServiceLocator.Current.GetInstance<Service.IResidentService>().GetRoCompIPScreeningCriteriaForResidentAndEvent(App.EventId, Resident.NgsResidentId);
                return "";
                
            }
        }

        public String IPScreeningTitle
        {
            get
            {
                if (App.IsROComparativeSurvey)
                    return "SA Qualified Candidate:";
                return "";
            }
        }

        public String InitialPoolStus
        {
            get
            {
                // Null maps to "U" so the combo box has a matching key. SaveResident maps "U" back
                // to null, so the two stay symmetric.
                return Resident.InitialPoolStatus ?? "U";
            }
        }

        /// <summary>
        /// The command parameter is the selected status code. A null parameter keeps the current
        /// status, and the validation and warning checks still run.
        /// </summary>
        private void SaveResident(Object o)
        {
            if (o != null)
            {
                var tmpVal = (String)o;

                if (tmpVal == "U")
                    tmpVal = null; 

                Resident.InitialPoolStatus = tmpVal;
            }
            
            // The save and Done happen only when validation passes and CheckWarnings returns true.
            // CheckWarnings may already have changed Resident by then.
            if (CanSave())
            {
                Model.NgsLogging.logMsg(Model.NgsLogging.LogLevel.INFO, "LTCSP IP Stus Test", "Before save");

                ServiceLocator.Current.GetInstance<Service.IResidentService>().SaveResident(Resident, false);

                Model.NgsLogging.logMsg(Model.NgsLogging.LogLevel.INFO, "LTCSP IP Stus Test", "After save");

                Done.Invoke();
            }
        }

        private bool CanSave()
        {
            Validator.ValidateAll();
            // Evaluated before the && on purpose of ordering: the warning dialogs always run, even
            // when validation has failed.
            bool warningsCheck = CheckWarnings();
            return Validator.GetResult().IsValid  && warningsCheck;
        }

        /// <summary>
        /// Returns false only when the user answers No to the concerns confirmation or to the
        /// removal-reason prompt. Every other path returns true, possibly after rolling the status
        /// back to its original value. Nothing happens unless the status differs from the value
        /// captured when Resident was assigned.
        /// </summary>
        private bool CheckWarnings()
        {
            String oldSurveyor = Resident.AssignedSurveyor;
            // Defaults to the current staff member and is replaced by the resident's existing
            // surveyor when there is one. It is the staff id recorded on the removal-reason model.
            String possibleOldSurveyorId = App.StaffId;

            Model.NgsLogging.logMsg(Model.NgsLogging.LogLevel.INFO, "LTCSP IP Stus Test", "Before has data check and all warnings");

            bool bResidentHasData = ServiceLocator.Current.GetInstance<Service.IResidentService>().ResidentHasInitialPoolData(Resident.NgsResidentId, App.EventId);

            Model.NgsLogging.logMsg(Model.NgsLogging.LogLevel.INFO, "LTCSP IP Stus Test", "After has data check");

            if (oldSurveyor != null && oldSurveyor != "")
            {
                possibleOldSurveyorId = oldSurveyor;
            }

            // mngsS is the current user's team record and poNgsS is the previous surveyor's. Both
            // supply names for the reassignment message.
            Model.NgsSrvyTeamModel mngsS = ServiceLocator.Current.GetInstance<Service.INgsSrvyTeamService>().GetNgsSrvyTeam(App.EventId, App.StaffId);
            Model.NgsSrvyTeamModel poNgsS = null;
            if (oldSurveyor != null && oldSurveyor != "")
            {
                poNgsS = ServiceLocator.Current.GetInstance<Service.INgsSrvyTeamService>().GetNgsSrvyTeam(App.EventId, oldSurveyor);
            }

            if (_origInitialPoolStatus != Resident.InitialPoolStatus)
            {
                // Leaving "Y" while initial-pool data exists needs explicit confirmation. No
                // restores the original status and aborts the save.
                if (Resident.InitialPoolStatus != "Y" && _origInitialPoolStatus == "Y" && bResidentHasData)
                {
                    if (MessageBox.Show("This resident has concerns. Are you sure you want to remove the resident and concerns from the initial pool?", "Confirm Save", MessageBoxButton.YesNo) == MessageBoxResult.No)
                    {
                        Resident.InitialPoolStatus = _origInitialPoolStatus;
                        return false;
                    }
                }

                // Offsite resident leaving "Y": the surveyor is cleared first. If the resident is
                // not already discharged, a removal reason is needed. RO comparative surveys skip
                // the dialog and count as a saved, non-reassigned reason.
                if (Resident.OffsiteSwitch  == 1 && Resident.InitialPoolStatus != "Y" && _origInitialPoolStatus == "Y")
                {
                    Resident.AssignedSurveyor = "";
                    if (Resident.DischargeSwitch != 1)
                    {

                        _removalReasonSaved = false;

                        if (!App.IsROComparativeSurvey)
                        {
                            // ShowDialog blocks, so _removalReasonSaved reflects the dialog's
                            // outcome when it returns.
                            ShowSelectRemovalReason(Resident.NgsResidentId, possibleOldSurveyorId, Resident.OffsiteSwitch == 1, false, false);
                        }
                        else
                        {
                            _removalReasonSaved = true;
                            _reassignedReason = false;
                        }

                        // Worked case: original "Y", new "N", the dialog closed without saving.
                        // Surveyor and status go back to their originals. Yes saves with the
                        // original status and No aborts.
                        if (!_removalReasonSaved)
                        {
                            Resident.AssignedSurveyor = oldSurveyor;
                            Resident.InitialPoolStatus = _origInitialPoolStatus;
                            if (MessageBox.Show("A removal reason is required to remove this resident from the Initial Pool.  Do you wish to save with the original Initial Pool Status?", "Confirm Save", MessageBoxButton.YesNo) == MessageBoxResult.No)
                            {
                                return false;
                            }
                        }
                        else if (_reassignedReason)
                        {
                            Resident.InitialPoolStatus = _origInitialPoolStatus;
                        }
                        else
                        {
                            // A saved reason other than "07" keeps the new status and marks the
                            // resident discharged. For example, new status "N" then has its
                            // surveyor cleared again at the final null/"N" check.
                            Resident.DischargeSwitch = 1;
                        }
                    }
                }
                else
                {
                    // Moving into "Y" or "M" claims the resident for the current user. If someone
                    // else held the resident, the user confirms the reassignment. No restores
                    // surveyor and status but still returns true, so the save goes ahead with the
                    // originals.
                    if (Resident.InitialPoolStatus == "Y" || Resident.InitialPoolStatus ==  "M")
                    {
                        Resident.AssignedSurveyor = App.StaffId;

                        if (oldSurveyor !=  null && oldSurveyor != ""  && oldSurveyor != Resident.AssignedSurveyor )
                        {
                            Model.NgsSurveyModel tmpMSS = ServiceLocator.Current.GetInstance<Service.INgsSurveyService>().GetNgsSurveyThin(App.EventId);
                            String msg = Resident.FullName + " is already assigned to surveyor: " + poNgsS.SurveyorName + ".  Do you wish to reassign them to: " + mngsS.SurveyorName + "?";
                            // The sentence about copying answers is added only when the survey's
                            // sample status is neither "S" nor "F". The status is fetched fresh
                            // here rather than taken from the cached _sampleStatus.
                            if (tmpMSS.SampleStatus != "S" && tmpMSS.SampleStatus != "F")
                            {
                                msg += " All answers and notes made by " + poNgsS.SurveyorName + " about this resident shall be copied and made accessible to " + mngsS.SurveyorName + ".";
                            }
                            if (MessageBox.Show(msg,
                                    "Confirm Reassignment", MessageBoxButton.YesNo) == MessageBoxResult.No)
                            {
                                Resident.AssignedSurveyor = oldSurveyor;
                                Resident.InitialPoolStatus = _origInitialPoolStatus;
                            }
                        }

                        // In RO comparative surveys, adding a resident to "Y" whom the SA did not
                        // put in the pool opens the reason dialog in ROAddIP mode. The new status
                        // is kept only if the flag is true afterwards.
                        if (App.IsROComparativeSurvey && Resident.InitialPoolStatus == "Y" && _origInitialPoolStatus != "Y" && Resident.SAInitialPoolStatus != "Y")
                        {
                            ShowSelectRemovalReason(Resident.NgsResidentId, possibleOldSurveyorId, Resident.OffsiteSwitch == 1, false, true);
                            if (!_removalReasonSaved)
                                Resident.InitialPoolStatus = _origInitialPoolStatus;
                        }
                    }
                    
                }

                // A resident with status "N" or unknown (null) ends with no assigned surveyor,
                // whichever branch ran above.
                if (Resident.InitialPoolStatus  == "N" || Resident.InitialPoolStatus == null)
                {
                    Resident.AssignedSurveyor = "";
                }
            }

            Model.NgsLogging.logMsg(Model.NgsLogging.LogLevel.INFO, "LTCSP IP Stus Test", "After all warnings");

            return true;
        }

        

        private void ConfigureValidationRules()
        {
        }

        /// <summary>
        /// Hands the code "06" interview reason model to the rationale dialog's view model and
        /// shows the dialog modally over the main window. Callers reset
        /// _identifiedConcernRatonaleSaved first and read it after this returns.
        /// </summary>
        private void ShowSelectICRationale(Model.ResidentInterviewReasonModel srrM)
        {
            Window.SelectICRationale SelectICRationale = new Window.SelectICRationale();
            var viewModel = new SelectICRationaleViewModel(navigationService);
            viewModel.Done += () => SelectICRationaleSaveandClose(SelectICRationale);
            viewModel.ResidentInterviewReason = srrM;

            SelectICRationale.DataContext = viewModel;
            SelectICRationale.Owner = App.Current.MainWindow;
            SelectICRationale.ShowDialog();
        }

        /// <summary>
        /// Runs only through the dialog view model's Done event. It closes the dialog and raises
        /// the flag. Accessibility mode adds an explicit confirmation box.
        /// </summary>
        public void SelectICRationaleSaveandClose(Window.SelectICRationale SelectICRationale)
        {
            SelectICRationale.Close();
            this._identifiedConcernRatonaleSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Identified Concern Reason has been saved.", "Information");
            }
        }

        /// <summary>
        /// Builds the removed-surveyor record for the resident, the given staff id and the current
        /// event. crrOnly and roAdd pick the dialog mode. roAdd is applied second, so if both are
        /// true the ROAddIP mode wins. If both are false, the view model's own defaults stand.
        /// </summary>
        private void ShowSelectRemovalReason(string ngsResidentId, string staffID, bool bOffsite, bool crrOnly, bool roAdd)
        {
            Window.SelectRemovalReason SelectRemovalReason = new Window.SelectRemovalReason();
            var viewModel = new SelectRemovalReasonViewModel(navigationService);
            viewModel.Done += () => SelectRemovalReasonSaveandClose(SelectRemovalReason);

            Model.ResidentSurveyorRemovedModel residentSurveyorRemoved = new Model.ResidentSurveyorRemovedModel();

            residentSurveyorRemoved.NgsResidentId = ngsResidentId;
            residentSurveyorRemoved.StaffId = staffID;
            residentSurveyorRemoved.EventId = App.EventId;

            if (crrOnly)
            {
                viewModel.AddCRR = true;
                viewModel.Initial = false;
                viewModel.ROAddIP = false;
            }

            if (roAdd)
            {
                viewModel.AddCRR = false;
                viewModel.Initial = false;
                viewModel.ROAddIP = true;
            }

            viewModel.Offsite = bOffsite;

            viewModel.ResidentSurveyorRemoved = residentSurveyorRemoved;

            SelectRemovalReason.DataContext = viewModel;
            SelectRemovalReason.Owner = Application.Current.MainWindow;
            SelectRemovalReason.ShowDialog();
        }

        /// <summary>
        /// Reads the selected reason from the dialog's dlReason control before closing it. Code
        /// "07" marks a reassignment, and any other code clears that flag. Closing the window any
        /// other way leaves _removalReasonSaved false.
        /// </summary>
        public void SelectRemovalReasonSaveandClose(Window.SelectRemovalReason SelectRemovalReason)
        {
            string remRsn = SelectRemovalReason.dlReason.SelectedValue.ToString();
            this._reassignedReason = false;
            if (remRsn == "07")
            {
                this._reassignedReason = true;
            }
            
            SelectRemovalReason.Close();
            this._removalReasonSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Reason has been saved.", "Information");
            }
        }

        /// <summary>
        /// The parameter must be the MultiSelectComboBox itself. Its SelectedItems maps display
        /// text to value, and the code values are compared with ReasonInterviewedCode.
        /// </summary>
        private void ReasonsValidate(Object o)
        {
            Dictionary<string, object> allSelectedItems = ((MultiSelectComboBox)o).SelectedItems;
            var sText = ((MultiSelectComboBox)o).Text;


            //add all the interview reasons that don't already exist
            if (Resident.ResidentInterviewReasons == null || Resident.ResidentInterviewReasons.Count == 0)
            {
                ObservableCollection<Model.ResidentInterviewReasonModel> addedInterviewReasons = new ObservableCollection<Model.ResidentInterviewReasonModel>();
                foreach (KeyValuePair<String, object> kvp in allSelectedItems)
                {
                    // When the combo text is exactly "All", code "06" is skipped, so selecting
                    // everything never adds an identified concern. Each other selected code
                    // becomes a new reason for this event and resident.
                    if (sText != "All" || (sText == "All" && kvp.Value.ToString() != "06"))
                        addedInterviewReasons.Add(new Model.ResidentInterviewReasonModel { EventId = App.EventId, ReasonInterviewedCode = kvp.Value.ToString(), NgsResidentId = Resident.NgsResidentId });
                }
                Resident.ResidentInterviewReasons = addedInterviewReasons;
            }
            else
            {
                List<string> deletedItems = new List<string>();
                foreach (Model.ResidentInterviewReasonModel rir in this.Resident.ResidentInterviewReasons)
                {
                    // Code "01" is never removed, even when unselected. Codes are gathered first
                    // and removed afterwards, because removing from a collection while enumerating
                    // it throws.
                    if (!allSelectedItems.ContainsValue(rir.ReasonInterviewedCode) && rir.ReasonInterviewedCode != "01")
                    {
                        deletedItems.Add(rir.ReasonInterviewedCode);
                    }
                }

                foreach (string it in deletedItems)
                {
                    // A snapshot list is searched so Find can be used. The match is then removed
                    // from the live collection.
                    List<Model.ResidentInterviewReasonModel> tmp = new List<Model.ResidentInterviewReasonModel>(Resident.ResidentInterviewReasons);
                    var tmpRIR = tmp.Find(iter => iter.ReasonInterviewedCode == it);

                    Resident.ResidentInterviewReasons.Remove(tmpRIR);
                }


                foreach (KeyValuePair<String, object> item in allSelectedItems)
                {
                    //If current value in dictionary does not equal the value of an item in the list add it
                    List<Model.ResidentInterviewReasonModel> tmp = new List<Model.ResidentInterviewReasonModel>(this.Resident.ResidentInterviewReasons);
                    // Only codes not already present are added, so repeated invocations do not
                    // create duplicates. The same "All" rule for "06" applies here.
                    if (!tmp.Exists(it => it.ReasonInterviewedCode == item.Value.ToString()))
                    {
                        if (sText != "All" || (sText == "All" && item.Value.ToString() != "06"))
                            Resident.ResidentInterviewReasons.Add(new Model.ResidentInterviewReasonModel { EventId = App.EventId, ReasonInterviewedCode = item.Value.ToString(), NgsResidentId = Resident.NgsResidentId });
                    }
                }
            }

            // If the text mentions an identified concern and the "06" entry has no rationale, the
            // rationale dialog opens. Cancelling it removes the "06" entry, clears the combo
            // selection and raises a change on Resident so the view reloads.
            if (((MultiSelectComboBox)o).Text.IndexOf("Identified Concern") >= 0)
            {
                var tmp = new List<Model.ResidentInterviewReasonModel>(this.Resident.ResidentInterviewReasons);

                if (tmp.Exists(it => it.ReasonInterviewedCode == "06" && ((it.ReasonOtherText?.Length == 0) || (it.ReasonOtherText == null))))
                {
                    this._identifiedConcernRatonaleSaved = false;
                    var tmpItem = tmp.Find(it => it.ReasonInterviewedCode == "06");
                    ShowSelectICRationale(tmpItem);
                    if (!this._identifiedConcernRatonaleSaved)
                    {
                        Resident.ResidentInterviewReasons.Remove(tmpItem);
                        ((MultiSelectComboBox)o).ClearSelectedNodes();
                        RaisePropertyChanged("Resident");
                    }

                }
            }
        }

        
    }

    #region Purpose - to handle the Removal Reason for a care area
    /// <summary>
    /// Dialog model for choosing why a care area is removed for a resident. The caller assigns
    /// ResidentCareAreaRemoved to load names and the default answer. SaveCommand then replaces any
    /// existing removal record with the chosen reason and fires Done.
    /// </summary>
    internal class SelectCARemovalReasonViewModel : ValidatableViewModelBase
    {
        private readonly Service.IFrameNavigationService navigationService;

        /// <summary>
        /// Static cache shared by all instances, filled on first read of ReasonList.
        /// </summary>
        private static Dictionary<String, String> reasonList;

        public event Action Done = () => { };

        String _title = "Select Resident Care Area Removal Reason";
        String _reason = "";
        String _residentName = "";
        String _careAreaName = "";
        String _careAreaId = "";
        String _answerId = "";
        /// <summary>
        /// True when the care area's first probe offers an answer described exactly as "NA".
        /// </summary>
        bool   _bHasNa;

        Model.ResidentCareAreaRemovedModel _residentCareAreaRemoved;

        bool _naChecked;
        bool _niChecked;

        public SelectCARemovalReasonViewModel(Service.IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            SaveCommand = new ViewCommand(o => { SaveResident(o); });

            ConfigureValidationRules();
        }

        public String Title
        {
            get { _title = "Select Resident Care Area Removal Reason"; return _title; }
        }

        public String Description
        {
            get 
            {
                return "Please indicate the reason why " + _careAreaName + " for " + _residentName +
                        " is being removed from the initial pool.";
            }
        }

        public String Answer
        {
            get { return _answerId; }
        }

        public bool HasNA
        {
            get { return _bHasNa; }
        }

        /// <summary>
        /// Checking either box overwrites _answerId with a fixed code: "03" for NA and "01" for NI.
        /// Unchecking leaves the answer as it was. Neither setter raises change notification.
        /// </summary>
        public bool NAChecked
        {
            set
            {
                if (_naChecked != value)
                {
                    _naChecked = value;
                    if (_naChecked)
                        _answerId = "03";
                }
            }
            get
            {
                return _naChecked;
            }
        }

        public bool NIChecked
        {
            set
            {
                if (_niChecked != value)
                {
                    _niChecked = value;
                    if (_niChecked)
                        _answerId = "01";
                }
            }
            get
            {
                return _niChecked;
            }
        }

        public String Reason
        {
            set
            {
                if (value == null)
                {
                    return;
                }

                if (_reason != value)
                {
                    _reason = value;
                    RaisePropertyChanged("Reason");
                    Validator.Validate("Reason");
                }
            }
            get
            {
                return _reason;
            }
        }

        public Dictionary<String, string> ReasonList
        {
            get 
            {
                // Refilled whenever it is null or empty, so an empty lookup result is queried
                // again on the next read. Values are keyed by code with descriptions as values.
                if (reasonList == null || reasonList.Count == 0)
                {
                    Model.LookupValuesList tmp1 = ServiceLocator.Current.GetInstance<Service.ILookupValueService>().GetLookupValuesForTableAndColumnAndAllowedType("NGS_CARE_AREA_RMVD", "RMV_RSN_CD", null);
                    reasonList = new Dictionary<string, string>();

                    foreach (var tmp in tmp1)
                    {
                        reasonList.Add(tmp.Value, tmp.ValDesc);
                    }
                }
                

                return reasonList;
            }
        }

        /// <summary>
        /// Setting a different record loads the resident name and care area description for
        /// Description, and derives the default answer. The care area must exist and have at least
        /// one probe, because both are dereferenced without checks.
        /// </summary>
        public Model.ResidentCareAreaRemovedModel ResidentCareAreaRemoved
        {
            set
            {
                if (_residentCareAreaRemoved != value)
                {
                    _residentCareAreaRemoved = value;
                    String message = "";

                    Model.ResidentModel vRM = ServiceLocator.Current.GetInstance<Service.IResidentService>().GetResident(_residentCareAreaRemoved.NgsResidentId, out message);

                    Model.CareAreaModel careArea = ServiceLocator.Current.GetInstance<Service.IInterviewService>().GetAllCareAreas().Find(i => i.CareAreaId.Equals(_residentCareAreaRemoved.CareAreaId));
                    // A service message is shown in a non-modal error window, and loading carries
                    // on with whatever resident was returned.
                    if (message != "" && message != null)
                    {
                        Window.ScrollableMessage msg = new Window.ScrollableMessage();
                        msg.OtherText = message;
                        msg.Title = "Error";
                        msg.Show();
                    }

                    _residentName = vRM.FullName;
                    _careAreaName = careArea.Description;

                    _answerId = "";

                    _bHasNa = false;
                    _naChecked = false;
                    // Starts as "No Issues" checked with no answer. The first answer whose
                    // description contains "No Issues" supplies the answer id.
                    _niChecked = true;

                    var vAnswer = careArea.CareAreaProbeModels[0].Answers.Find(i => i.responseDescription.IndexOf("No Issues") >= 0);
                    if (vAnswer != null)
                    {
                        _answerId = vAnswer.responseId;
                    }

                    // An exact "NA" answer overrides the "No Issues" default. Example: answers "No
                    // Issues" (id A) and "NA" (id B) give answer B, NA checked and NI unchecked.
                    vAnswer = careArea.CareAreaProbeModels[0].Answers.Find(i => i.responseDescription.Equals("NA"));
                    if (vAnswer != null)
                    {
                        _bHasNa = true;
                        _naChecked = true;
                        _niChecked = false;
                        _answerId = vAnswer.responseId;
                    }

                    _careAreaId = _residentCareAreaRemoved.CareAreaId;
                    RaisePropertyChanged("ResidentCareAreaRemoved");

                }
            }
            get
            {
                return _residentCareAreaRemoved;
            }
        }

        public ICommand SaveCommand { get; set; }
        /// <summary>
        /// Saving requires a valid Reason. Any existing removal record for the same resident, event
        /// and care area is reset before the new one is written.
        /// </summary>
        private void SaveResident(Object o)
        {
            if (!CanSave()) return;

            Model.ResidentCareAreaRemovedModel tmpCarm = ServiceLocator.Current.GetInstance<Service.IResidentService>().GetSpecificResidentCareAreaRemoved(_residentCareAreaRemoved.NgsResidentId,
                                                                                                                                           _residentCareAreaRemoved.EventId,
                                                                                                                                           _residentCareAreaRemoved.CareAreaId);

            // if this is not null, then we need to set it to Inactive before we add the new values
            if (tmpCarm != null)
            {
                ServiceLocator.Current.GetInstance<Service.IResidentService>().ResetResidentCareAreaRemoved(tmpCarm);
            }

            // A reason of a single space passes validation, because it is not empty. It still
            // resets the existing record and writes no new one. Done fires in both cases.
            if (Reason != " ")
            {
                ResidentCareAreaRemoved.ReasonRemovedCode = Reason;
                
                ServiceLocator.Current.GetInstance<Service.IResidentService>().SaveResidentCareAreaRemoved(ResidentCareAreaRemoved);
            }

            Done.Invoke();
        }

        private bool CanSave()
        {
            Validator.ValidateAll();
            return Validator.GetResult().IsValid;
        }

        private void ConfigureValidationRules()
        {
            #region Validation Rules

            // The only rule: Reason must be non-null and non-empty. Its setter also ignores null
            // assignments.
            Validator.AddRule(() => Reason,
                () => RuleResult.Assert(!string.IsNullOrEmpty(Reason),
                    "Reason is required"));


            #endregion
        }
    }
    #endregion
}
