/*
 * Backs the investigations grid for the current survey event. It reads every resident's
 * investigations from the investigate service, marks residents whose investigations are all
 * complete, and filters by the shared filter choice and the hide-complete setting. It then sorts
 * by one of four keys and attaches staff and cited-tag data before handing the grid a fresh
 * collection. Each read of Investigations repeats that whole pipeline, so setters and dialog
 * handlers refresh the grid just by raising a change for that property. Adding, removing and
 * re-pathing investigations each open a modal dialog whose Done callback closes it and sets a flag
 * here; the calling method checks that flag after ShowDialog returns and only then writes through
 * the services.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using Bravilio.Common.Controls;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.ViewModel.Converters;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// Services are fetched from ServiceLocator at the point of use, and each call reads
    /// App.EventId and App.StaffId at that moment rather than values captured at construction.
    /// </summary>
    public class InvestigationsViewModel : ViewModelBase
    {
        /// <summary>
        /// Static option lists shared by all instances; the constructor clears and refills them, so
        /// their content and order are the same after every construction.
        /// </summary>
        public static ObservableCollection<string> filterValues = new ObservableCollection<string>();
        public static ObservableCollection<string> sortValues = new ObservableCollection<string>();

        private readonly IFrameNavigationService navigationService;
        
        /// <summary>
        /// Static so the chosen filter and sort outlive the instance when the page is recreated;
        /// the constructor only supplies defaults while they are still null.
        /// </summary>
        private static string _selectedObject;
        private static string _selectedSort;
        /// <summary>
        /// Filled by the add-investigation dialog; AddInvest passes each value's string form to the
        /// service as an investigation ID.
        /// </summary>
        private Dictionary<string, object> _selectedList = new Dictionary<string, object>();
        /// <summary>
        /// Resident ID chosen in the add-investigation dialog, used for every investigation,
        /// response and tag that AddInvest writes.
        /// </summary>
        private string _selectedResident = "";
        /// <summary>
        /// Set by the removal-rationale Done callback and read by RemoveInvest once the dialog
        /// returns; RemoveInvest resets it first, so a dialog closed any other way leaves it false.
        /// </summary>
        private bool _removalRatonaleSaved = false;
        /// <summary>
        /// Set by AddInvestigationSaveandClose; AddInvest resets it before showing the dialog and
        /// writes nothing unless it comes back true.
        /// </summary>
        private bool _addInvestigationSaved = false;
        /// <summary>
        /// Tags with severities to cite under the resident's FTAGDIR investigation; AddInvest
        /// removes entries already cited on the response before saving the rest.
        /// </summary>
        private List<TagSeverity> _selectedTags;
        /// <summary>
        /// True hides completed investigations; OnNavigateTo reloads it from the saved setting
        /// without raising a change, while HideComplete both refreshes and saves.
        /// </summary>
        public bool _hideComplete = true;
        /// <summary>
        /// Rebuilt on every read of Investigations; _setInvestAllSurveyors and setInvestCitedTags
        /// walk this list, so they must run after it is built and only see the latest build.
        /// </summary>
        private List<InvestigateModel> _investigationsList = null;
        private NgsSurveyModel _ngsSurvey;
        /// <summary>
        /// Set by the care-area dialog callback; UpdatePathway refreshes the grid only when it is
        /// true.
        /// </summary>
        public bool _pathwaysSaved = false;
        /// <summary>
        /// Rationale text passed to RemoveInvestigation, composed in EnterRationaleSaveandClose.
        /// </summary>
        private string _removalText = "";
        public bool _removalReasonSaved = false;
        /// <summary>
        /// Filled by WarningWithRationaleSaveandClose with the dialog's free text and a saved flag.
        /// </summary>
        public bool _rationaleSaved = false;
        private string _rationalText = "";


        /// <summary>
        /// Builds the commands, resets the shared option lists, applies the default filter and sort
        /// only when no earlier instance has set them, and loads the survey record for the current
        /// event.
        /// </summary>
        public InvestigationsViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            // commands
            SurveyorValidateCommand = new ViewCommand(o => SurveyorValidate(o));
            UpdatePathwayCommand = new ViewCommand(o => UpdatePathway(o));
            // Both show-investigation commands ignore a null argument and pass the clicked item, a
            // mode string and the current filter choice to the Investigation page; they differ
            // only in the mode value.
            ShowInvestigationbyResCommand = new ViewCommand(o =>
            {
                if (o != null)
                {
                    ViewModelParameters parameters = new ViewModelParameters(3);
                    parameters.Add("Investigation", o);
                    parameters.Add("Mode", "Resident");
                    parameters.Add("FilterOpt", _selectedObject);
                    navigationService.NavigateTo("Investigation", parameters);
                }
            });

            ShowInvestigationbyPathCommand = new ViewCommand(o =>
            {
                if (o != null)
                {
                    ViewModelParameters parameters = new ViewModelParameters(2);
                    parameters.Add("Investigation", o);
                    parameters.Add("Mode", "Pathway");
                    parameters.Add("FilterOpt", _selectedObject);
                    navigationService.NavigateTo("Investigation", parameters);
                }
            });

            RemoveInvestCommand = new ViewCommand(o => RemoveInvest(o));
            AddInvestCommand = new ViewCommand(o => AddInvest(o));
            // The command argument is forwarded unchanged as the navigation parameter.
            ShowWorkloadCommand = new ViewCommand(o => { navigationService.NavigateTo("InvestAssignments", o); });

            // set streamlined filter values.  Order is important                         
            filterValues.Clear();
            // These strings must match the literals tested in Investigations and used as the
            // default below. Only "My Investigations" is tested there, so "All Investigations"
            // falls through and every row is kept.
            filterValues.Add("All Investigations");
            filterValues.Add("My Investigations");

            // set streamlined sort values.  Order is important             
            sortValues.Clear();
            // Each entry matches one branch of the sort chain in Investigations; a value matching
            // none leaves rows in the order the service returned them, grouped by resident.
            sortValues.Add("Name");
            sortValues.Add("Room");
            sortValues.Add("Surveyor");
            sortValues.Add("Investigative Area");

            ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);

            // Defaults apply only on first use, because the static fields keep an earlier
            // instance's choice.
            if (_selectedObject == null) _selectedObject = "My Investigations";
            if (_selectedSort == null) _selectedSort = "Name";
            // Loaded once per instance; NgsSurvey returns this object without reloading it.
            _ngsSurvey = ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurvey(App.EventId);
        }

        /// <summary>
        /// Decides whether the grid keeps its selected row and reloads the hide-complete preference
        /// each time the page is shown.
        /// </summary>
        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);

            // Tested with string.Contains, so any previous key that is a substring counts.
            // "Investigation" lies inside "Investigations", so returning from the Investigation
            // page keeps the row, while a key found nowhere in this text resets it to 0.
            string listofPages = "Investigations,UserSettings";
            // The explicit cast requires navigationService to be a FrameNavigationService; any
            // other implementation throws here.
            string previousFrame = ((FrameNavigationService)navigationService).PreviousPageKey.PageKey;
            if (previousFrame != null)
            {
                // When the selection changes on the residents page it resets the rownum which is handled
                // directly in that event handler, so ignore the Residents listofPage setting here
                // by checking that one that exists.  When coming back from the Investigation page it
                // should set the values (rownum and testoptions btn is still enabled).
                if (!listofPages.Contains(previousFrame))
                {
                    SelectedGridRowIndex = 0;
                }
            }

            // set hide complete field to show correct investigations
            string tmp = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsHideComplete");
            // A missing or empty setting counts as hidden, so completed items are hidden by
            // default. Only a stored value other than "1", such as the "0" HideComplete writes,
            // shows them.
            _hideComplete = tmp == null || tmp == "" || tmp == "1";
        }

        public NgsSurveyModel NgsSurvey
        {
            get => _ngsSurvey;
        }

        /// <summary>
        /// Recomputes on every get: a service read, completion marking, filtering, sorting and
        /// decoration, then a new collection. Raising a change for this property is how the rest of
        /// the class refreshes the grid.
        /// </summary>
        public ObservableCollection<InvestigateModel> Investigations
        {
            get
            {
                _investigationsList?.Clear();

                _investigationsList = new List<InvestigateModel>();
                // first get all residents and investigations as before
                List<ResidentGroupModel> resInvests = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationsByResident(App.EventId);

                // get resident and loop through investigations to see if all have been completed
                // if so then set the residentCompleted value
                foreach (ResidentGroupModel resInvest in resInvests)
                {
                    // Starts at 1 and drops to 0 on the first incomplete item. For example, a
                    // resident whose investigations are marked 1, 1, 0 gets ResidentCompleted 0 on
                    // all three, while one with only completed investigations gets 1. A resident
                    // with no investigations adds no rows.
                    int tmpCompleted = 1;

                    foreach (InvestigateModel inv in resInvest.Investigations)
                    {
                        if (inv.InvestCompleted != 1)
                        {
                            tmpCompleted = 0;
                        }
                    }

                    // A second pass is needed because the resident flag is known only after all of
                    // that resident's items have been checked.
                    foreach (InvestigateModel inv in resInvest.Investigations)
                    {
                        inv.ResidentCompleted = tmpCompleted;
                        _investigationsList.Add(inv);
                    }
                }

                // filter based on filter setting in the dropdown
                if (_selectedObject == "My Investigations") // filter on My Investigations
                {
                    // Keeps an investigation only when one of its assigned surveyors has
                    // App.StaffId as its SurveyorID; investigations with no assigned list are
                    // dropped.
                    _investigationsList = _investigationsList.FindAll(
                    delegate(InvestigateModel inv)
                    {
                        if (inv.AssignedSurveyors != null)
                        {
                            List<Surveyor> tmpActive = new List<Surveyor>(inv.AssignedSurveyors);
                            List<Surveyor> filtered =
                                tmpActive.FindAll(
                                    delegate(Surveyor surv)
                                    {
                                        return surv.SurveyorID.Equals(App.StaffId);
                                    });
                            return filtered != null && filtered.Count > 0;
                        }

                        return false;
                    });
                }

                // filter out complete items
                if (_hideComplete)
                {
                    // ResidentCompleted was set before any filtering, so it reflects all of the
                    // resident's investigations, not only the rows left visible here.
                    _investigationsList = _investigationsList.FindAll(
                    delegate(InvestigateModel inv)
                    {
                        if (inv.InvestCompleted == 1)
                        {
                            return false;
                        }

                        return true;
                    });
                }

                // sort according to sorting preference selected
                if (_selectedSort == "Name")
                {
                    // Orders by resident full name, placing a null name after any non-null one.
                    // Equal names, including two nulls, fall back to investigation name. String
                    // CompareTo uses the current culture.
                    _investigationsList.Sort((x, y) => x.ResidentInfo.FullName == y.ResidentInfo.FullName
                        ? x.InvestigateName.CompareTo(y.InvestigateName)
                        : x?.ResidentInfo.FullName != null
                            ? y?.ResidentInfo.FullName != null ? x.ResidentInfo.FullName.CompareTo(y.ResidentInfo.FullName) : -1
                            : 1);
                }
                else if (_selectedSort == "Room")
                {
                    // Orders by room, then resident full name, then investigation name; a null
                    // room sorts after any non-null room.
                    _investigationsList.Sort((x, y) => x.ResidentInfo.RoomNumber == y.ResidentInfo.RoomNumber ?
                        x.ResidentInfo.FullName == y.ResidentInfo.FullName ? x.InvestigateName.CompareTo(y.InvestigateName) :
                        x.ResidentInfo.FullName.CompareTo(y.ResidentInfo.FullName) :
                        x?.ResidentInfo.RoomNumber != null ? y?.ResidentInfo.RoomNumber != null ? x.ResidentInfo.RoomNumber.CompareTo(y.ResidentInfo.RoomNumber) : -1 : 1);
                }
                else if (_selectedSort == "Surveyor")
                {
                    // Uses only the first assigned surveyor. Rows whose first surveyor name is
                    // non-blank come before rows without one and are ordered by that name. Ties
                    // within either group fall back to resident full name, then investigation
                    // name.
                    _investigationsList.Sort((x, y) =>
                    {
                        if ((x?.AssignedSurveyors != null && x?.AssignedSurveyors.Count != 0 && x?.AssignedSurveyors[0].SurveyorName.Trim().Length != 0) &&
                            (y?.AssignedSurveyors != null && y?.AssignedSurveyors.Count != 0 && y?.AssignedSurveyors[0].SurveyorName.Trim().Length != 0))
                        {
                            if (x.AssignedSurveyors[0].SurveyorName != y.AssignedSurveyors[0].SurveyorName)
                            {
                                return x.AssignedSurveyors[0].SurveyorName.CompareTo(y.AssignedSurveyors[0].SurveyorName);
                            }
                            else
                            {
                                if (x.ResidentInfo.FullName == y.ResidentInfo.FullName)
                                {
                                    return x.InvestigateName.CompareTo(y.InvestigateName);
                                }
                                else
                                {
                                    return x.ResidentInfo.FullName.CompareTo(y.ResidentInfo.FullName);
                                }
                            }
                        }
                        else
                        {
                            // At least one side lacks a usable first surveyor here. If y has one,
                            // x goes after it (1); otherwise x goes first if it has one (-1); if
                            // neither has one, names decide.
                            if ((y?.AssignedSurveyors != null && y?.AssignedSurveyors.Count != 0 && y?.AssignedSurveyors[0].SurveyorName.Trim().Length != 0))
                            {
                                return 1;
                            }
                            else
                            {
                                if ((x?.AssignedSurveyors != null && x?.AssignedSurveyors.Count != 0 && x?.AssignedSurveyors[0].SurveyorName.Trim().Length != 0))
                                {
                                    return -1;
                                }
                                else
                                    if (x.ResidentInfo.FullName == y.ResidentInfo.FullName)
                                {
                                    return x.InvestigateName.CompareTo(y.InvestigateName);
                                }
                                else
                                {
                                    return x.ResidentInfo.FullName.CompareTo(y.ResidentInfo.FullName);
                                }
                            }
                        }
                    });
                }
                else if (_selectedSort == "Investigative Area") 
                {
                    // Orders by investigation name with null or blank names last; rows sharing an
                    // investigation name are ordered by resident full name.
                    _investigationsList.Sort((x, y) => x.InvestigateName == y.InvestigateName ? 
                        x.ResidentInfo.FullName.CompareTo(y.ResidentInfo.FullName) :
                        x?.InvestigateName != null && x?.InvestigateName.Trim().Length != 0 ? y?.InvestigateName != null && y?.InvestigateName.Trim().Length != 0 ? x.InvestigateName.CompareTo(y.InvestigateName) : -1 : 1);
                }

                // These decorate the objects in _investigationsList after filtering and sorting,
                // so only visible rows are touched. The returned collection holds references to
                // those same objects.
                _setInvestAllSurveyors();
                setInvestCitedTags();
                
                return new ObservableCollection<InvestigateModel>(_investigationsList);
            }
        }

        /// <summary>
        /// Refreshes the grid and stores the choice as "1" or "0", the encoding OnNavigateTo reads
        /// back.
        /// </summary>
        public bool HideComplete
        {
            get => _hideComplete;
            set
            {
                if (_hideComplete == value) return;
                _hideComplete = value;
                RaisePropertyChanged("Investigations");
                ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("IsHideComplete", _hideComplete ? "1" : "0");
            }
        }

        public ObservableCollection<string> FilterValues
        {
            get => filterValues;
        }

        public ObservableCollection<string> SortValues
        {
            get => sortValues;
        }

        /// <summary>
        /// Changing the filter also resets the grid row index to 0; SelectedSort below leaves the
        /// index as it is.
        /// </summary>
        public string SelectedObject
        {
            get => _selectedObject;
            set
            {
                if (_selectedObject == value) return;
                _selectedObject = value;
                SelectedGridRowIndex = 0;
                RaisePropertyChanged("Investigations");
            }
        }

        public string SelectedSort
        {
            get => _selectedSort;
            set
            {
                if (_selectedSort == value) return;
                _selectedSort = value;
                RaisePropertyChanged("Investigations");
            }
        }

        /// <summary>
        /// Follows App.IsLeader on each read; no change notification is raised for it.
        /// </summary>
        public bool IsEnabled
        {
            get => App.IsLeader;
        }

        public bool IsSurveyorEnabled
        {
            get => true;
        }

        /// <summary>
        /// Plain auto-property with no change notification; OnNavigateTo and SelectedObject set it
        /// to 0.
        /// </summary>
        public int SelectedGridRowIndex { get; set; }

        public ICommand SurveyorValidateCommand { get; set; }
        public ICommand UpdatePathwayCommand { get; set; }
        public ICommand ShowInvestigationbyResCommand { get; set; }
        public ICommand ShowInvestigationbyPathCommand { get; set; }
        public ICommand RemoveInvestCommand { get; set; }
        public ICommand AddInvestCommand { get; set; }
        public ICommand ShowWorkloadCommand { get; set; }



        /// <summary>
        /// Expects o to be a ResidentModel. Opens the care-area dialog modally and refreshes the
        /// grid only if the dialog's Done callback ran.
        /// </summary>
        private void UpdatePathway(object o)
        {
            // Reset before showing, so a dialog closed without Done leaves the flag false.
            _pathwaysSaved = false;

            AddUpdateResidentCareAreas addUpdateResident = new AddUpdateResidentCareAreas();
            AddUpdateResidentCareAreasViewModel addUpdateResidentCareAreasViewModel = new AddUpdateResidentCareAreasViewModel(navigationService);
            addUpdateResidentCareAreasViewModel.Done += () => AddUpdateResidentSaveandClose(addUpdateResident);

            addUpdateResidentCareAreasViewModel.Resident = (ResidentModel)o;

            List<ResidentInterviewReasonModel> theReasonCodes = new List<ResidentInterviewReasonModel>(addUpdateResidentCareAreasViewModel.Resident.ResidentInterviewReasons);

            // A reason is required only when the resident has no care areas, IncludeInSample is
            // null and no interview reason has code "05". Any one of these being present makes it
            // optional.
            if (addUpdateResidentCareAreasViewModel.Resident.CareAreas.Count <= 0 && addUpdateResidentCareAreasViewModel.Resident.IncludeInSample == null && !theReasonCodes.Exists(delegate (ResidentInterviewReasonModel it) { return it.ReasonInterviewedCode == "05"; }))
            {
                addUpdateResidentCareAreasViewModel.ReasonRequired = true;
            }
            else
            {
                addUpdateResidentCareAreasViewModel.ReasonRequired = false;
            }

            addUpdateResident.DataContext = addUpdateResidentCareAreasViewModel;
            addUpdateResident.Owner = Application.Current.MainWindow;
            addUpdateResident.ShowDialog();

            if (_pathwaysSaved == true)
            {
                RaisePropertyChanged("Investigations");
            }
        }

        /// <summary>
        /// Done handler for the care-area dialog: closes it and sets the flag that UpdatePathway
        /// checks after its ShowDialog call returns.
        /// </summary>
        public void AddUpdateResidentSaveandClose(AddUpdateResidentCareAreas addUpdateResident)
        {
            addUpdateResident.Close();
            _pathwaysSaved = true;

            // Accessible message
            if (App.IsAccessibilityEnabled == true)
            {
                MessageBox.Show("Resident has been saved", "Information");
            }

        }

        /// <summary>
        /// Reads the free text from the dialog's view model, closes the dialog and marks the
        /// rationale as saved.
        /// </summary>
        public void WarningWithRationaleSaveandClose(WarningWithRationale warningWithRationale)
        {
            _rationalText = ((WarningWithRationaleViewModel)warningWithRationale.DataContext).OtherText;
            warningWithRationale.Close();
            _rationaleSaved = true;

            // Accessible message
            if (App.IsAccessibilityEnabled == true)
            {
                MessageBox.Show("Rationale has been saved", "Information");
            }
        }

        /// <summary>
        /// Expects o to be the MultiSelectComboBox whose DataContext is the investigation; the
        /// values of its selected items are the staff IDs to assign.
        /// </summary>
        private void SurveyorValidate(object o)
        {
            // called after validation has taken place
            InvestigateModel inv = (InvestigateModel)((MultiSelectComboBox)o).DataContext;
            Dictionary<string, object> dict = ((MultiSelectComboBox)o).SelectedItems;

            List<string> staffIds = new List<string>();

            foreach (KeyValuePair<string, object> kvp in dict)
            {
                staffIds.Add(kvp.Value.ToString());
            }

            // The list the service returns replaces AssignedSurveyors, so the model holds what was
            // saved rather than what was selected.
            inv.AssignedSurveyors = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationAssignedSurveyors(App.EventId, inv.InvestigateID, inv.ResidentID, staffIds);
            InvestStaffToMultiSelect tmp = new InvestStaffToMultiSelect();
            ((MultiSelectComboBox)o).DisplayInControl();
            // The saved surveyors are converted back into the dictionary form the control uses, so
            // the selection shown matches the stored assignment.
            object testO = tmp.Convert(inv.AssignedSurveyors, typeof(Dictionary<string, object>), null, System.Globalization.CultureInfo.CurrentCulture);
            ((MultiSelectComboBox)o).SelectedItems = (Dictionary<string, object>)testO;
        }

        
        /// <summary>
        /// Shows the add dialog, then adds each selected investigation for the chosen resident.
        /// When tags were selected, it also cites them under that resident's single FTAGDIR
        /// investigation, creating it and its first response if needed.
        /// </summary>
        private void AddInvest(object o)
        {
            // Cleared first so values from a previous use cannot be added again if the dialog is
            // cancelled.
            _selectedList = new Dictionary<string, object>();
            _addInvestigationSaved = false;

            ShowAddInvestigation();
            // Nothing is written unless the Done callback ran; the grid is still refreshed at the
            // end either way.
            if (_addInvestigationSaved == true)
            {
                // first add new investigations
                if (_selectedList != null)
                {
                    // Each selected value is an investigation ID added for the chosen resident and
                    // the current staff member.
                    foreach (KeyValuePair<string, object> kvp in _selectedList)
                    {
                        ServiceLocator.Current.GetInstance<IInvestigateService>()
                            .AddInvestigation(App.EventId, kvp.Value.ToString(), _selectedResident, App.StaffId, false);
                    }
                }
                // now check if there are tag selections, if so add the tag investigation, tags and assigned staff
                if (_selectedTags != null)
                {
                    // Tags are cited through one FTAGDIR investigation per resident, which is
                    // reused if present and created otherwise.
                    InvestigateModel Addinvestigation = null;
                    // first check if the tag investigation already exists, if so then get it
                    bool exists = false;
                    // The unfiltered investigations are read from the service, so an existing
                    // "FTAGDIR" row is found even when "My Investigations" or hide-complete hides
                    // it from the grid.
                    foreach (ResidentGroupModel resInvest in ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationsByResident(App.EventId))
                    foreach (InvestigateModel tmp in resInvest.Investigations)
                    {
                        // The loop has no break, so if several rows matched, the last one found
                        // would be used.
                        if (tmp.InvestigateID == "FTAGDIR" && tmp.ResidentID == _selectedResident && App.EventId == tmp.EventID)
                        {
                            Addinvestigation = tmp;
                            exists = true;
                        }
                    }

                    if (exists == false)
                    {
                        Addinvestigation = ServiceLocator.Current.GetInstance<IInvestigateService>()
                            .AddInvestigation(App.EventId, "FTAGDIR", _selectedResident, App.StaffId, false);
                    }

                    // Probes and AssignedSurveyors are read from the object this detail call
                    // returns; tags are attached to the probe whose ID is "1".
                    Addinvestigation = ServiceLocator.Current.GetInstance<IInvestigateService>()
                        .GetInvestigationDetail(Addinvestigation);

                    // get the necessary probe for adding the tag information to
                    InvestigateModel.Probe tmpProbe = null;
                    foreach (InvestigateModel.Probe prb in Addinvestigation.Probes)
                    {
                        if ("1" == prb.ProbeID)
                        {
                            tmpProbe = prb;
                            break;
                        }
                    }

                    // add the 'current' logged in user and at least one other (if one or more of the tags are already cited)
                    // Obviously the first time the FTAGDIR inv shows up it will not have any assigned staff, so assigned current user
                    // all subsequent assignments for FTAGDIR come from the state settings
                    List<Surveyor> tmpInvAssignedSurveyors = Addinvestigation.AssignedSurveyors != null
                        ? new List<Surveyor>(Addinvestigation.AssignedSurveyors) : new List<Surveyor>();

                    // Assigns the current user when nobody is assigned or the current user is not
                    // among the assigned surveyors; the list sent holds only App.StaffId.
                    if (Addinvestigation.AssignedSurveyors == null || tmpInvAssignedSurveyors.FindAll(
                            delegate (Surveyor surv)
                            {
                                return surv.SurveyorID.Equals(App.StaffId);
                            }).Count <= 0)
                    {
                        List<string> tmpStaff = new List<string>();
                        tmpStaff.Add(App.StaffId);
                        ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationAssignedSurveyors(
                            App.EventId, Addinvestigation.InvestigateID, Addinvestigation.ResidentID, tmpStaff);
                    }

                    // save initial response for adding info to ( coming here the response will be null)
                    InvestigateModel.Response response = tmpProbe.Response;
                    // unrollment causes the response to not be null anymore - so need to check event ID instead (null if none)
                    if (response.EventID == null)
                    {
                        // A response without an EventID has not been stored yet. It is filled with
                        // this event, user, resident, FTAGDIR, probe and group "1" and code "00",
                        // then saved, and the new response ID is copied back for the tag saves.
                        response.EventID = App.EventId;
                        response.StaffID = App.StaffId;
                        response.SurveyorName = "Unknown";
                        response.InvestigateID = "FTAGDIR";
                        response.ProbeID = "1";
                        response.GroupID = "1";
                        response.ResidentID = _selectedResident;
                        response.ResponseCD = "00";

                        List<InvestigateModel.Probe> tmpProbes = new List<InvestigateModel.Probe>();
                        InvestigateModel.Response tmpsaveResp =
                            ServiceLocator.Current.GetInstance<IInvestigateService>()
                                .SaveInvestigationCEResponse(tmpProbe, response, tmpProbes);

                        if (null != tmpsaveResp)
                        {
                            response.NgsDefnInvestigateResponseID = tmpsaveResp.NgsDefnInvestigateResponseID;
                        }
                    }

                    // if there are already tags cited for the selected resident then loop through and remove them from the list
                    if (response.Tags != null)
                    {
                        foreach (InvestigateModel.Response.Tag tag in response.Tags)
                        {
                            // Each tag already cited on this response is dropped from the
                            // selection so it is not saved twice; only a match with a non-null
                            // TagID is removed.
                            TagSeverity found = _selectedTags.Find(delegate (TagSeverity item) { return item.TagID == tag.TagCD; });

                            if (found.TagID != null)
                            {
                                _selectedTags.Remove(found);
                            }
                        }
                    }

                    // now save each 'new' tag, the loop is based on the selected tags list where each 
                    // instance is a tag number (unique to each resident).  For each cycle convert to
                    // an actual tag to save.
                    foreach (TagSeverity tagNum in _selectedTags)
                    {
                        // Each remaining selection becomes a tag under probe "1" of FTAGDIR, using
                        // the same event, group and code values as the response plus its own tag
                        // code and severity.
                        InvestigateModel.Response.Tag tmp = new InvestigateModel.Response.Tag();
                        tmp.EventID = App.EventId;
                        tmp.InvestigateID = "FTAGDIR";
                        tmp.ProbeID = "1";
                        tmp.StaffID = App.StaffId;
                        tmp.GroupID = "1";
                        tmp.ResponseCD = "00";
                        tmp.TagCD = tagNum.TagID;
                        tmp.Severity = tagNum.Severity;
                        tmp.ResidentID = _selectedResident;

                        ServiceLocator.Current.GetInstance<IInvestigateService>()
                            .SaveInvestigationResponseTags(tmpProbe, tmp);
                    }
                }
            }

            // Runs whether or not anything was saved, so the grid always reloads after the dialog.
            RaisePropertyChanged("Investigations");
        }

        /// <summary>
        /// Blocks until the dialog closes; its Done callback fills _selectedList, _selectedResident
        /// and the saved flag that AddInvest reads afterwards.
        /// </summary>
        private void ShowAddInvestigation()
        {
            AddInvestigation addInvestigation = new AddInvestigation();

            AddInvestigationViewModel addInvestigationViewModel = new AddInvestigationViewModel(navigationService);

            addInvestigationViewModel.Title = "Initiate One or More Investigations";
            addInvestigationViewModel.DescText = "Please select a Resident and any Investigation Areas you would like to initiate.  To directly cite a tag select the FTag Initiation Investigation Area.\r\n";

            addInvestigationViewModel.Done += () => AddInvestigationSaveandClose(addInvestigation);

            addInvestigation.DataContext = addInvestigationViewModel;
            addInvestigation.Owner = Application.Current.MainWindow;
            addInvestigation.ShowDialog();
        }

        /// <summary>
        /// Reads the selections from the dialog's view model, closes the dialog and sets
        /// _addInvestigationSaved for AddInvest.
        /// </summary>
        public void AddInvestigationSaveandClose(AddInvestigation addInvestigation)
        {
            _selectedList = ((AddInvestigationViewModel)addInvestigation.DataContext).SelectedList;
            _selectedResident = ((AddInvestigationViewModel)addInvestigation.DataContext).SelectedResidentId;

            addInvestigation.Close();
            _addInvestigationSaved = true;

            // Accessible message
            if (App.IsAccessibilityEnabled == true)
            {
                MessageBox.Show("Investigations have been saved", "Information");
            }


        }

        /// <summary>
        /// Expects o to be an InvestigateModel. Removal is refused while any assigned surveyor has
        /// data, UNMEDS asks for extra confirmation, and nothing changes unless a rationale is
        /// saved.
        /// </summary>
        private void RemoveInvest(object o)
        {
            InvestigateModel inv = (InvestigateModel)o;
            _removalText = "";
            _removalRatonaleSaved = false;

            String tmpFullDescrip = null;
            if (inv.AssignedSurveyors != null)
            foreach (Surveyor surv in inv.AssignedSurveyors)
            {
                if (surv.HasData)
                {
                    // Starts from null, and concatenating null with a string yields the string, so
                    // the first surveyor with data makes this non-null. Each line is four spaces,
                    // the ID, " - ", the name and a line break.
                    tmpFullDescrip = tmpFullDescrip + "    " + surv.SurveyorID + " - " + surv.SurveyorName + "\r\n";
                }
            }

            if (tmpFullDescrip != null)
            {
                MessageBox.Show(Application.Current.MainWindow,
                    "This Investigation contains data for the following surveyors.\r\n" + tmpFullDescrip + "You cannot remove this Investigation until the data is removed.",
                    inv.InvestigateName + " Removal",
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return;
            }

            // UNMEDS gets an extra Yes/No warning; answering No ends here, before the rationale
            // dialog is shown.
            if (inv.InvestigateID == "UNMEDS")
            {
                if (MessageBox.Show(Application.Current.MainWindow,
                    "The sample has been finalized & possibly shared with team members.  You will be responsible for ensuring the team members are notified and any residents have the appropriate Unnecessary Medication Investigation Areas as they could have previously qualified for other Unnecessary Medications Investigations.  " +
                    "Are you sure you would like to proceed?",
                    inv.InvestigateName + " Removal",
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Warning) == MessageBoxResult.No) {
                    return;
                }
            }

            // Blocks until the rationale dialog closes; its Done callback sets _removalText and
            // _removalRatonaleSaved.
            ShowEnterRationale(inv.InvestigateName, inv.InvestigateID, inv.ResidentInfo.LastName);

            if (_removalRatonaleSaved == true)
            {
                // first remove all staff association
                ServiceLocator.Current.GetInstance<IInvestigateService>().
                SaveInvestigationAssignedSurveyors(App.EventId, inv.InvestigateID, inv.ResidentID, new List<string>());
                string Istrerrorlist = null;
                // RemoveInvestigation returns message text. A null or empty result shows nothing,
                // anything else is shown as a warning, and the grid refreshes in both cases.
                Istrerrorlist = ServiceLocator.Current.GetInstance<IInvestigateService>().
                    RemoveInvestigation(App.EventId, inv.InvestigateID, inv.ResidentID, App.StaffId, _removalText);
                if((Istrerrorlist != null) && (Istrerrorlist.Length>0)) {
                    MessageBox.Show(Application.Current.MainWindow,
                        Istrerrorlist,
                        "Warning",
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                }
                RaisePropertyChanged("Investigations");
            }
        }

        /// <summary>
        /// Configures the rationale dialog for removal: free text only, with no drop list, and the
        /// investigation name and resident last name in the prompt.
        /// </summary>
        private void ShowEnterRationale(string inInvstName, string inInvstId, string inResLastName)
        {
            WarningWithRationale enterRationale = new WarningWithRationale();

            WarningWithRationaleViewModel warningWithRationaleViewModel = new WarningWithRationaleViewModel(navigationService);
            warningWithRationaleViewModel.Title = "Enter Investigation Removal Rationale";
            warningWithRationaleViewModel.WarningText = "Please enter the rationale for removing the " + inInvstName + " Investigation for resident " + inResLastName + ".";
            warningWithRationaleViewModel.Label2Text = "Rationale:  ";
            warningWithRationaleViewModel.IncludeDropList = false;
            warningWithRationaleViewModel.OtherTxtWidth = 97;
            

            warningWithRationaleViewModel.Done += () => EnterRationaleSaveandClose(enterRationale);

            enterRationale.DataContext = warningWithRationaleViewModel;
            enterRationale.Owner = Application.Current.MainWindow;
            enterRationale.ShowDialog();
        }

        
        /// <summary>
        /// Combines the drop-list choice and the free text. With SelectedItem "A" and text "B" the
        /// rationale is "A - B"; with empty text it is just "A".
        /// </summary>
        public void EnterRationaleSaveandClose(WarningWithRationale enterRationale)
        {
            string tmpSelReason = "";

            tmpSelReason = ((WarningWithRationaleViewModel) enterRationale.DataContext).SelectedItem;
            _removalText = ((WarningWithRationaleViewModel)enterRationale.DataContext).OtherText;
            if (_removalText.Length > 0)
            {
                _removalText = tmpSelReason + " - " + _removalText;
            }
            else
            {
                _removalText = tmpSelReason;
            }
            enterRationale.Close();
            _removalRatonaleSaved = true;

            // Accessible message
            if (App.IsAccessibilityEnabled == true)
            {
                MessageBox.Show("Investigation has been removed.", "Information");
            }

        }

        /// <summary>
        /// Recomputes each resident's investigate and sample-selection switches for the event and
        /// saves only residents marked as changed.
        /// </summary>
        private void SetResidentDefaults()
        {
            List<ResidentModel> tmpList = ServiceLocator.Current.GetInstance<IResidentService>().
                GetResidentsForEvent(App.EventId, false);
            foreach (ResidentModel tmpRes in tmpList)
            {
                bool change = false;

                List<ResidentTriggeredCareAreaModel> theCareAreas = new List<ResidentTriggeredCareAreaModel>(tmpRes.CareAreas);
                // A resident qualifies if it has care areas and OffsiteSwitch is 1, or
                // IncludeInSample is set, or any care area's description is "abuse" ignoring case.
                if((tmpRes.CareAreas.Count>0 && tmpRes.OffsiteSwitch == 1) ||
                    tmpRes.IncludeInSample != null ||
                    (tmpRes.CareAreas.Count>0 && theCareAreas.Exists(delegate(ResidentTriggeredCareAreaModel it) { return it.Description.ToLower() == "abuse"; })))  
                {
                    // Qualifying residents get both switches set to 1 and are marked changed even
                    // when the switches were already 1, so they are saved on every call.
                    tmpRes.InvestigateSwitch = 1;
                    tmpRes.SampleSystemSelectedSwitch = 1;
                    change = true;
                }
                else
                {
                    // Non-qualifying residents are cleared and saved only when InvestigateSwitch
                    // was 1; otherwise they are left untouched.
                    if(tmpRes.InvestigateSwitch == 1) {
                        tmpRes.InvestigateSwitch = 0;
                        tmpRes.SampleSystemSelectedSwitch = 0;
                        change = true;
                    }
                }

                if(change) {
                    ServiceLocator.Current.GetInstance<IResidentService>().SaveResident(tmpRes, false);
                }
            }
        }

        /// <summary>
        /// Builds one staff dictionary for the event's survey team and assigns that same instance
        /// to every investigation in _investigationsList.
        /// </summary>
        private void _setInvestAllSurveyors()
        {
            Dictionary<string, object> tmpAllSurveyors = new Dictionary<string, object>();

            List<NgsSrvyTeamModel> tmpList = 
                ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);

            // Each team member is keyed as "StaffId-" plus the name before its first comma. The
            // value's middle flag is 0 for editable and 1 for locked. Leaders can edit everyone,
            // and other users only themselves. A name with no comma is used whole, and a
            // duplicate key makes Add throw.
            foreach (NgsSrvyTeamModel srvyTeamMember in tmpList)
            {
                if (App.IsLeader == true) // is the designated leader
                {
                    // For example, StaffId "17" with SurveyorName "AB, CD" gives key "17-AB", and
                    // for a leader the value is "17~0~0". The third field is 0 in every branch.
                    tmpAllSurveyors.Add(srvyTeamMember.StaffId + "-" + srvyTeamMember.SurveyorName.Split(',')[0],
                        (srvyTeamMember.StaffId + "~0~0"));

                }
                else if (App.StaffId == srvyTeamMember.StaffId)
                {
                    tmpAllSurveyors.Add(srvyTeamMember.StaffId + "-" + srvyTeamMember.SurveyorName.Split(',')[0],
                        (srvyTeamMember.StaffId + "~0~0"));
                }
                else
                {
                    tmpAllSurveyors.Add(srvyTeamMember.StaffId + "-" + srvyTeamMember.SurveyorName.Split(',')[0],
                        (srvyTeamMember.StaffId + "~1~0"));
                }
                }

            foreach (InvestigateModel invest in _investigationsList)
            {
                invest.AllStaff = tmpAllSurveyors;
            }

        }

        /// <summary>
        /// Looks up each investigation by ResidentID + "-" + InvestigateID, for example
        /// "R5-FTAGDIR". Rows without an entry, or every row when the service returns null, keep
        /// their current CitedTagList.
        /// </summary>
        private void setInvestCitedTags()
        {
            // get all cited tags (inv id/res id from these will be the indexes to the investigation records)
            Dictionary<string, Dictionary<string, string>> tmpDict =  ServiceLocator.Current.GetInstance<IInvestigateService>().GetAllCitedTags(App.EventId);

            if (tmpDict != null)
            {
                foreach (InvestigateModel invest in _investigationsList)
                {
                    Dictionary<string, string> tmpCitedTags = null;
                    string key = invest.ResidentID + "-" + invest.InvestigateID;
                    if (tmpDict.TryGetValue(key, out tmpCitedTags))
                    {
                        invest.CitedTagList = tmpCitedTags;
                    }
                }

            }
        }



    }
}
