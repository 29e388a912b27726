/*
 * Drives the screen for one facility task. OnNavigateTo loads the task model and, through
 * IFacilityTaskService, its definitions, residents and CEs, then gives every probe a four-item
 * severity group and builds a list of the visible probes for binding. User actions arrive as
 * commands that save answers, severities, tags, notes, med data and resident changes through the
 * same service, then patch the in-memory model so the view matches without a full reload. Choosing
 * "All" in the surveyor selector switches the task to a read-only team view by stashing the
 * surveyor's own values; choosing "Surveyor" puts them back. OnNavigateTo must run before any
 * command or task-reading property is used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Data;
using GalaSoft.MvvmLight.Command;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.View;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight.Messaging;
using Zallenix.Core;
using Zallenix.Transfer;
using AnswerGroupItem = Bravilio.NH.Model.FacilityTaskModel.AnswerGroupItem;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// Holds the loaded task in _m_task and the visible subset of its probes in _m_visibleprobes,
    /// and both are replaced on each OnNavigateTo. The commands and private helpers change these
    /// two in place, so the view sees the changes through the same objects.
    /// </summary>
    public class FacilityTaskViewModel : ViewModelBase
    {
        //Implementation of the view model
        private readonly IFrameNavigationService navigationService;

        /// <summary>
        /// Set only in OnNavigateTo from the "Task" parameter. It is null until then, and the
        /// getters and commands that read it dereference it directly.
        /// </summary>
        private FacilityTaskModel _m_task;
        /// <summary>
        /// Built in OnNavigateTo only when the logged-in staff id is among the task's assigned
        /// surveyors, and it carries only the event, task and surveyor ids. It stays null
        /// otherwise, which stops task notes from being saved and stops the matrix picker from
        /// opening on its own.
        /// </summary>
        private FacilityTaskModel.Surveyor _m_currentSurveyor;

        /// <summary>
        /// Holds only the probes whose IsVisible is true, in the same relative order as
        /// _m_task.Probes. It is rebuilt on navigation and after the matrix picker, and
        /// _updateProbe patches it one probe at a time.
        /// </summary>
        public ObservableCollection<FacilityTaskModel.Probe> _m_visibleprobes;

        #region Commands

        public ICommand NavigateBackCommand { get; set; }
        /// <summary>
        /// Takes the AnswerGroupItem whose tag link was clicked. Depending on its TagDisplay, it
        /// opens the editable tag picker or a viewer for the answer's first tag.
        /// </summary>
        public ICommand TagListOrIJCommand { get; set; }


        /// <summary>
        /// Expects the Selector control itself as its parameter. Its SelectedItem must be one of
        /// the SurveyorTypes entries, and the entry's key ("Surveyor" or "All") is what drives
        /// _reloadProbeAnswers.
        /// </summary>
        public ICommand ChangeSurveyorCommand { get; set; }

        /// <summary>
        /// The parameter is a string. "MEDADMIN" navigates to the MedAdmin page, and any other
        /// value opens the resident picker.
        /// </summary>
        public ICommand AddResidentCommand { get; set; }
        public ICommand RemoveResidentCommand { get; set; }
        public ICommand ResidentNotesCommand { get; set; }

        public ICommand MedStorageCommand { get; set; }
        public ICommand MedAdminCommand { get; set; }

        /// <summary>
        /// The parameter is the edited control inside a DataGrid row. That row's DataContext must
        /// be a FacilityTaskModel.Resident.
        /// </summary>
        public ICommand SaveResidentInfoCommand { get; set; }
        public ICommand ShowPathwayDocCommand { get; set; }

        public ICommand AddNewResidentCommand { get; set; }

        /// <summary>
        /// The parameter is the task id that is handed to the matrix picker.
        /// </summary>
        public ICommand TaskMatrixCommand { get; set; }

        /// <summary>
        /// These backing fields are assigned once, in the constructor, and each is exposed through
        /// a get-only property. After construction, no code outside the class can replace them.
        /// </summary>
        private ICommand _m_saveAnswerItemCommand;
        public ICommand SaveAnswerItem
        {
            get { return _m_saveAnswerItemCommand; }
        }

        private ICommand _m_saveSeverityItemCommand;
        public ICommand SaveSeverityItem
        {
            get { return _m_saveSeverityItemCommand; }
        }

        private ICommand _m_saveTaskNotesCommand;
        public ICommand SaveTaskNotesCommand
        {
            get { return _m_saveTaskNotesCommand; }

        }

        private ICommand _m_saveProbeNotesCommand;
        public ICommand SaveProbeNotesCommand
        {
            get { return _m_saveProbeNotesCommand; }
        }

        private ICommand _showComplaintDetailsCommand;
        public ICommand ShowComplaintDetailsCommand
        {
            get { return _showComplaintDetailsCommand; }
        }
        private ICommand _m_bodyMapCommand;
        public ICommand BodyMapCommand
        {
            get { return _m_bodyMapCommand; }
        }
        private ICommand _showPBJDetailsCommand;
        public ICommand ShowPBJDetailsCommand
        {
            get { return _showPBJDetailsCommand; }
        }

        #endregion //Commands

        /// <summary>
        /// Builds every command up front. None of the lambdas reads _m_task until it actually runs,
        /// so the commands can be created before OnNavigateTo supplies the task.
        /// </summary>
        public FacilityTaskViewModel(IFrameNavigationService navigationService)
        {
            // navigation Service
            this.navigationService = navigationService;
            // The keys are what ChangeSurveyorCommand passes on to _reloadProbeAnswers, and the
            // values are the text shown to the user. The dictionary is an instance field, so each
            // view model adds its own two entries exactly once.
            _m_surveyorTypes.Add("Surveyor", "Current Surveyor");
            _m_surveyorTypes.Add("All", "All Surveyors");

            NavigateBackCommand =
              new ViewCommand(o => navigationService.GoBack());
            // The cast requires the bound parameter to be an AnswerGroupItem.
            TagListOrIJCommand =
              new ViewCommand(o => _tagListOrIJCommand((AnswerGroupItem)o));

            AddResidentCommand =
                new ViewCommand(o =>
                        {
                            // The parameter must be a non-null string, because Equals is called on
                            // it.
                            if (((String)o).Equals("MEDADMIN"))
                            {
                                ViewModelParameters parameters = new ViewModelParameters(1);
                                // The task's IsEnabled flag is passed on as IsParentEnabled, so
                                // the MedAdmin page learns whether this task is in an editable or
                                // a read-only view.
                                parameters.Add("IsParentEnabled", Task.IsEnabled);
                                navigationService.NavigateTo("MedAdmin", parameters);
                            }
                            else
                            {
                                _addResident();
                            }
                        });

            TaskMatrixCommand =
                new ViewCommand(o => _taskMatrix((String)o));

            _m_bodyMapCommand =
              new ViewCommand(
                o =>
                {
                    ViewModelParameters parameters = new ViewModelParameters(3);
                    // Investigation and Resident are passed as null. The only values that identify
                    // the body map's context are the facility task id and the enabled flag.
                    parameters.Add("Investigation", null);
                    parameters.Add("FacTask", Task.FacilityTaskID);
                    parameters.Add("Resident", null);
                    parameters.Add("IsParentEnabled", Task.IsEnabled);
                    navigationService.NavigateTo("BodyMap", parameters);

                }
                );

            AddNewResidentCommand =
              new ViewCommand(o => ShowAddResident(o));
            // Both casts require the Selector's SelectedItem to be a KeyValuePair<string,string>
            // from SurveyorTypes. Only its key is used.
            ChangeSurveyorCommand =
              new ViewCommand(o => _reloadProbeAnswers(((KeyValuePair<String, String>)((Selector)o).SelectedItem).Key));
            _m_saveAnswerItemCommand =
              new ViewCommand(
                o =>
                {
                    AnswerGroupItem lclGrpItem = (AnswerGroupItem)o;
                    // Items with DbGroupID "2" take the resident council path, which saves the
                    // probe's ResidentCouncilResponse. All other items save the probe's main
                    // Response.
                    if ("2".Equals(lclGrpItem.DbGroupID))
                    {
                        _saveResCouncilAnswerItem(lclGrpItem);
                    }
                    else
                    {
                        // The service may add to this list other probes whose state changed
                        // because of this answer. After the save, _updateProbe swaps each of them
                        // into the model and into the visible list.
                        List<FacilityTaskModel.Probe> probesChanged = new List<FacilityTaskModel.Probe>();
                        _saveAnswerItem(lclGrpItem, probesChanged);
                        foreach (FacilityTaskModel.Probe p in probesChanged)
                        {
                            _updateProbe(p);
                        }
                    }
                    // This check runs after either save path. The message appears only when the
                    // item with AnswerID "00" on probe "10" of the INFECTION task is being
                    // checked, not when it is cleared.
                    if(lclGrpItem.IsChecked && lclGrpItem.FacilityTaskID == "INFECTION" && lclGrpItem.ProbeID == "10" && lclGrpItem.AnswerID == "00")
                    {
                        MessageBox.Show("By responding No to this CE, you must ensure at least one resident is in the sample who is on an antibiotic.");
                    }
                });
            _m_saveSeverityItemCommand =
              new ViewCommand(o => _saveTagSeverity((AnswerGroupItem)o));

            _m_saveTaskNotesCommand =
              new ViewCommand(
                o =>
                {
                    FacilityTaskViewModel lclViewModel = (FacilityTaskViewModel)o;
                    // Notes are saved only for an editable task and an assigned surveyor. In the
                    // "All" view IsEnabled is false, so the team notes shown in
                    // InvestigativeDocumentation are never written back as the user's own notes.
                    if (_m_task.IsEnabled && _m_currentSurveyor != null)
                    {
                        _m_currentSurveyor.Notes = Task.InvestigativeDocumentation;
                        // The service's return value replaces AllInvestigativeDocumentation, so
                        // the combined notes refresh right after the save.
                        _m_task.AllInvestigativeDocumentation = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveSurveyor(_m_currentSurveyor);
                    }
                });

            _m_saveProbeNotesCommand =
                new ViewCommand(
                o =>
                {
                    FacilityTaskModel.Probe localProbe = (FacilityTaskModel.Probe)o;
                    if (_m_task.IsEnabled)
                    {
                        // The probe's notes are saved, and AllSurveyorNotes is replaced with
                        // whatever the service returns.
                        localProbe.AllSurveyorNotes = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveCENotes(localProbe);
                    }
                });
            RemoveResidentCommand =
              new ViewCommand(o => _removeResident((FacilityTaskModel.Resident)o));

            ResidentNotesCommand =
                new ViewCommand(o => _residentNotes((FacilityTaskModel.Resident)o));
            MedStorageCommand =
                new ViewCommand(
                    o =>
                    {
                        // In a read-only view nothing is sent to the service.
                        if (_m_task.IsEnabled)
                        {
                            ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveMedStorage(
                        _m_task.MedStorageData);
                        }
                    });
            MedAdminCommand =
                new ViewCommand(
                    o =>
                    {
                        if (_m_task.IsEnabled)
                        {
                            // The returned object replaces MedAdminData. MedAdminRateText is
                            // raised because its sentence is built from that object's all-surveyor
                            // totals.
                            _m_task.MedAdminData = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveMedAdmin(
                                _m_task.MedAdminData);
                            RaisePropertyChanged("MedAdminRateText");
                        }
                    });

            SaveResidentInfoCommand =
              new ViewCommand(
                o =>
                {
                    Control ctrl = (Control)o;
                    if (o is ComboBox)
                    {
                        ComboBox lclCbx = (ComboBox)o;
                        // A ComboBox with no selection (SelectedIndex -1) returns early, so a
                        // cleared selection is never written to the resident.
                        if (-1 == lclCbx.SelectedIndex)
                        {
                            return;
                        }
                    }

                    // BindingGroup.Owner must be the DataGridRow being edited, and its DataContext
                    // is the resident that gets saved.
                    FacilityTaskModel.Resident lclRsdnt =
                        (FacilityTaskModel.Resident)((DataGridRow)ctrl.BindingGroup.Owner).DataContext;
                    if (_m_task.IsEnabled)
                    {
                        // Only this one resident is sent. On failure a message is shown, but the
                        // edited values remain in the row.
                        if (!ServiceLocator.Current.GetInstance<IFacilityTaskService>().AddOrUpdateResident(new FacilityTaskModel.Resident[] { lclRsdnt }))
                        {
                            MessageBox.Show("Unable to update Resident " + lclRsdnt.FullName +
                                                " in this facility task",
                                                "Update Resident Failure",
                                                MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        }
                    }
                });

            ShowPathwayDocCommand =

                new ViewCommand(
                o =>
                {
                    _showPathwayDoc(o);
                }); //ShowPathwayDocCommand

            _showComplaintDetailsCommand =
              new ViewCommand(o => ShowComplaintDetails(o));

            _showPBJDetailsCommand =
                new ViewCommand(o => ShowPBJDetails());
        }

        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);
            // The "Task" entry must hold a FacilityTaskModel. Every later step in this method
            // works on that object.
            _m_task = (FacilityTaskModel)parameters["Task"];

            // The definition info, the matrix flag, the residents and the CEs are requested in
            // this order. The severity groups and the visible list are built only after
            // GetFacilityTaskCEs has been called, because both read the task's Probes.
            ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTaskDefnInfo(_m_task);

            // HasMatrix is true when the service returns at least one matrix row for this event,
            // task and staff member. Count() enumerates the whole result to decide this.
            _m_task.HasMatrix = (ServiceLocator.Current.GetInstance<IFacilityTaskService>().
                GetTaskMatrix(
                App.EventId,
                _m_task.FacilityTaskID,
                App.StaffId).Count()) != 0;

            // These flags and the surveyor type are reset on every navigation, so a value left
            // from an earlier task does not carry over. Only COUNCIL and RSDTASMT set a flag,
            // while MEDADMIN and MEDSTORAGE turn on HasTaskSpecificData. Resetting SurveyorType to
            // null means the tag picker starts on this surveyor's own tags.
            _m_isResCncl = false;
            _m_isResAsmt = false;
            _m_surveyorType = null;
            switch (_m_task.FacilityTaskID)
            {
                case "COUNCIL":
                    _m_isResCncl = true;
                    break;

                case "RSDTASMT":
                    _m_isResAsmt = true;
                    break;
                case "MEDADMIN":
                    _m_task.HasTaskSpecificData = true;
                    break;
                case "MEDSTORAGE":
                    _m_task.HasTaskSpecificData = true;
                    break;
            }

            // The notes pane always starts on the task notes.
            _notesMode = "Task";
            _m_currentSurveyor = null;
            // Each matching assignment builds a new Surveyor rather than reusing the assigned one.
            // So the Notes later saved come only from what SaveTaskNotesCommand copies in from
            // InvestigativeDocumentation.
            foreach (FacilityTaskModel.Surveyor s in _m_task.AssignedSurveyors)
            {
                if (s.SurveyorID == App.StaffId)
                {
                    // Task returns _m_task, so these ids come from the task just loaded.
                    _m_currentSurveyor = new FacilityTaskModel.Surveyor
                    {
                        EventId = Task.EventID,
                        FacTaskID = Task.FacilityTaskID,
                        SurveyorID = s.SurveyorID
                    };
                }
            }

            // Residents are requested only for tasks flagged HasResidents. Otherwise the task
            // keeps whatever residents the model already holds.
            if (_m_task.HasResidents)
            {
                ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetResidents(_m_task);
            }


            ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTaskCEs(_m_task);


            //create each CE's choice group
            _createSeverityGroups();

            // A new collection replaces the old visible list and holds the IsVisible probes in
            // model order.
            this._m_visibleprobes = new ObservableCollection<FacilityTaskModel.Probe>();
            foreach (FacilityTaskModel.Probe p in _m_task.Probes)
            {
                if (p.IsVisible)
                {
                    this._m_visibleprobes.Add(p);
                }
            }
            // This is raised here because the rate sentence depends on the task that was just
            // loaded.
            RaisePropertyChanged("MedAdminRateText");
            // This is true only on the MedAdmin page with a read-only task. IsEnabled has not been
            // changed yet in this method, so it reflects the loaded task's own flag.
            medAdminHandWriteReturn_All =  "MedAdmin".Equals(navigationService.CurrentPageKey) && false == _m_task.IsEnabled;
            // The matrix picker opens on its own only when the service counts zero stored matrix
            // rows and responses for this staff member, the task has a matrix, and the user is one
            // of its assigned surveyors.
            if ((ServiceLocator.Current.GetInstance<IFacilityTaskService>().
                GetCountOfMatrixAndResponseByTaskIdAndStaffId(App.EventId, _m_task.FacilityTaskID, App.StaffId) == 0)
                && _m_task.HasMatrix
                && _m_task.AssignedSurveyors.Count > 0
                && _m_currentSurveyor != null)
            {
                _taskMatrix(_m_task.FacilityTaskID);
            }
        }

        /// <summary>
        /// Bindings and the commands read the task through this property. It is the same object as
        /// _m_task.
        /// </summary>
        public FacilityTaskModel Task
        {
            get { return _m_task; }
        }
        /// <summary>
        /// The setter raises no change notification.
        /// </summary>
        public FacilityTaskModel.Surveyor CurrentSurveyor
        {
            get { return _m_currentSurveyor; }

            set
            {
                if (_m_currentSurveyor != value)
                {
                    _m_currentSurveyor = value;
                }
            }
        }
        /// <summary>
        /// Exposes the visible subset, not _m_task.Probes. Hidden probes can be reached only
        /// through Task.
        /// </summary>
        public ObservableCollection<FacilityTaskModel.Probe> Probes
        {
            get { return _m_visibleprobes; }
        }

        /// <summary>
        /// Reads and writes go straight through to the task's collection. The setter raises no
        /// notification, so _addResident raises "Residents" itself after changing it.
        /// </summary>
        public ObservableCollection<FacilityTaskModel.Resident> Residents
        {
            get { return _m_task.Residents; }
            set
            {
                if (_m_task.Residents != value)
                {
                    _m_task.Residents = value;
                }
            }
        }

        #region ViewModel Properites

        /// <summary>
        /// Set in OnNavigateTo for the COUNCIL task. _reloadProbeAnswers also uses it to decide
        /// whether to reset ResidentCouncilGroup.
        /// </summary>
        private bool _m_isResCncl = false;
        public bool IsResidentCouncilFacType { get { return _m_isResCncl; } }

        private bool _m_isResAsmt = false;
        public bool IsResidentAssessmentFacType { get { return (_m_isResAsmt); } }

        /// <summary>
        /// The capacity of 2 matches the two entries the constructor adds.
        /// </summary>
        private Dictionary<String, String> _m_surveyorTypes = new Dictionary<String, String>(2);
        public Dictionary<string, string> SurveyorTypes
        {
            get { return _m_surveyorTypes; }
        }

        /// <summary>
        /// This is null after navigation. Only the value "All" changes behavior: in
        /// _tagListOrIJCommand it selects the team's highest tags and makes the picker read-only.
        /// </summary>
        private string _m_surveyorType = null;
        public string SurveyorType
        {
            get { return (_m_surveyorType); }
            set
            {
                if (_m_surveyorType != value)
                {
                    _m_surveyorType = value;
                    RaisePropertyChanged("SurveyorType");
                }
            }
        }

        /// <summary>
        /// Shows the resident notes popup. _residentNotes opens it before it sets the popup's text.
        /// </summary>
        private bool _isPopupOpen;

        public bool IsPopupOpen
        {
            get { return _isPopupOpen; }
            set
            {
                if (_isPopupOpen == value)
                    return;
                _isPopupOpen = value;

                RaisePropertyChanged("IsPopupOpen");
            }
        }

        private string _popupText;

        public string PopupText
        {
            get { return _popupText; }
            set
            {
                if (_popupText == value)
                    return;
                _popupText = value;
                RaisePropertyChanged("PopupText");
            }
        }

        private string _allResidentText;

        /// <summary>
        /// Calls the service on every read, with no caching. An empty string result is replaced
        /// with two spaces, while a null result is returned unchanged.
        /// </summary>
        public string AllResidentText
        {
            get { _allResidentText = "";
                _allResidentText = ServiceLocator.Current.GetInstance<IFacilityTaskService>().AllResidentInterviewDocumentation(_m_task.FacilityTaskID);
                if (_allResidentText == ""){ _allResidentText = "  "; }
                return _allResidentText;
            }
        }

        /// <summary>
        /// Holds the grid length for the probe row and starts as "*". Because the field is typed
        /// object, the setter's != compares references, so every newly boxed value raises a
        /// notification.
        /// </summary>
        private object _m_probeRowHT = "*";
        public object ProbeRowHT
        {
            get { return (_m_probeRowHT); }
            set
            {
                if (_m_probeRowHT != value)
                {
                    _m_probeRowHT = value;
                    RaisePropertyChanged("ProbeRowHT");
                }
            }
        }

        /// <summary>
        /// Holds the grid length for the inner probe row, with the same "*" start and the same
        /// reference comparison in the setter as ProbeRowHT.
        /// </summary>
        private object _m_innerProbeRowHT = "*";
        public object InnerProbeRowHT
        {
            get { return (_m_innerProbeRowHT); }
            set
            {
                if (_m_innerProbeRowHT != value)
                {
                    _m_innerProbeRowHT = value;
                    RaisePropertyChanged("InnerProbeRowHT");
                }
            }
        }

        /// <summary>
        /// Reads the UseExpander setting on every get. A missing setting gives true. Otherwise the
        /// result is true only when the text contains "Expand": "Expanded" gives true and
        /// "Collapse" gives false.
        /// </summary>
        public bool UseExpansion
        {
            get
            {
                //Determine if using expanding window - default yes - look for no to go back
                string setting = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("UseExpander");
                if (setting != null)
                {
                    if (setting.Contains("Expand"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Uses the same Contains test as UseExpansion on the InstExpander setting, but a missing
        /// setting gives false.
        /// </summary>
        public bool InstructExpansion
        {
            get
            {
                //Determine if Instructions expanding window - default no - look for yes to get it
                string setting = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("InstExpander");
                if (setting != null)
                {
                    if (setting.Contains("Expand"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Uses the same rule as UseExpansion on the ProbeExpander setting, so a missing setting
        /// gives true.
        /// </summary>
        public bool ProbeExpansion
        {
            get
            {
                //Determine if using expanding window - default yes - look for no to go back
                string setting = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("ProbeExpander");
                if (setting != null)
                {
                    if (setting.Contains("Expand"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
        }
        public bool medAdminHandWriteReturn_All { get; set; }  // To show hand write medadmin data while displaying data for all staff.
        /// <summary>
        /// Assigned from outside this class. _addResident uses it to select the residents it just
        /// added, so it must be set before residents are added.
        /// </summary>
        public DataGrid ResidentDataGrid { get; set; }

        /// <summary>
        /// ShowTaskNotes and ShowResNotes test only for "Task" and "Resident". Any other value
        /// makes both of them false.
        /// </summary>
        private string _notesMode = "Task";
        public string NotesMode
        {
            get { return (_notesMode); }
            set
            {
                if (_notesMode != value)
                {
                    _notesMode = value;
                }
            }
        }
        /// <summary>
        /// Setting it to true switches the mode to "Task". Setting it to false changes nothing but
        /// still raises the notification.
        /// </summary>
        public bool ShowTaskNotes
        {
            get
            {
                if (_notesMode == "Task")
                {
                    return true;
                }
                return false;

            }
            set
            {
                if (value == true)
                {
                    NotesMode = "Task";
                }
                RaisePropertyChanged("ShowTaskNotes");
            }
        }
        /// <summary>
        /// Mirrors ShowTaskNotes for the "Resident" mode.
        /// </summary>
        public bool ShowResNotes
        {
            get
            {
                if (_notesMode == "Resident")
                {
                    return true;
                }
                return false;

            }
            set
            {
                if (value == true)
                {
                    NotesMode = "Resident";
                }
                RaisePropertyChanged("ShowResNotes");
            }
        }
        /// <summary>
        /// Returns null unless the task is enabled, is MEDADMIN and has MedAdminData. A percent of
        /// "NaN" is shown as "0". For example, totals 20, errors 1 and percent "5" produce "20
        /// opportunities ... and 1 of the 20 medications ... error rate of 5%."
        /// </summary>
        public string MedAdminRateText
        {
            get
            {
                string resultString = null;
                if (this._m_task.IsEnabled)
                {
                    if ("MEDADMIN" == this._m_task.FacilityTaskID && this._m_task.MedAdminData != null)
                    {
                        resultString = "" + this._m_task.MedAdminData.AllSurveyorsTotals + " opportunities of medication administration were observed and " +
                this._m_task.MedAdminData.AllSurveyorsErrorCount + " of the " + this._m_task.MedAdminData.AllSurveyorsTotals +
                " medications were not administered in accordance with physician’s orders, resulting in a medication error rate of " +
                ("NaN" == _m_task.MedAdminData.AllSurveyorsErrorPercent ? "0" : _m_task.MedAdminData.AllSurveyorsErrorPercent) + "%.";
                    }
                }
                return resultString;
            }
        }
        /// <summary>
        /// Fetches the cached survey on every read. The result is true only when a survey exists,
        /// its StaffConcernsSwitch is exactly "Y", and this is the STAFFING task.
        /// </summary>
        public bool IsPBJ
        {
            get
            {

                OffsiteModel model = ServiceLocator.Current.GetInstance<IOffsiteService>().GetSurveyCached(App.EventId);
                if (model == null)
                {
                    return false;
                }
                if (model.StaffConcernsSwitch != "Y")
                {
                    return false;
                }
                if (this.Task.FacilityTaskID == "STAFFING")
                {
                    return true;
                }
                return false;
            }
        }
        #endregion //ViewModel Properties

        #region View Capability

        /// <summary>
        /// Opens a modal add-resident window pre-filled with the logged-in surveyor, the current
        /// event and one interview reason of code "02". The view model's Done event closes the
        /// window and shows a confirmation only when accessibility is enabled.
        /// </summary>
        private void ShowAddResident(object o)
        {
            AddUpdateResident addUpdateResidentWindow = new AddUpdateResident();
            var aurViewModel = new AddUpdateResidentViewModel(this.navigationService);
            aurViewModel.Done += (() =>
            {
                addUpdateResidentWindow.Close();
                if (App.IsAccessibilityEnabled)
                {
                    MessageBox.Show("Resident has been saved.", "Information");
                }
            });
            ResidentModel lclRsdnt = new ResidentModel();
            lclRsdnt.AssignedSurveyor = App.StaffId;
            lclRsdnt.EventId = App.EventId;
            System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel> lclResIntvRsnCol = new System.Collections.ObjectModel.ObservableCollection<ResidentInterviewReasonModel>();
            // The reason's NgsResidentId is copied from the resident that was just constructed,
            // before any id has been assigned in this method.
            lclResIntvRsnCol.Add(new ResidentInterviewReasonModel()
            {
                EventId = App.EventId,
                ReasonInterviewedCode = "02",
                NgsResidentId = lclRsdnt.NgsResidentId
            });
            lclRsdnt.ResidentInterviewReasons = lclResIntvRsnCol;
            aurViewModel.Resident = lclRsdnt;
            addUpdateResidentWindow.DataContext = aurViewModel;
            addUpdateResidentWindow.Owner = Application.Current.MainWindow;
            // ShowDialog blocks until the window is closed.
            addUpdateResidentWindow.ShowDialog();
        }

        protected void ShowComplaintDetails(object o)
        {
            FacilityTaskModel.Resident res = null;
            // Uses an exact type comparison, so only a FacilityTaskModel.Resident itself (not a
            // subclass) supplies a resident id. Any other parameter opens the details for the
            // task's intake ids alone. The parameter must be non-null because GetType is called on
            // it.
            if ((o.GetType()) == typeof(FacilityTaskModel.Resident))
            {
                res = (FacilityTaskModel.Resident)o;
            }
            ComplaintDetails complaintDetailsWindow = new ComplaintDetails();
            ComplaintDetailsViewModel complaintDetailsViewModel = new ComplaintDetailsViewModel(this.navigationService);
            if (res != null)
            {
                complaintDetailsViewModel.NGSResidentId = res.NgsResidentID;
            }
            complaintDetailsViewModel.IntakeIdList = Task.IntakeIdList;
            complaintDetailsWindow.DataContext = complaintDetailsViewModel;
            complaintDetailsWindow.Owner = Application.Current.MainWindow;
            complaintDetailsWindow.ShowDialog();
        }

        #endregion //View Capability>

        #region Private Methods

        /// <summary>
        /// Does a linear search by ProbeID over all probes, visible or not, and returns the first
        /// match. A missing id throws, so every caller gets a non-null probe.
        /// </summary>
        private FacilityTaskModel.Probe _getProbe(string inProbeID)
        {
            FacilityTaskModel.Probe lclProbe = null;
            foreach (FacilityTaskModel.Probe p in _m_task.Probes)
            {
                if (inProbeID == p.ProbeID)
                {
                    lclProbe = p;
                    break;
                }
            }
            if (lclProbe == null)
            {
                throw new System.Exception("Could not find CE in current list of CEs.");
            }
            return (lclProbe);
        }

        /// <summary>
        /// Saves a resident council answer on the probe's ResidentCouncilResponse. Then, depending
        /// on the code chosen and the probe's Behavior, it clears the main answer through
        /// _saveAnswerItem. Finally it applies every changed probe that the service or that cascade
        /// reported.
        /// </summary>
        private void _saveResCouncilAnswerItem(AnswerGroupItem inAnsGrpItem)
        {
            List<FacilityTaskModel.Probe> pbs2Chg = new List<FacilityTaskModel.Probe>();
            FacilityTaskModel.Probe lclProbe = _getProbe(inAnsGrpItem.ProbeID);
            FacilityTaskModel.Response lclResCouncilRsp = lclProbe.ResidentCouncilResponse;

            // A null EventID marks a response that has never been saved. The key fields are filled
            // once and then kept.
            if (lclResCouncilRsp.EventID == null)
            {
                lclResCouncilRsp.EventID = _m_task.EventID;
                lclResCouncilRsp.StaffID = App.StaffId;
                lclResCouncilRsp.SurveyorName = "Unkown";
                lclResCouncilRsp.TaskID = _m_task.FacilityTaskID;
                lclResCouncilRsp.ProbeID = lclProbe.ProbeID;
                lclResCouncilRsp.GroupID = inAnsGrpItem.DbGroupID;
            }
            //set the answer to either the answer item just picked or null if unchecked"
            lclResCouncilRsp.ResponseCD = (inAnsGrpItem.IsChecked) ? inAnsGrpItem.ItemValue : null;
            // The service may add changed probes to pbs2Chg. They are applied at the end, after
            // any cascading save below has added its own.
            ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskCEResponse(lclProbe,
                lclResCouncilRsp,
                pbs2Chg);
            //if response is null (unanswered) or answered No for normal CEs or Yes for opposite CEs OR
            //answered yes for normal CEs or No fopr opposite CEs then remove any
            //chosen severity options.
            if (lclResCouncilRsp.ResponseCD == null || 
                ("01,02".Contains(lclResCouncilRsp.ResponseCD) && "RC_OPPOSITE" != lclProbe.Behavior) ||
                ("00".Equals(lclResCouncilRsp.ResponseCD) && "RC_OPPOSITE".Equals(lclProbe.Behavior)))
            {
                // Only the first checked item in AnswerGroup is unchecked and re-saved. Its value
                // matches the saved ResponseCD and IsChecked is now false, so _saveAnswerItem sets
                // the main response to null.
                foreach (AnswerGroupItem sgItem in lclProbe.AnswerGroup)
                {
                    if (sgItem.IsChecked)
                    {
                        sgItem.IsChecked = false;
                        _saveAnswerItem(sgItem, pbs2Chg);
                        break;
                    }
                }
            }
            foreach (FacilityTaskModel.Probe p in pbs2Chg)
            {
                _updateProbe(p);
            }
        }
        /// <summary>
        /// Applies one answer item to the probe's main Response. Checking an item sets ResponseCD
        /// and GroupID to that item, and unchecking the item that is currently saved clears
        /// ResponseCD. Changed probes reported by the service go into outChangedProbes, which the
        /// caller applies.
        /// </summary>
        private void _saveAnswerItem(AnswerGroupItem inAnsGrpItem, List<FacilityTaskModel.Probe> outChangedProbes)
        {
            FacilityTaskModel.Probe lclProbe = _getProbe(inAnsGrpItem.ProbeID);
            FacilityTaskModel.Response lclResponse = lclProbe.Response;

            // The response gets the same first-save stamping as the resident council path.
            if (lclResponse.EventID == null)
            {
                lclResponse.EventID = _m_task.EventID;
                lclResponse.StaffID = App.StaffId;
                lclResponse.SurveyorName = "Unkown";
                lclResponse.TaskID = _m_task.FacilityTaskID;
                lclResponse.ProbeID = lclProbe.ProbeID;
                lclResponse.GroupID = inAnsGrpItem.DbGroupID;
            }

            // Example: the saved response is "01" in group "1". Unchecking item "01" of group "1"
            // makes it null, and checking item "00" replaces it with "00".
            if (lclResponse.GroupID == inAnsGrpItem.DbGroupID
             && lclResponse.ResponseCD == inAnsGrpItem.ItemValue
             && !inAnsGrpItem.IsChecked)
            {
                lclResponse.ResponseCD = null;
            }
            else
            {
                lclResponse.ResponseCD = inAnsGrpItem.ItemValue;
                lclResponse.GroupID = inAnsGrpItem.DbGroupID;
            }
            FacilityTaskModel.Response pbRsp =
                ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskCEResponse(lclProbe,
                                                        lclResponse,
                                                        outChangedProbes);
            // A null return leaves the response id and MultiTag unchanged. MultiTag is "true" only
            // when TagDisplay is exactly "SELECT" (a case-sensitive test, unlike
            // _tagListOrIJCommand, which uppercases first).
            if (pbRsp != null)
            {
                lclResponse.NgsDefnFacTskResponseID = pbRsp.NgsDefnFacTskResponseID;
                lclResponse.MultiTag = "SELECT".Equals(inAnsGrpItem.TagDisplay) ? "true" : "false";
            }
            //if the the response is null (unanswered) or answered No then remove
            //any tags
            if (pbRsp == null
             || !"00".Equals(lclResponse.ResponseCD))
            {
                lclResponse.Tags = null;
            }

            //If response is not NO then uncheck any checked severities
            if (!"00".Equals(lclProbe.Response.ResponseCD))
            {
                foreach (AnswerGroupItem sgItem in lclProbe.SeverityGroup)
                {
                    sgItem.IsChecked = false;
                }
            }
        }
        /// <summary>
        /// Records a severity of 1 to 4 as the probe's single tag. It acts only when the main
        /// answer is "00" and the answer item "00" lists exactly one tag; otherwise it returns
        /// without saving anything.
        /// </summary>
        private void _saveTagSeverity(AnswerGroupItem inAnsGrpItem)
        {
            FacilityTaskModel.Probe lclProbe = _getProbe(inAnsGrpItem.ProbeID);
            FacilityTaskModel.Response lclRsp = lclProbe.Response;
            if ("00" != lclRsp.ResponseCD)
            {
                return;
            }
            //find answer with only one tag
            String tagId = null;
            foreach (AnswerGroupItem ansItem in lclProbe.AnswerGroup)
            {
                if ("00" == ansItem.ItemValue
                    && ansItem.TagList != null
                    && 1 == ansItem.TagList.Length)
                {
                    //probably found the answer we need to get the tagid from
                    tagId = ansItem.TagList[0];
                    break;
                }
            }
            if (tagId == null)
            {
                return;
            }

            FacilityTaskModel.Response.Tag lclTagRspn = null;
            ObservableCollection<FacilityTaskModel.Response.Tag> lclTags = lclProbe.Response.Tags;
            // With no stored tag, a new tag is built with the chosen severity. Otherwise the first
            // stored tag is reused, and its severity is set to the chosen value, or to -1 when the
            // box was unchecked.
            if (lclTags == null || lclTags.Count == 0)
            {
                // Severity is int.Parse of ItemValue, which _createSeverityGroup sets to "1"
                // through "4".
                lclTagRspn = new FacilityTaskModel.Response.Tag
                {
                    EventID = _m_task.EventID,
                    StaffID = App.StaffId,
                    TagCD = tagId,
                    TaskID = _m_task.FacilityTaskID,
                    ProbeID = lclProbe.ProbeID,
                    GroupID = inAnsGrpItem.DbGroupID,
                    ResponseCD = "00",
                    Severity = int.Parse(inAnsGrpItem.ItemValue)
                };
            }
            else
            {
                lclTagRspn = lclTags[0];
                if (!inAnsGrpItem.IsChecked) //user unchecked the severity
                {
                    lclTagRspn.Severity = -1;
                }
                else
                {
                    lclTagRspn.Severity = int.Parse(inAnsGrpItem.ItemValue);
                }
            }

            // The service's return value replaces the local tag. A null return empties the list,
            // and any other return leaves the list holding only that returned tag.
            lclTagRspn = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskResponseTags(lclProbe, lclTagRspn);
            if (lclTagRspn == null)
            {
                lclProbe.Response.Tags.Clear(); //if response tag was unchecked then the tag sev was removed
            }
            else
            {
                if (lclProbe.Response.Tags == null)
                {
                    lclProbe.Response.Tags = new ObservableCollection<FacilityTaskModel.Response.Tag>();
                }
                else
                {
                    lclProbe.Response.Tags.Clear();
                }
                lclProbe.Response.Tags.Add(lclTagRspn);
            }
        }

        /// <summary>
        /// Called after every CE load, so each probe gets a fresh severity group even if it already
        /// had one.
        /// </summary>
        private void _createSeverityGroups()
        {
            foreach (FacilityTaskModel.Probe p in _m_task.Probes)
            {
                _createSeverityGroup(p);
            }
        }
        /// <summary>
        /// Builds four items with values "1" through "4" that share AppGroupID "SV" plus the
        /// ProbeID ("SV10" for probe "10"). When the saved answer is "00", MultiTag becomes "true"
        /// if the "00" item allows more than one tag. A single-tag response then pre-checks the
        /// item that matches the stored SeverityStr.
        /// </summary>
        private void _createSeverityGroup(FacilityTaskModel.Probe probe)
        {
            ObservableCollection<AnswerGroupItem> lclSevGrp = new ObservableCollection<AnswerGroupItem>();
            AnswerGroupItem lclAnsGrp = new AnswerGroupItem();
            lclAnsGrp.FacilityTaskID = probe.FacilityTaskID;
            lclAnsGrp.ProbeID = probe.ProbeID;
            lclAnsGrp.AppGroupID = "SV" + probe.ProbeID;
            lclAnsGrp.DbGroupID = "1";
            lclAnsGrp.AnswerID = "01";
            lclAnsGrp.Label = "1";
            lclAnsGrp.ItemValue = "1";
            lclSevGrp.Add(lclAnsGrp);

            lclAnsGrp = new AnswerGroupItem();
            lclAnsGrp.FacilityTaskID = probe.FacilityTaskID;
            lclAnsGrp.ProbeID = probe.ProbeID;
            lclAnsGrp.AppGroupID = "SV" + probe.ProbeID;
            lclAnsGrp.DbGroupID = "1";
            lclAnsGrp.AnswerID = "02";
            lclAnsGrp.Label = "2";
            lclAnsGrp.ItemValue = "2";
            lclSevGrp.Add(lclAnsGrp);

            lclAnsGrp = new AnswerGroupItem();
            lclAnsGrp.FacilityTaskID = probe.FacilityTaskID;
            lclAnsGrp.ProbeID = probe.ProbeID;
            lclAnsGrp.AppGroupID = "SV" + probe.ProbeID;
            lclAnsGrp.DbGroupID = "1";
            lclAnsGrp.AnswerID = "03";
            lclAnsGrp.Label = "3";
            lclAnsGrp.ItemValue = "3";
            lclSevGrp.Add(lclAnsGrp);

            lclAnsGrp = new AnswerGroupItem();
            lclAnsGrp.FacilityTaskID = probe.FacilityTaskID;
            lclAnsGrp.ProbeID = probe.ProbeID;
            lclAnsGrp.AppGroupID = "SV" + probe.ProbeID;
            lclAnsGrp.DbGroupID = "1";
            lclAnsGrp.AnswerID = "04";
            lclAnsGrp.Label = "4";
            lclAnsGrp.ItemValue = "4";
            lclSevGrp.Add(lclAnsGrp);

            probe.SeverityGroup = lclSevGrp;
            if (probe.Response != null && "00".Equals(probe.Response.ResponseCD))
            {
                foreach (AnswerGroupItem ansItem in probe.AnswerGroup)
                {
                    if ("00".Equals(ansItem.ItemValue)
                        && ansItem.TagList != null
                        && 1 < ansItem.TagList.Length)
                    {
                        probe.Response.MultiTag = "true";
                        break;
                    }
                }
                // Only an explicit "false" MultiTag pre-checks a severity. A null MultiTag leaves
                // all four items unchecked.
                if (probe.Response.Tags != null && probe.Response.Tags.Count > 0 && "false".Equals(probe.Response.MultiTag))
                {
                    foreach (AnswerGroupItem sevItem in probe.SeverityGroup)
                    {
                        if (sevItem.ItemValue == probe.Response.Tags[0].SeverityStr)
                        {
                            sevItem.IsChecked = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces a probe in Probes, matched by ProbeID, with the version returned by the
        /// service, and keeps the visible list in order. lastVisIdxof is the last visible probe
        /// before the match, so an inserted probe lands right after it. For example, if visible
        /// probes sit at indexes 0 and 2 and the match is at 3, then lastVisIdxof=2, and the
        /// insert position is just after that probe's place in the visible list. If no ProbeID
        /// matches, oldProbe stays null and the visibility checks throw.
        /// </summary>
        private void _updateProbe(FacilityTaskModel.Probe newProbe)
        {
            // Probes returned by the service may lack a severity group, so one is built before the
            // probe replaces the old one.
            if (newProbe.SeverityGroup == null)
            {
                _createSeverityGroup(newProbe);
            }

            FacilityTaskModel.Probe oldProbe = null;
            int lastVisIdxof = -1;
            for (int i = 0; i < _m_task.Probes.Count; i++)
            {
                if (_m_task.Probes[i].ProbeID == newProbe.ProbeID)
                {
                    oldProbe = _m_task.Probes[i];
                    _m_task.Probes[i] = newProbe;
                    break;
                }
                else if (_m_task.Probes[i].IsVisible)
                {
                    lastVisIdxof = i;
                }
            }

            // There are four cases, by old and new visibility: replace in place, remove, insert
            // after the last earlier visible probe, or do nothing when both are hidden.
            if (oldProbe.IsVisible && newProbe.IsVisible)
            {
                int visIdx = this._m_visibleprobes.IndexOf(oldProbe);
                if (visIdx > -1)
                {
                    this._m_visibleprobes[visIdx] = newProbe;
                }
            }
            else if (oldProbe.IsVisible && !newProbe.IsVisible)
            {
                this._m_visibleprobes.Remove(oldProbe);
            }
            else if (!oldProbe.IsVisible && newProbe.IsVisible)
            {
                // The earlier visible probe is not touched by this call, so its position in the
                // visible list locates the insert point. When no earlier probe is visible, the new
                // probe goes to index 0.
                this._m_visibleprobes.Insert(lastVisIdxof < 0 ? 0 : this._m_visibleprobes.IndexOf(_m_task.Probes[lastVisIdxof]) + 1, newProbe);
            }
        }

        private void _tagListOrIJCommand(AnswerGroupItem inAnswer)
        {
            // An empty TagDisplay or "SELECT" (in any case) opens the picker. Any other value
            // shows the first entry of TagList in a viewer, so TagList must hold at least one
            // entry.
            if (inAnswer.TagDisplay == null
                || inAnswer.TagDisplay.Length == 0
                || "SELECT".Equals(inAnswer.TagDisplay.ToUpper()))
            {
                FacilityTaskModel.Probe lclProbe = _getProbe(inAnswer.ProbeID);
                TagPicker tp = new TagPicker();

                // Restricts the picker to the answer's own tag list. A null or empty list leaves
                // OnlyTheseTags unset.
                if (inAnswer.TagList != null && inAnswer.TagList.Length != 0)
                {
                    tp.OnlyTheseTags = inAnswer.TagList.ToList<String>();
                }

                // In the "All" view the picker starts from the team's highest tags, otherwise from
                // this surveyor's own tags.
                ObservableCollection<FacilityTaskModel.Response.Tag> hTags = ("All".Equals(SurveyorType))
                    ? lclProbe.HighestTags : lclProbe.Response.Tags;
                if (hTags != null)
                {
                    List<TagSeverity> tgsvr = new List<TagSeverity>(hTags.Count);
                    foreach (FacilityTaskModel.Response.Tag t in hTags)
                    {
                        // TagSeverity is a struct, since its fields are assigned on an unassigned
                        // local. Each entry is therefore a copy, and edits made in the picker
                        // never reach hTags directly.
                        TagSeverity ts;
                        ts.TagID = t.TagCD;
                        ts.Severity = t.Severity;
                        tgsvr.Add(ts);
                    }
                    tp.SelectedTags = tgsvr;
                }

                tp.Title = "Select Non-Compliant Tags ";

                // Editing is allowed only in the surveyor's own view and only when the main answer
                // is "00".
                tp.IsModifiable = !"All".Equals(SurveyorType) &&
                    lclProbe.Response.ResponseCD == "00";
                tp.Owner = Application.Current.MainWindow;
                tp.ShowDialog();
                // Any result other than true leaves the tags untouched.
                if (tp.DialogResult == true) //user clicked OK button
                {
                    List<TagSeverity> tagsChosen = tp.SelectedTags;
                    // allTags is the union of stored and chosen tag ids. Each id is visited once
                    // and falls into delete, add, change severity, or no action when both sides
                    // agree.
                    HashSet<string> allTags = new HashSet<string>();
                    // When tags were chosen but none are stored, a new collection is created and
                    // attached to Response.Tags, so added tags stay on the model.
                    if (0 < tagsChosen.Count && hTags == null)
                    {
                        lclProbe.Response.Tags = hTags = new ObservableCollection<FacilityTaskModel.Response.Tag>();
                    }
                    if (hTags != null)
                    {
                        foreach (FacilityTaskModel.Response.Tag t in hTags)
                        {
                            allTags.Add(t.TagCD);
                        }
                    }
                    foreach (TagSeverity ts in tagsChosen)
                    {
                        allTags.Add(ts.TagID);
                    }

                    foreach (string tgId in allTags)
                    {
                        FacilityTaskModel.Response.Tag lclTag = hTags.FirstOrDefault(item => item.TagCD.Equals(tgId));
                        // When nothing matches, FirstOrDefault on this list of structs returns a
                        // default TagSeverity whose TagID is null. That is why a null TagID below
                        // means the tag was not chosen.
                        TagSeverity tsChsn = tagsChosen.FirstOrDefault(item => item.TagID.Equals(tgId));
                        if (lclTag != null && tsChsn.TagID == null) //delete it
                        {
                            // A deletion is sent as a save with severity -1, the same value
                            // _saveTagSeverity uses for an unchecked severity.
                            lclTag.Severity = -1;
                            ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskResponseTags(lclProbe, lclTag);
                            hTags.Remove(lclTag);
                        }
                        else if (lclTag == null && tsChsn.TagID != null) //new tag was selected
                        {
                            FacilityTaskModel.Response.Tag rspnsTag = new FacilityTaskModel.Response.Tag
                                {
                                    EventID = App.EventId,
                                    TaskID = lclProbe.FacilityTaskID,
                                    ProbeID = lclProbe.ProbeID,
                                    StaffID = App.StaffId,
                                    GroupID = inAnswer.DbGroupID,
                                    ResponseCD = lclProbe.Response.ResponseCD,
                                    TagCD = tsChsn.TagID,
                                    Severity = tsChsn.Severity
                                };
                            // The object the service returns, not rspnsTag, is what gets added to
                            // the list.
                            hTags.Add(ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskResponseTags(lclProbe, rspnsTag));
                        }
                        else if (lclTag != null && tsChsn.TagID != null && tsChsn.Severity != lclTag.Severity) //change severity
                        {
                            // The local tag is updated before the save, and only RevisionNum is
                            // copied back from the service's return.
                            lclTag.Severity = tsChsn.Severity;
                            FacilityTaskModel.Response.Tag rspnsTag = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskResponseTags(lclProbe, lclTag);
                            if (rspnsTag != null)
                            {
                                lclTag.RevisionNum = rspnsTag.RevisionNum;
                            }
                        }
                    }
                }
            }
            else //display the tag for the user to reference
            {
                // Only the first listed tag is shown.
                new TagViewer(inAnswer.TagList[0].ToString()) { Owner = Application.Current.MainWindow }.ShowDialog();
            }
        }

        /// <summary>
        /// Switches the whole task between the surveyor's own view and the read-only team view.
        /// "All" stashes the surveyor's documentation, med admin figures and probe notes, shows the
        /// team values, and checks each probe's highest answers. "Surveyor" restores the stashed
        /// values and re-enables editing. Any other key changes nothing on the task but throws in
        /// the probe loop when there is at least one probe.
        /// </summary>
        private void _reloadProbeAnswers(string inSelItem)
        {

            switch (inSelItem)
            {

                case "All":
                    // The Contains check stops repeated "All" selections from appending the suffix
                    // twice.
                    if (!_m_task.FacilityTaskName.Contains("Read Only"))
                    {

                        _m_task.FacilityTaskName = _m_task.FacilityTaskName + " - Read Only";

                    }
                    // The surveyor's own documentation is stashed before it is overwritten, so the
                    // "Surveyor" branch can restore it.
                    _m_task.StaffInvestigativeDocumentation = _m_task.InvestigativeDocumentation;
                    _m_task.InvestigativeDocumentation = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetAllSurveyorsNotes(_m_task.EventID, _m_task.FacilityTaskID);
                    _m_task.IsEnabled = false;
                   
                    if (_m_task.MedAdminData != null && "MEDADMIN".Equals(_m_task.FacilityTaskID))
                    {
                        // Each pair saves the surveyor's figure in a Staff field and replaces it
                        // with the team figure. The percent maps "NaN" to "0", as MedAdminRateText
                        // does.
                        _m_task.MedAdminData.StaffSurveyorsTotals = _m_task.MedAdminData.MedAdminTotalCountStr;
                        _m_task.MedAdminData.MedAdminTotalCountStr = _m_task.MedAdminData.AllSurveyorsTotals;
                        _m_task.MedAdminData.StaffSurveyorsErrorCount = _m_task.MedAdminData.MedAdminErrorCountStr;
                        _m_task.MedAdminData.MedAdminErrorCountStr = _m_task.MedAdminData.AllSurveyorsErrorCount;
                        _m_task.MedAdminData.StaffSurveyorsErrorPercent = _m_task.MedAdminData.MedAdminErrorPercentageStr;
                        _m_task.MedAdminData.MedAdminErrorPercentageStr = "NaN" == _m_task.MedAdminData.AllSurveyorsErrorPercent ? "0" : _m_task.MedAdminData.AllSurveyorsErrorPercent;
                        
                       
                    }
                    if("MEDADMIN".Equals(_m_task.FacilityTaskID))
                    {
                        _m_task.ErrorRateLabel = "Team Error Rate";
                    }
                    break;
                case "Surveyor":
                    // Replace removes the suffix wherever it appears, and the restores read the
                    // values stashed by an earlier "All" switch.
                    _m_task.FacilityTaskName = _m_task.FacilityTaskName.Replace(" - Read Only", "");
                    _m_task.InvestigativeDocumentation = _m_task.StaffInvestigativeDocumentation;
                    _m_task.IsEnabled = true;
                    if (_m_task.MedAdminData != null && "MEDADMIN".Equals(_m_task.FacilityTaskID))
                    {
                        _m_task.MedAdminData.MedAdminTotalCountStr = _m_task.MedAdminData.StaffSurveyorsTotals;
                        _m_task.MedAdminData.MedAdminErrorCountStr = _m_task.MedAdminData.StaffSurveyorsErrorCount;
                        _m_task.MedAdminData.MedAdminErrorPercentageStr = _m_task.MedAdminData.StaffSurveyorsErrorPercent;
                        _m_task.ErrorRateLabel = "My Error Rate";
                    }

                    break;
                default:
                    break;
            }
            
            foreach (FacilityTaskModel.Probe probe in _m_task.Probes)
            {
                switch (inSelItem)
                {

                    case "All":
                        {
                            string[] tagList = null;
                            foreach (AnswerGroupItem ansItem in probe.AnswerGroup)
                            {
                                ansItem.IsChecked = false;
                                // Checks the item that equals HighestResponseCD. AllResponseCD is
                                // set from it only when that item's TagDisplay is not "SELECT".
                                if (probe.HighestResponseCD != null &&
                                    probe.HighestResponseCD.Equals(ansItem.ItemValue))
                                {
                                    ansItem.IsChecked = true;
                                    if (! "SELECT".Equals(ansItem.TagDisplay) )
                                    {
                                        //to disable the tallies showing underneath the radio buttons
                                        probe.AllResponseCD = probe.HighestResponseCD;
                                    }
                                }
                                // Remembers the TagList of the "00" item. If several items carry
                                // "00", the last one wins.
                                if ("00".Equals(ansItem.ItemValue))
                                {
                                    tagList = ansItem.TagList;
                                }
                                ansItem.IsEnabled = false;
                            }

                            foreach (AnswerGroupItem sevItem in probe.SeverityGroup)
                            {
                                sevItem.IsChecked = false;
                                // A team severity is checked only when the "00" answer allows one
                                // tag, the team has exactly one highest tag, that tag matches it,
                                // and its Severity text equals the item value. For example, tag
                                // list ["T1"] with highest tag T1 at severity 3 checks item "3".
                                if (tagList != null && 1 == tagList.Length
                                    && probe.HighestTags != null && 1 == probe.HighestTags.Count
                                    && tagList[0].Equals(probe.HighestTags[0].TagCD) && sevItem.ItemValue == probe.HighestTags[0].Severity.ToString())
                                {
                                    sevItem.IsChecked = true;
                                }
                                sevItem.IsEnabled = false;
                            }
                            if (_m_isResCncl)
                            {
                                foreach (AnswerGroupItem ansItem in probe.ResidentCouncilGroup)
                                {
                                    ansItem.IsChecked = false;
                                    if (probe.HighestResidentCouncilResponseCD != null &&
                                        probe.HighestResidentCouncilResponseCD.Equals(ansItem.ItemValue))
                                    {
                                        ansItem.IsChecked = true;
                                    }
                                    ansItem.IsEnabled = false;
                                }
                            }
                            // The surveyor's notes are stashed and the team notes are shown; the
                            // "Surveyor" branch puts them back.
                            probe.StaffNotesHolder = probe.Notes;
                            probe.Notes = probe.AllSurveyorNotes;
                        }
                        break;
                    case "Surveyor":
                        {
                            string[] tagList = null;
                            foreach (AnswerGroupItem ansItem in probe.AnswerGroup)
                            {
                                ansItem.IsChecked = false;
                                // An item is re-checked only when a saved response exists (EventID
                                // set) and its code matches the item.
                                if (probe.Response.EventID != null &&
                                    probe.Response.ResponseCD != null &&
                                    probe.Response.ResponseCD.Equals(ansItem.ItemValue))
                                {
                                    ansItem.IsChecked = true;
                                }
                                if ("00".Equals(ansItem.ItemValue))
                                {
                                    tagList = ansItem.TagList;
                                }
                                // Clearing AllResponseCD undoes what the team view set for this
                                // probe.
                                probe.AllResponseCD = null;
                                ansItem.IsEnabled = true;
                            }

                            foreach (AnswerGroupItem sevItem in probe.SeverityGroup)
                            {
                                sevItem.IsChecked = false;
                                // The single tag must be the one tag that the "No" answer
                                // allows, as in team view.
                                if ("false".Equals(probe.Response.MultiTag)
                                    && probe.Response.Tags != null && 1 == probe.Response.Tags.Count
                                    && tagList != null && 1 == tagList.Length
                                    && tagList[0].Equals(probe.Response.Tags[0].TagCD) && sevItem.ItemValue == probe.Response.Tags[0].Severity.ToString())
                                {
                                    sevItem.IsChecked = true;
                                }
                                sevItem.IsEnabled = true;
                            }
                            if (_m_isResCncl)
                            {
                                foreach (AnswerGroupItem ansItem in probe.ResidentCouncilGroup)
                                {
                                    ansItem.IsChecked = false;
                                    // Re-checks the council item that matches this surveyor's own
                                    // saved council response, if there is one.
                                    if (probe.ResidentCouncilResponse != null &&
                                        probe.ResidentCouncilResponse.ResponseCD != null &&
                                        probe.ResidentCouncilResponse.ResponseCD.Equals(ansItem.ItemValue))
                                    {
                                        ansItem.IsChecked = true;
                                    }
                                    ansItem.IsEnabled = true;
                                }
                            }
                            probe.Notes = probe.StaffNotesHolder;
                        }
                        break;
                    default:
                        throw new System.Exception("Unknown Display type");
                }
                RaisePropertyChanged("Probe");
            }
        }

        /// <summary>
        /// Shows the matrix picker for the given task id. Only on an OK result are the CEs
        /// reloaded, the severity groups rebuilt and the visible list refilled. The list is
        /// refilled in place with Clear and Add, so the collection the view is bound to stays the
        /// same object.
        /// </summary>
        private void _taskMatrix(string taskId)
        {
            TaskMatrixPicker tp = new TaskMatrixPicker();
            TaskMatrixPickerViewModel tmpVM = new TaskMatrixPickerViewModel();
            tmpVM.TaskId = taskId;
            tp.Owner = Application.Current.MainWindow;
            tp.DataContext = tmpVM;

            if (tp.ShowDialog() == true)
            {
                ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTaskCEs(_m_task);

                //create each CE's choice group
                _createSeverityGroups();

                this._m_visibleprobes.Clear();
                foreach (FacilityTaskModel.Probe p in _m_task.Probes)
                {
                    if (p.IsVisible)
                    {
                        this._m_visibleprobes.Add(p);
                    }
                }
            }
        }

        /// <summary>
        /// Opens a multi-select resident picker and saves the chosen residents that are not already
        /// listed, all in one AddOrUpdateResident call. The BENNOTICE task is capped at three
        /// residents: the cap is checked before the picker opens and again for each resident
        /// picked.
        /// </summary>
        private void _addResident()
        {
            if ("BENNOTICE".Equals(_m_task.FacilityTaskID)
                && 3 <= this.Residents.Count)
            {
                MessageBox.Show("For the " + _m_task.FacilityTaskName + " Facility Task, only 3 residents are allowed", "Resident Limit",
                    MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            ResidentPicker rp = new ResidentPicker();
            rp.Owner = Application.Current.MainWindow;
            rp.SelectionMode = SelectionMode.Extended.ToString();
            bool? xx = rp.ShowDialog();
            if (xx.HasValue && xx.Value) // user selected residents
            {
                ResidentModel[] dlgSelRes = rp.SelectedResidents;
                System.Collections.Generic.List<FacilityTaskModel.Resident> sngl
                    = new System.Collections.Generic.List<FacilityTaskModel.Resident>(10);
                System.Collections.Generic.List<ResidentModel> addedResidents
                    = new System.Collections.Generic.List<ResidentModel>(10);
                foreach (ResidentModel dlgRes in dlgSelRes)
                {
                    if(!_dlgSelRsdntInRsdnts(dlgRes))          // if resident not in panel list
                    {
                        // Counts the residents already listed plus those queued. With 1 listed and
                        // 2 queued, a third pick stops the loop, and the two queued residents are
                        // still saved.
                        if("BENNOTICE".Equals(_m_task.FacilityTaskID)      // do not exceed 3 resident limit
                            && 3 <= Residents.Count + sngl.Count  )
                        {
                            MessageBox.Show("For the " + _m_task.FacilityTaskName + " Facility Task, only 3 residents are allowed and the number selected exceeds this value. Stopping any further additions.",
                                "Resident Limit",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                            break;
                        }
                        sngl.Add(new FacilityTaskModel.Resident
                        {
                            NgsResidentID = dlgRes.NgsResidentId,
                            EventID = dlgRes.EventId,
                            FacilityTask = _m_task.FacilityTaskID,
                            LastName = dlgRes.LastName,
                            FirstName = dlgRes.FirstName,
                            MiddleName = dlgRes.MiddleName,
                            SurveyResidentNum = dlgRes.SurveyResidentNum,
                            Room = dlgRes.RoomNumber,
                            AdmissionDate = dlgRes.DateOfAdmission,
                            BimsScore = dlgRes.BimsScore
                        });
                        addedResidents.Add(dlgRes);
                    }                    
                }
                if (sngl.Count != 0)            // anything added to the list
                {               
                    // The UI list changes only if the database add succeeds. The on-report flag is
                    // set for the added residents only when the add succeeds.
                    if (ServiceLocator.Current.GetInstance<IFacilityTaskService>().AddOrUpdateResident(sngl.ToArray()))   //add to db
                    {
                        foreach (FacilityTaskModel.Resident r in sngl)
                        {
                            this.Residents.Add(r);
                        }
                        // After the local adds, the task's residents are reloaded from the
                        // service. Selection is then matched by NgsResidentID rather than by
                        // reference.
                        ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetResidents(_m_task);
                        RaisePropertyChanged("Residents");
                        ResidentDataGrid.SelectedItems.Clear();
                        foreach (FacilityTaskModel.Resident r in sngl)
                        {
                            foreach (FacilityTaskModel.Resident e in ResidentDataGrid.Items)
                            {
                                if (e.NgsResidentID == r.NgsResidentID)
                                {
                                    ResidentDataGrid.SelectedItems.Add(e);
                                }
                            }
                        }                        
                        ResidentPickerViewModel.SetOnReportFlag(addedResidents.ToArray());
                    }
                }
                // Raised whether or not anything was added, so the all-resident documentation is
                // read again from the service.
                RaisePropertyChanged("AllResidentText");
            }

        }

        /// <summary>
        /// Matches by NgsResidentID against the current Residents, and is used to skip residents
        /// already on the task.
        /// </summary>
        private bool _dlgSelRsdntInRsdnts(ResidentModel inDlgRsdnt)
        {
            foreach(FacilityTaskModel.Resident r in this.Residents)
            {
                if(r.NgsResidentID == inDlgRsdnt.NgsResidentId)
                {
                    return(true);
                }
            }
            return(false);
        }
        /// <summary>
        /// Removes the resident from the list and clears its on-report flag only when the service
        /// removal succeeds. After a Yes answer, AllResidentText is refreshed either way.
        /// </summary>
        private void _removeResident(FacilityTaskModel.Resident inResident)
        {
            var result = MessageBox.Show("Remove resident " + inResident.FullName + " from the resident list?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                if (ServiceLocator.Current.GetInstance<IFacilityTaskService>().RemoveResident(inResident))
                {
                    this.Residents.Remove(inResident);
                    ResidentPickerViewModel.UnsetOnReportFlag(inResident.NgsResidentID);
                }
                RaisePropertyChanged("AllResidentText");
            }
        }

        /// <summary>
        /// Opens the popup first, then fills it with this resident's documentation fetched with
        /// "All". An empty result becomes two spaces, as in AllResidentText.
        /// </summary>
        private void _residentNotes(FacilityTaskModel.Resident inResident)
        {
            IsPopupOpen = true;
            string lclNote = "";
            lclNote = ServiceLocator.Current.GetInstance<IFacilityTaskService>().ResidentInterviewDocumentation("All", inResident);
            if (lclNote == "") { lclNote = "  "; }
            PopupText = lclNote;
        }

        private void _showPathwayDoc(object o)
        {
            // The report id is built from the task id, for example "FacTskPw_COUNCIL" for the
            // COUNCIL task. The parameter is not used.
            ReportsGeneration.RunReportById("FacTskPw_" + _m_task.FacilityTaskID);
        }

        protected void ShowPBJDetails()
        {
            PBJDetails PBJDWin = new PBJDetails();
            PBJDWin.Owner = Application.Current.MainWindow;
            PBJDWin.ShowDialog();
        }
        #endregion

        #region Public Methods
        public void SaveScrollerPositions(double inInnerProbeRowHT, double inProbeRowHT)
        {
            ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting(Task.FacilityTaskID + ":probeRHt",
                inProbeRowHT.ToString());
            if(_m_task.ShowResidentList)
            {
                ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting(Task.FacilityTaskID + ":innerPRHt",
                    inInnerProbeRowHT.ToString());
            }
        }
        public double getInvestDocSplitterSettingHT()
        {
            string invSint = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting(Task.FacilityTaskID + ":probeRHt");
            if (invSint != null
                && !"0".Equals(invSint))
            {
                return (Convert.ToDouble(invSint));
            }
            return (0.7D);
        }
        public double getResidentSplitterSettingHT()
        {
            // Valid only when ShowResidentList is set; otherwise this method throws.
            if (!_m_task.ShowResidentList)
            {
                throw new Exception("Task not marked for residents. Should not be here.");
            }
            string rsdSint = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting(Task.FacilityTaskID + ":innerPRHt");
            // A missing setting or "0" returns -1.0, unlike the 0.7 default of the other splitter.
            if (rsdSint != null
                && !"0".Equals(rsdSint))
            {
                return (Convert.ToDouble(rsdSint));
            }
            return (-1.0D);
        }
        #endregion //Public Methods
    }
}
