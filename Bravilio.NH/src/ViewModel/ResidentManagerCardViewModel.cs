/*
 * Runs a card-style view of residents for a survey event. The cards can be dragged onto a trash
 * can, a completed-interviews target or another card, or discharged. The class inherits from
 * ResidentManagerViewModel and shares state with it: _completedFilter, _cardSort,
 * _removalReasonSaved, _reassignedReason and the Residents list. It also opens modal dialogs whose
 * Done callbacks set flags that the calling method reads after ShowDialog returns. Each change is
 * persisted through IResidentService.SaveResident, and the view is then told to re-read Residents.
 * Discharging a resident with complaint care areas can open investigations, and an FTAGDIR
 * investigation then leads on to direct-citation tag picking.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Bravilio.NH.TagsServiceReference;
using Bravilio.NH.Service;
using Bravilio.NH.Model;
using Bravilio.NH.Window;
using Bravilio.NH.Helpers;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel {
    /// <summary>
    /// Card variant of the resident manager; it starts on the incomplete filter with the personal
    /// card sort.
    /// </summary>
    public class ResidentManagerCardViewModel: ResidentManagerViewModel {
        /// <summary>
        /// Created lazily on first read of ButtonClickCommand, so every read returns the same
        /// command instance.
        /// </summary>
        private ICommand _buttonClickCommand;
        private string _buttonText, _titleText, _buttonImagePath;
        /// <summary>
        /// Set to true only by AddInvestigationSaveandClose; AddInvest resets it before opening its
        /// dialog and reads it after the dialog returns.
        /// </summary>
        private bool _addInvestigationSaved;
        /// <summary>
        /// Shared with the add-investigation dialog's view model; after a save, each value is read
        /// through ToString() as an investigation type code, and the keys are not used.
        /// </summary>
        private Dictionary<string, object> _selectedList = new Dictionary<string, object>();
        /// <summary>
        /// Staff id picked in the add-investigation dialog; used both for the new investigations
        /// and for the "99" responses saved in _selectDirectTags.
        /// </summary>
        private string _selectedStaff = "";

        public ResidentManagerCardViewModel(IFrameNavigationService navigationService)
            : base(navigationService) {
            // Runs after the base constructor, so navigationService and the inherited fields
            // already exist when the commands are built.
            _Init();
        }

        private void _Init() {
            // The three drop commands share one handler and differ only in the target name;
            // HandlePreviewDrop compares that name against these exact literals.
            PreviewDropCommand = new ViewCommand(o => HandlePreviewDrop("TrashCan", o));
            PreviewDropCommandCI = new ViewCommand(o => HandlePreviewDrop("CompletedInterviews", o));
            PreviewDropCommandIC = new ViewCommand(o => HandlePreviewDrop("ItemsControl", o));
            ResidentViewCommand = new ViewCommand(o =>
            {
                // Records the view name before navigating, so the app-wide
                // App.CurrentResidentManagerView points at the list view from now on; the command
                // parameter is passed on as the navigation parameter.
                App.CurrentResidentManagerView = "ResidentManager";
                navigationService.NavigateTo(App.CurrentResidentManagerView, o);
            });
            // ResetSort ignores both of its arguments, so neither the command parameter nor the
            // false value changes what it does.
            ResetSortCommand = new ViewCommand(o => ResetSort(o, false));
            // Starting state matches the "incomplete" branch of ButtonClick, so the first click
            // switches to complete residents.
            _completedFilter = "incomplete";
            // These initial assignments go through setters that raise no change notification; the
            // bindings read them when they first bind.
            ButtonText = "Complete";
            TitleText = "Incomplete Residents";
            ButtonImagePath = "pack://application:,,,/Bravilio.Common;component/Resources/Images/FileFolder.png";
            _cardSort = "Personal";
        }

        public override void OnNavigateTo(ViewModelParameters parameters) {
            base.OnNavigateTo(parameters);
        }

        public ICommand ResidentViewCommand { get; set; }

        public ICommand PreviewDropCommand {get; set;}
        public ICommand PreviewDropCommandCI { get; set; }
        public ICommand PreviewDropCommandIC { get; set; }
        public ICommand ResetSortCommand { get; set; }

        /// <summary>
        /// The bound button toggles the view between complete and incomplete residents.
        /// </summary>
        public ICommand ButtonClickCommand {
            get {
                if (_buttonClickCommand == null)
                    _buttonClickCommand = new
                        ViewCommand(o => ButtonClick());
                return _buttonClickCommand;
            }
        }

        /// <summary>
        /// Flips _completedFilter between "complete" and "incomplete" and swaps the label, title
        /// and icon together; any other filter value leaves everything unchanged and raises
        /// nothing.
        /// </summary>
        private void ButtonClick() {
            UiServices.SetBusyState();

            if (_completedFilter == "complete") {
                _completedFilter = "incomplete";
                ButtonText = "Complete";
                TitleText = "Incomplete Residents";
                ButtonImagePath = "pack://application:,,,/Bravilio.Common;component/Resources/Images/FileFolder.png";
                // The setters for the three texts raise no notifications of their own, so these
                // explicit calls are what make the view refresh; Residents is raised so the list
                // is read again under the new filter.
                RaisePropertyChanged("Residents");
                RaisePropertyChanged("ButtonText");
                RaisePropertyChanged("TitleText");
                RaisePropertyChanged("ButtonImagePath");
            } else if (_completedFilter == "incomplete") {
                _completedFilter = "complete";
                ButtonText = "Incomplete";
                TitleText = "Complete Residents";
                ButtonImagePath = "pack://application:,,,/Bravilio.Common;component/Resources/Images/FolderPoolIncomplete.png";
                RaisePropertyChanged("Residents");
                RaisePropertyChanged("ButtonImagePath");
                RaisePropertyChanged("ButtonText");
                RaisePropertyChanged("TitleText");
            }
        }
        /// <summary>
        /// The setter only stores the value; callers must raise PropertyChanged themselves, as
        /// ButtonClick does.
        /// </summary>
        public string ButtonText {
            get { return _buttonText; }
            set { 
                if (_buttonText == value)
                    return;
                _buttonText = value;
            }
        }

        /// <summary>
        /// Same rule as ButtonText: assigning this raises no notification.
        /// </summary>
        public string TitleText {
            get { return _titleText; }
            set {
                if (_titleText == value)
                    return;
                _titleText = value;
            }
        }

        /// <summary>
        /// Holds a pack URI to an image in the Bravilio.Common assembly; like the other two, it
        /// does not notify when set.
        /// </summary>
        public string ButtonImagePath {
            get { return _buttonImagePath; }
            set { 
            if (_buttonImagePath == value) {
                return;
            }
            _buttonImagePath = value;
            }
        }

        /// <summary>
        /// Clears the saved sort entries through the resident service, then re-raises Residents so
        /// the cards are read again with the reset order.
        /// </summary>
        private void ResetSort(object o, bool bNew) {
            UiServices.SetBusyState();
            ServiceLocator.Current.GetInstance<IResidentService>().ResetSurveyorSorts();
            RaisePropertyChanged("Residents");
        }
        /// <summary>
        /// Handles a resident card dropped on one of three targets, which are selected by
        /// droppedOn. Every branch ends by switching to the personal sort, saving the dragged
        /// resident and refreshing Residents and HeaderResidents, except where the trash-can
        /// confirmation is declined.
        /// </summary>
        private void HandlePreviewDrop(string droppedOn, object inObject)
        {

            UiServices.SetBusyState();

            List<ResidentSurveyorSortModel> rssList = null;

            // Both casts assume the command parameter is a DragEventArgs whose Data is a
            // DataObject; any other payload throws here.
            DataObject dropData = (DataObject)((DragEventArgs)inObject).Data;

            if (dropData == null) return;

            string[] formats = dropData.GetFormats();

            // Only the first data format is read, and its contents are assumed to be a
            // ResidentModel; when there are no formats, nothing is changed or saved.
            if (formats.Length > 0)
            {
                ResidentModel droppedResident = (ResidentModel)dropData.GetData(formats[0]);

                if (droppedOn == "TrashCan") {


                    // Asked before the branch because the confirmation below only appears when the
                    // resident is in the initial pool ("Y") and already has pool data.
                    bool hasData = ServiceLocator.Current.GetInstance<IResidentService>().ResidentHasInitialPoolData(droppedResident.NgsResidentId, App.EventId);
                    // True only when a surveyor is assigned and either no confirmation was needed
                    // or the user answered Yes; it later decides whether InitialPoolStatus becomes
                    // "N".
                    bool rrsaved = false;

                    if (droppedResident.AssignedSurveyor?.Length > 0)
                    {
                        if (droppedResident.InitialPoolStatus == "Y" && hasData)
                        {
                            MessageBoxResult result = System.Windows.MessageBox.Show("This resident has concerns. Are you sure you want to remove the resident and concerns from the initial pool?", "Confirm Save", MessageBoxButton.YesNo);

                            if (result == MessageBoxResult.Yes)
                            {
                                rrsaved = true;

                            } 
                            else
                            {
                                // Answering No leaves the method before the save at the end, so
                                // the drop changes nothing.
                                return;
                            }
                        } else
                        {
                            rrsaved = true;
                        }
                    }

                    // Offsite residents with an assigned surveyor must first have a removal reason
                    // recorded; every other case takes the simpler else branch.
                    if (droppedResident.AssignedSurveyor?.Length > 0 && droppedResident.OffsiteSwitch == 1 && rrsaved)
                    {
                        // Passed as an object to ShowRReasonsWindow, which casts it back and reads
                        // these three exact keys; the switch is stored as its string form, so 1
                        // becomes "1".
                        Dictionary<string, string> rM = new Dictionary<string, string>();
                        rM.Add("NgsResidentId", droppedResident.NgsResidentId);
                        rM.Add("AssignedSurveyor", droppedResident.AssignedSurveyor);
                        rM.Add("OffsiteSwitch", droppedResident.OffsiteSwitch.ToString());

                        // Reset so that a true value left from an earlier removal is not reused;
                        // it is read again after the modal window returns.
                        _removalReasonSaved = false;

                        if (!App.IsROComparativeSurvey)
                        {
                            ShowRReasonsWindow(rM);
                        }
                        else
                        {
                            // Comparative surveys skip the reason window and are treated as if a
                            // reason had been saved.
                            _removalReasonSaved = true;
                        }
                       
                        if (_removalReasonSaved)
                        {
                            droppedResident.AssignedSurveyor = null;
                            // When _reassignedReason is set, the surveyor is still cleared but the
                            // pool status and discharge switch are left as they were.
                            if(!_reassignedReason)
                            {
                                if (rrsaved)
                                {
                                    droppedResident.InitialPoolStatus = "N";
                                }
                                
                                // Offsite residents removed this way are also marked discharged.
                                droppedResident.DischargeSwitch = 1;
                            }
                        }
                    } else
                    {
                        // Reached when no surveyor was assigned, or when the resident is not
                        // offsite; with no surveyor, rrsaved is false, so only the surveyor field
                        // is cleared and the status stays.
                        droppedResident.AssignedSurveyor = null;
                        if (rrsaved)
                        {
                            droppedResident.InitialPoolStatus = "N";
                        }
                        
                    }
                } else if (droppedOn == "CompletedInterviews") {
                    // Builds a comma-separated list of unfinished areas; for example, with only
                    // the interview complete, msg becomes "Observations, Record Review".
                    string msg = "";

                    if (droppedResident.InterviewCompleteSwitch != 1)
                    {
                        msg = "Interview";
                    }
                    if (droppedResident.ObservationsCompleteSwitch != 1)
                    {
                        if (msg != "")
                        {
                            msg += ", ";
                        }
                        msg += "Observations";
                    }
                    if (droppedResident.RecordreviewCompleteSwitch != 1)
                    {
                        if (msg != "")
                        {
                            msg += ", ";
                        }
                        msg += "Record Review";
                    }

                    // When all three switches are already 1, there is no prompt; answering No
                    // leaves the switches unchanged, but the resident is still saved below.
                    if (msg != "")
                    {
                        msg = "The following areas are not complete for this resident (" + msg + ").  Do you wish to mark all areas complete?";
                        
                        MessageBoxResult result = System.Windows.MessageBox.Show(msg, "Confirm Completion", MessageBoxButton.YesNo);

                        if (result == MessageBoxResult.Yes)
                        {
                            droppedResident.InterviewCompleteSwitch = 1;
                            droppedResident.ObservationsCompleteSwitch = 1;
                            droppedResident.RecordreviewCompleteSwitch = 1;
                        }
                    }
                 
                } else if (droppedOn == "ItemsControl" && ((FrameworkElement)((DragEventArgs)inObject).OriginalSource).DataContext.GetType() == typeof(ResidentModel)) {

                    ResidentSurveyorSortModel rmSort;
                    ResidentModel holdingPen = (ResidentModel)((FrameworkElement)((DragEventArgs)inObject).OriginalSource).DataContext;
                    // Despite the names, dropRow becomes the 1-based position of the dragged
                    // resident and dragRow becomes the position of the card it was dropped on.
                    int dropRow = 0;
                    int dragRow = 0;
                    int rowCt = 1;

                    // Walks Residents in display order with a 1-based counter, finding both
                    // positions and making sure every other resident has a sort entry for the
                    // current staff member.
                    foreach (ResidentModel resMod in Residents)
                    {
                        if (resMod.NgsResidentId == holdingPen.NgsResidentId)
                        {
                            dragRow = rowCt;
                        }
                        if (resMod.NgsResidentId == droppedResident.NgsResidentId)
                        {
                            dropRow = rowCt;
                        }

                        // True for residents that are neither of the two swapped cards, or when a
                        // card is dropped on itself; the two swapped cards are handled after the
                        // loop.
                        if ((resMod.NgsResidentId == holdingPen.NgsResidentId && resMod.NgsResidentId == droppedResident.NgsResidentId) || (resMod.NgsResidentId != holdingPen.NgsResidentId && resMod.NgsResidentId != droppedResident.NgsResidentId))
                        {
                            rssList?.Clear();
                            rmSort = null;

                            if (resMod.SurveyorSorts.Count > 0)
                            {
                                rssList = new List<ResidentSurveyorSortModel>(resMod.SurveyorSorts);
                                // Looks for this staff member's own entry; other staff members'
                                // sort entries are ignored.
                                rmSort = rssList.Find(rss =>
                                {
                                    if (rss.StaffId == App.StaffId)
                                    {
                                        return true;
                                    }
                                    else
                                    { return false; }
                                });
                            }

                            // A missing entry is created from the current display position and
                            // saved at once; existing entries keep their stored value. For
                            // example, the third card with no entry gets StaffSortValue 3.
                            if (resMod.SurveyorSorts.Count == 0 || rmSort == null)
                            {
                                ResidentSurveyorSortModel newRSS = new ResidentSurveyorSortModel();
                                newRSS.NgsResidentId = resMod.NgsResidentId;
                                newRSS.EventId = resMod.EventId;
                                newRSS.StaffId = App.StaffId;
                                newRSS.StaffSortValue = rowCt;

                                resMod.SurveyorSorts.Add(newRSS);
                                ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(resMod, false);
                            }
                        }
                        rowCt += 1;
                    }

                    // The dragged resident takes the target's position; this is skipped if the
                    // target was not found in Residents.
                    if (dragRow != 0)
                    {
                        rssList?.Clear();
                        rmSort = null;

                        if (droppedResident.SurveyorSorts.Count > 0)
                        {
                            rssList = new List<ResidentSurveyorSortModel>(droppedResident.SurveyorSorts);
                            rmSort = rssList.Find(rss =>
                            {
                                if (rss.StaffId == App.StaffId)
                                {
                                    return true;
                                }
                                else
                                { return false; }
                            });
                        }

                        if (droppedResident.SurveyorSorts.Count == 0 || rmSort == null)
                        {
                            ResidentSurveyorSortModel newRSS = new ResidentSurveyorSortModel();
                            newRSS.NgsResidentId = droppedResident.NgsResidentId;
                            newRSS.EventId = droppedResident.EventId;
                            newRSS.StaffId = App.StaffId;
                            newRSS.StaffSortValue = dragRow;
                            droppedResident.SurveyorSorts.Add(newRSS);
                        }
                        else
                        {
                            // Existing entry for this staff member, updated in place; the resident
                            // is saved by the common code after the branch.
                            rmSort.StaffSortValue = dragRow;
                        }
                    }

                    // The target takes the dragged resident's old position, which completes the
                    // swap. For example, dragging row 2 onto row 5 gives the dragged card 5 and
                    // the target 2.
                    if (dropRow != 0)
                    {
                        rssList?.Clear();
                        rmSort = null;

                        if (holdingPen.SurveyorSorts.Count > 0)
                        {
                            rssList = new List<ResidentSurveyorSortModel>(holdingPen.SurveyorSorts);
                            rmSort = rssList.Find(rss =>
                            {
                                if (rss.StaffId == App.StaffId)
                                {
                                    return true;
                                }
                                else
                                { return false; }
                            });
                        }

                        if (holdingPen.SurveyorSorts.Count == 0 || rmSort == null)
                        {
                            ResidentSurveyorSortModel newRSS = new ResidentSurveyorSortModel();
                            newRSS.NgsResidentId = holdingPen.NgsResidentId;
                            newRSS.EventId = holdingPen.EventId;
                            newRSS.StaffId = App.StaffId;
                            newRSS.StaffSortValue = dropRow;

                            holdingPen.SurveyorSorts.Add(newRSS);
                        }
                        else
                        {
                            rmSort.StaffSortValue = dropRow;
                        }
                    }

                    // The target is saved here; the dragged resident is saved by the common code
                    // below.
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(holdingPen, false);
                }
                // Any drop switches the view to the personal sort, so the swapped values are what
                // the user sees.
                _cardSort = "Personal";
                ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(droppedResident, false);
                RaisePropertyChanged("Residents");
                RaisePropertyChanged("HeaderResidents");
            }
        }

        /// <summary>
        /// Opens the modal removal-reason window for the resident and surveyor held in the
        /// dictionary that HandlePreviewDrop builds; the dictionary must contain all three keys.
        /// </summary>
        private void ShowRReasonsWindow(object rM)
        {
            Bravilio.NH.Window.SelectRemovalReason rReason = new Bravilio.NH.Window.SelectRemovalReason();
            rReason.Topmost = true;
            rReason.Owner = System.Windows.Application.Current.MainWindow;

            SelectRemovalReasonViewModel vm = new SelectRemovalReasonViewModel(navigationService);
            // Done is the path to SelectRemovalReasonSaveandClose, which is given the window so it
            // can close it.
            vm.Done += () => SelectRemovalReasonSaveandClose(rReason);

            ResidentSurveyorRemovedModel rsrRes = new ResidentSurveyorRemovedModel();
            rsrRes.NgsResidentId = ((Dictionary<string, String>)rM)["NgsResidentId"];
            // The removal record is keyed by the assigned surveyor rather than by the current
            // user.
            rsrRes.StaffId = ((Dictionary<string, String>)rM)["AssignedSurveyor"];
            rsrRes.EventId = App.EventId;
            // Offsite is true only for the exact string "1".
            vm.Offsite = ((Dictionary<string, String>)rM)["OffsiteSwitch"] == "1";
            vm.ResidentSurveyorRemoved = rsrRes;
            rReason.DataContext = vm;
            rReason.Owner = System.Windows.Application.Current.MainWindow;
            // Blocks until the window closes, so the caller can read _removalReasonSaved straight
            // afterwards.
            rReason.ShowDialog();
        }

        /// <summary>
        /// Reacts to a discharge checkbox that has already changed: DischargeSwitch holds the new
        /// value, and oldValue is its opposite, used to undo the change. Offsite and on-site
        /// residents are handled differently; then complaint care areas are checked, and the
        /// resident is always saved.
        /// </summary>
        public override void DischargeSelectionChanged(object o) {
            bool notifyUser = true;
            ResidentModel curModel = (ResidentModel)o;
            // Pool data decides whether a resident in the initial pool keeps "Y" when discharged.
            bool hasData = ServiceLocator.Current.GetInstance<IResidentService>().ResidentHasInitialPoolData(curModel.NgsResidentId, App.EventId);
            int oldValue;
            if (curModel.DischargeSwitch == 0) {
                oldValue = 1;
            } else {
                oldValue = 0;
            }
            // Offsite residents need a removal reason when discharged and go back into the initial
            // pool when undischarged.
            if (curModel.OffsiteSwitch == 1) {
                if (curModel.DischargeSwitch == 1) {
                    string staffID = "";
                    // The reason is recorded against the assigned surveyor, or against the current
                    // user when no surveyor is assigned.
                    if (curModel.AssignedSurveyor != null && curModel.AssignedSurveyor != "") {
                        staffID = curModel.AssignedSurveyor;
                    } else {
                        staffID = App.StaffId;
                    }
                    _removalReasonSaved = false;
                    if (!App.IsROComparativeSurvey) {
                        ShowSelectRemovalReason(curModel.NgsResidentId, staffID, curModel.OffsiteSwitch == 1, true);

                    } else {
                        _removalReasonSaved = true;
                    }
                    if (_removalReasonSaved) {
                        curModel.AssignedSurveyor = "";
                        // This condition reduces to "not (status is Y and pool data exists)"; only
                        // a pooled resident that has data keeps "Y".
                        if ((curModel.InitialPoolStatus == "Y" && !hasData) || curModel.InitialPoolStatus == null || curModel.InitialPoolStatus != "Y") {
                            curModel.InitialPoolStatus = "N";
                        }
                    } else {
                        // Cancelling the reason undoes the checkbox and suppresses the
                        // confirmation message; the reverted resident is still saved below, and
                        // the complaint check is skipped because the switch is now 0.
                        curModel.DischargeSwitch = oldValue;
                        notifyUser = false;
                    }
                } else {
                        if (curModel != null) {
                            // Undischarging removes the current user's surveyor-removed record, if
                            // one exists, and puts the resident back into the initial pool.
                            ResidentSurveyorRemovedModel rsrModel = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentSurveyorRemoved(curModel.NgsResidentId, curModel.EventId, App.StaffId);
                            if (rsrModel != null) {
                                ServiceLocator.Current.GetInstance<IResidentService>().ResetResidentSurveyorRemoved(rsrModel);
                            }
                            curModel.InitialPoolStatus = "Y";
                        }
                }
            } else {
                if (curModel.DischargeSwitch == 1) {
                    // On-site residents need no reason; the surveyor is cleared only together with
                    // the status change, so a pooled resident with data keeps both.
                    if ((curModel.InitialPoolStatus == "Y" && !hasData) || curModel.InitialPoolStatus == null || curModel.InitialPoolStatus != "Y") {
                        curModel.InitialPoolStatus = "N";
                        curModel.AssignedSurveyor = "";
                    }
                } else {
                        if (curModel != null) {
                            // Undischarging an on-site resident clears the removal record but
                            // leaves InitialPoolStatus unchanged.
                            ResidentSurveyorRemovedModel rsrModel = ServiceLocator.Current.GetInstance<IResidentService>().GetSpecificResidentSurveyorRemoved(curModel.NgsResidentId, curModel.EventId, App.StaffId);
                            if (rsrModel != null) {
                                ServiceLocator.Current.GetInstance<IResidentService>().ResetResidentSurveyorRemoved(rsrModel);
                            }
                        }
                }
            }

           
            // Only discharged residents are checked. An area's description is appended once for
            // each CMP interview response it has, so one area can appear more than once in the
            // message.
            if (curModel.DischargeSwitch == 1) {
                bool hasComplaint = false;
                string msg = "";
                foreach (ResidentTriggeredCareAreaModel _cAreas in curModel.CareAreas) {
                    foreach (ResidentTriggeredCareAreaRespModel _cResp in _cAreas.InterviewResps) {
                        if (_cResp.InterviewType == "CMP") {
                            hasComplaint = true;
                            if (msg != "") {
                                msg += ", ";
                            }
                            msg += _cAreas.Description;
                        }
                    }
                }
                if (hasComplaint) {
                    // Opens the add-investigation dialog with this text as its description.
                    AddInvest(curModel, "The resident you are discharging has the following complaint initial pool areas associated with it: " + msg + ".  Please initiate the appropriate investigations for these complaints instead or these areas will not display on the sample screen.\r\n");
                }
            }
            ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(curModel, false);
            if (App.IsAccessibilityEnabled && notifyUser) {
                System.Windows.MessageBox.Show("Discharge has been saved.", "Information");
            }
        }
        /// <summary>
        /// Runs the add-investigation dialog and then creates one investigation per selected value,
        /// for the resident and the staff member chosen in the dialog.
        /// </summary>
        private void AddInvest(ResidentModel _selectedResident, string msg) {
            _addInvestigationSaved = false;
            // A fresh dictionary is created for each call, so nothing selected in an earlier
            // dialog is carried over.
            _selectedList = new Dictionary<string, object>();
            ShowAddInvestigation(_selectedResident, msg);
            // Nothing is created unless the dialog's Done handler ran and set the flag.
            if (_addInvestigationSaved) {
                if (_selectedList != null) {
                    foreach (KeyValuePair<string, object> kvp in _selectedList) {
                        InvestigateModel res = null;
                        res = ServiceLocator.Current.GetInstance<IInvestigateService>().AddInvestigation(App.EventId, kvp.Value.ToString(), _selectedResident.NgsResidentId, _selectedStaff, true);
                        // Direct-citation investigations are reloaded with their details so that
                        // their probes are available to the tag picker.
                        if (kvp.Value.ToString() == "FTAGDIR") {
                            res = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationDetail(res);
                            _selectDirectTags(res);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the add-investigation dialog with complaints included and shows it modally; Done
        /// copies the results back through AddInvestigationSaveandClose.
        /// </summary>
        private void ShowAddInvestigation(ResidentModel _curResident, string msg) {
            AddInvestigationForResident addInvestigation = new AddInvestigationForResident();

            AddInvestigationForResidentViewModel vm = new AddInvestigationForResidentViewModel(navigationService);
            vm.IncludeCmp = true;
            vm.Title = "Initiate One or More Investigations";
            vm.DescText = msg;
            vm.SelectedResidentId = _curResident.NgsResidentId;
            // The dialog's view model is given this view model's dictionary;
            // AddInvestigationSaveandClose later reads whatever SelectedList the view model holds
            // at that point.
            vm.SelectedList = _selectedList;
            vm.Done += () => AddInvestigationSaveandClose(addInvestigation);
            addInvestigation.DataContext = vm;
            addInvestigation.Owner = System.Windows.Application.Current.MainWindow;
            addInvestigation.ShowDialog();
        }

        /// <summary>
        /// Done handler for the add-investigation dialog: copies the selection and staff id into
        /// this view model, closes the window and marks the dialog as saved.
        /// </summary>
        public void AddInvestigationSaveandClose(AddInvestigationForResident addInvestigation) {
            _selectedList = ((AddInvestigationForResidentViewModel)addInvestigation.DataContext).SelectedList;
            _selectedStaff = ((AddInvestigationForResidentViewModel)addInvestigation.DataContext).SelectedStaffId;
            
            addInvestigation.Close();
            _addInvestigationSaved = true;

            if (App.IsAccessibilityEnabled) {
                System.Windows.MessageBox.Show("Investigations have been saved.", "Information");
            }
        }

        /*
        * _selectDirectTags
        *  Select Tags window for specific selected investigation
        *  Called on Discharge selection.
        */
        private void _selectDirectTags(InvestigateModel investigation) {
            // Preselects the tags already in effect on the investigation, lets the user change
            // them, and then saves responses. Deselected tags have their probe responses cleared,
            // and newly selected tags get a "99" response on their probes.
            TagPickerNoCite tagSelect = new TagPickerNoCite();
            List<string> listOfTags;
            if (investigation.Probes != null) {
                List<string> returnedT = new List<string>();
                // A probe counts as already citing its tags when it is CE-visible and any of its
                // answers is checked. In that case, the tags of its answer labelled "No" are
                // preselected.
                foreach (InvestigateModel.Probe ip in investigation.Probes) {
                    if (ip.CEVisible && ip.AnswerGroup != null) {
                        string[] noArray = null;
                        foreach (InvestigateModel.AnswerGroupItem agi in ip.AnswerGroup) {
                            // If more than one answer is labelled "No", the last one wins.
                            if (agi.Label == "No") {
                                noArray = agi.TagList;
                            }
                        }
                        foreach (InvestigateModel.AnswerGroupItem agi in ip.AnswerGroup) {
                            if (agi.IsChecked) {
                                // The tags are added once for each checked answer, so several
                                // checked answers can repeat the same tags.
                                foreach (string t in noArray ?? new string[0]) {
                                    returnedT.Add(t);
                                }
                            }
                        }
                    }
                }
                tagSelect.SelectedTags = returnedT;
            }
            listOfTags = new List<string>();

            //list of tags that are associated with this event plus direct tags
            TagsServiceReference.Tag[] _tagList = ServiceLocator.Current.GetInstance<ITagsService>().GetUnmappedTags(App.EventId).ToArray();


            foreach (TagsServiceReference.Tag t in _tagList) {
                listOfTags.Add(t.tag);
            }
            // When the event has no unmapped tags, OnlyTheseTags is not set and the picker is left
            // unrestricted.
            if (listOfTags.Count > 0) {
                tagSelect.OnlyTheseTags = listOfTags;
            }

            //set title for TagPicker 
            tagSelect.Title = "Select tags to investigate for direct citation.";
            tagSelect.IsModifiable = true;
            tagSelect.Owner = Application.Current.MainWindow;
            tagSelect.ShowDialog();
            if (tagSelect.DialogResult == true) {

                List<InvestigateModel.Probe> returnedMP = new List<InvestigateModel.Probe>();  //for multitag save
                List<string> returnedT = tagSelect.SelectedTags;
                List<string> newT = new List<string>();

                // Splits the tags using the same rule as the preselection: preselected tags
                // missing from the result go into newT, and matched ones are removed from
                // returnedT. For example, preselected {A,B} and chosen {B,C} give newT {A} and
                // returnedT {C}.
                foreach (InvestigateModel.Probe ip in investigation.Probes) {
                    if (ip.CEVisible && ip.AnswerGroup != null) { 
                        string[] noArray = null;
                        foreach (InvestigateModel.AnswerGroupItem agi in ip.AnswerGroup) {
                            if (agi.Label == "No") {
                                noArray = agi.TagList;
                            }
                        }
                        foreach (InvestigateModel.AnswerGroupItem agi in ip.AnswerGroup) {
                            if (agi.IsChecked) {
                                foreach (string tag in noArray ?? new string[0]) {
                                    string sItem = returnedT.FirstOrDefault(item => item == tag);

                                    if (sItem == null) {
                                        newT.Add(tag);
                                    } else {
                                        // Removes one occurrence per match, so a tag preselected
                                        // twice needs two matches to be fully removed.
                                        returnedT.Remove(sItem);
                                    }
                                }
                            }
                        }
                    }
                }
                // Every probe with a "No" answer is checked here, CE-visible or not; a probe is
                // saved once for each of its tags found in newT.
                foreach (InvestigateModel.Probe ip in investigation.Probes) {
                    if (ip.AnswerGroup == null) {
                        continue;
                    }
                    string[] noArray = null;
                    foreach (InvestigateModel.AnswerGroupItem agi in ip.AnswerGroup) {
                        if (agi.Label == "No") {
                            noArray = agi.TagList;
                        }
                    }
                    if (noArray == null) {
                        continue;
                    }
                    foreach (string tag in noArray) {
                        string sItem = newT.FirstOrDefault(item => item == tag);

                        if (sItem != null) {
                            // A null response code clears the response; if the save returns null,
                            // the probe's tags are cleared as well.
                            ip.Response.ResponseCD = null;
                            ip.Response.ResidentID = investigation.ResidentID;
                            InvestigateModel.Response resTag = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(ip, ip.Response, returnedMP);
                            if (resTag == null) {
                                ip.Response.Tags = null;
                            }
                            if (ip.SeverityGroup != null) {
                                // Severity answers are unchecked for probes whose tags were
                                // removed.
                                foreach (InvestigateModel.AnswerGroupItem agi in ip.SeverityGroup) {
                                    agi.IsChecked = false;
                                }
                            }
                        }
                    }
                }

                // Any probe whose "No" tags include a newly chosen tag gets a new response with
                // code "99" and group "1", saved under the staff member chosen in the dialog.
                foreach (InvestigateModel.Probe ip in investigation.Probes) {
                    if (ip.AnswerGroup != null) {
                        string[] noArray = null;
                        bool itemFound;
                        foreach (InvestigateModel.AnswerGroupItem agi in ip.AnswerGroup) {
                            if (agi.Label == "No") {
                                noArray = agi.TagList;
                            }
                        }
                        itemFound = false;
                        foreach (string tag in returnedT) {
                            string sItem = noArray?.FirstOrDefault(item => item == tag);
                            if (sItem != null) {
                                itemFound = true;
                            }
                        }
                        if (itemFound) {
                            InvestigateModel.Response resMulti = new InvestigateModel.Response();
                            resMulti.EventID = App.EventId;
                            resMulti.StaffID = _selectedStaff;
                            resMulti.ResponseCD = "99";
                            resMulti.ProbeID = ip.ProbeID;
                            resMulti.GroupID = "1";
                            resMulti.InvestigateID = investigation.InvestigateID;
                            resMulti.ResidentID = investigation.ResidentID;

                            ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(ip, resMulti, returnedMP);
                        }
                    }
                }
                // Probes placed in returnedMP by the save calls replace the matching probes in the
                // investigation, keeping the display fields, notes and multi-tag flag of the probe
                // they replace.
                foreach (InvestigateModel.Probe ip in returnedMP) {
                    InvestigateModel.Probe curProbe = null;
                    for (int idx = 0; idx < investigation.Probes.Count; idx++) {
                        if (investigation.Probes[idx].ProbeID == ip.ProbeID) {
                            curProbe = investigation.Probes[idx];
                            ip.AllResponseCD = curProbe.AllResponseCD;
                            ip.CEVisible = curProbe.CEVisible;
                            ip.SeverityGroup = curProbe.SeverityGroup;
                            ip.Response.MultiTag = curProbe.Response.MultiTag;
                            ip.StaffNotesHolder = curProbe.StaffNotesHolder;
                            ip.Notes = curProbe.Notes;
                            investigation.Probes[idx] = ip;
                            break;
                        }
                    }
                }
                if (App.IsAccessibilityEnabled) {
                    System.Windows.MessageBox.Show("Tags have been saved.", "Information");
                }
            } else {
                // Cancelling the picker saves nothing and, with accessibility on, tells the user
                // so.
                if (App.IsAccessibilityEnabled) {
                    System.Windows.MessageBox.Show("Action has been canceled.", "Information");
                }
            }
        }

    }
}
