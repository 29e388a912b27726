/*
 * Backs the facility tasks screen. Each read of FacilityTasks fetches tasks from
 * IFacilityTaskService, optionally keeps only the current user's tasks, sorts them by name, and
 * attaches staff options and cited tags. The commands navigate to a task or workload page, save
 * surveyor assignments, add tasks picked in a modal dialog, or remove a task after a modal
 * rationale dialog. Dialog results come back through instance fields that a Done handler sets and
 * the caller reads once ShowDialog returns. The filter list and the chosen filter are static, so
 * all instances share them.
 */
using Bravilio.Common.Controls;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace Bravilio.NH.ViewModel
{
    public class FacilityTasksViewModel : ViewModelBase
    {
        /// <summary>
        /// Frame Navigation Service
        /// </summary>
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Static and refilled by each constructor, so every instance binds to the same two-entry
        /// list.
        /// </summary>
        static List<string> _filterValues = new List<string>();
        
        #region Constructor

        public FacilityTasksViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            // FacilityTaskCommand wraps the row under the key "Task", while ShowWorkloadCommand
            // passes its parameter to navigation unchanged.
            FacilityTaskCommand     = new ViewCommand(o => { ViewModelParameters newParams = new ViewModelParameters(1); newParams.Add("Task", o); navigationService.NavigateTo("FacilityTask", newParams); });
            StaffValidateCommand    = new ViewCommand(o => { StaffValidate(o); });
            AddTaskCommand          = new ViewCommand(o => { AddTask(o); });
            RemoveTaskCommand       = new ViewCommand(o => { RemoveTask(o); });
            ShowWorkloadCommand     = new ViewCommand(o => { navigationService.NavigateTo("InvestAssignments", o); });

            // Clearing before adding keeps the shared list at two entries however many instances
            // are built; the static filter is only defaulted when unset, so an earlier choice
            // carries over to new instances.
            _filterValues.Clear();
            _filterValues.Add("All Tasks");
            _filterValues.Add("My Tasks");
            if (_selectedObject == null)  _selectedObject = "All Tasks";
        }

        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);

            // Contains is a substring test on this joined string, so a null key, or any previous
            // key found inside it, keeps the current row. The cast requires the concrete
            // FrameNavigationService.
            string goodPageKeys = "FacilityTasks,UserSettings";
            String pageKey = ((FrameNavigationService)navigationService).PreviousPageKey.PageKey;
            if (pageKey != null && !goodPageKeys.Contains(pageKey))
            {
                // Coming from any other page starts the grid at its first row.
                SelectedGridRowIndex = 0;
            }

        }
        #endregion
		
        #region Properties

        public Boolean IsLeader
        {
            get { return App.IsLeader;  }
        }


        private List<Model.FacilityTaskModel> _m_tasks;
        /// <summary>
        /// Every get refetches from the service and returns a new collection, so raising a change
        /// for this property is how the other members refresh the grid.
        /// </summary>
        public ObservableCollection<Model.FacilityTaskModel> FacilityTasks
        {
            get
            {
                if (_m_tasks != null)
                {
                    _m_tasks.Clear();
                    _m_tasks = null;
                }

                if (_selectedObject == "My Tasks")
                {
                    _m_tasks = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTasks();
                    // Keeps a task only if at least one assigned surveyor's ID equals App.StaffId.
                    _m_tasks = _m_tasks.FindAll(i => new List<Model.FacilityTaskModel.Surveyor>(i.AssignedSurveyors).FindAll(j => j.SurveyorID == App.StaffId).Count > 0);
                }
                else
                {
                    _m_tasks = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTasks();
                }

                // Null tasks or null names sort after named ones and compare equal to each other,
                // e.g. "Kitchen", null, "Dining" becomes "Dining", "Kitchen", null.
                _m_tasks.Sort((x, y) => x?.FacilityTaskName != null ? y?.FacilityTaskName != null ? x.FacilityTaskName.CompareTo(y.FacilityTaskName) : -1 : y?.FacilityTaskName != null ? 1 : 0);

                // Both helpers walk _m_tasks, so they must run after it has been rebuilt and
                // sorted.
                _setFacTaskAllSurveyors();
                setFacTaskCitedTags();

                return new ObservableCollection<Model.FacilityTaskModel>(_m_tasks);
            }
        }

        public List<String> FilterValues
        {
            get { return _filterValues; }
        }

        private static string _selectedObject;
        /// <summary>
        /// Setting a new value raises a change for FacilityTasks rather than for this property, so
        /// the grid reloads under the new filter; an equal value does nothing.
        /// </summary>
        public string SelectedObject
        {
            get { return _selectedObject; }
            set
            {
                if (_selectedObject == value)
                    return;

                _selectedObject = value;
                RaisePropertyChanged("FacilityTasks");
            }
        }

        /// <summary>
        /// Has no change notification, so a new value reaches the view only when it next reads the
        /// property.
        /// </summary>
        public int SelectedGridRowIndex { get; set; }

        #endregion

        #region Commands

        public ICommand FacilityTaskCommand { get; set; }
        public ICommand StaffValidateCommand { get; set; }
        public ICommand AddTaskCommand { get; set; }
        public ICommand RemoveTaskCommand { get; set; }
        public ICommand ShowWorkloadCommand { get; set; }

        private void StaffValidate(object o)
        {
            // The parameter must be the MultiSelectComboBox itself; its DataContext is the task
            // row, and each selected value is passed as a string.
            Model.FacilityTaskModel inTask = (Model.FacilityTaskModel)((MultiSelectComboBox)o).DataContext;
            Dictionary<string, object> selectedList = ((MultiSelectComboBox)o).SelectedItems;
            List<String> selectedStaff = new List<String>();

            foreach (KeyValuePair<string, object> entry in selectedList)
            {
                selectedStaff.Add(entry.Value.ToString());
            }

            // The task's surveyors are replaced by the list the service returns from the save.
            inTask.AssignedSurveyors = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskAssignedSurveyors(App.EventId, inTask.FacilityTaskID, selectedStaff);
            RaisePropertyChanged("FacilityTasks");
        }
        
        /// <summary>
        /// Set by EnterRationaleSaveandClose while the rationale dialog is open, and read by
        /// RemoveTask after it closes.
        /// </summary>
        private bool _removalRatonaleSaved = false;
        private string _removalText = "";
        private void RemoveTask(object o)
        {
            Model.FacilityTaskModel inTask = (Model.FacilityTaskModel)o;
            _removalText = "";
            _removalRatonaleSaved = false;

            // Stays null unless some surveyor has data; concatenating onto null starts from an
            // empty string.
            string incompleteSurveyors = null;
            foreach (Model.FacilityTaskModel.Surveyor surv in inTask.AssignedSurveyors)
            {
                if (surv.HasData)
                {
                    incompleteSurveyors += "    " + surv.SurveyorID + " - " + surv.SurveyorName + "\r\n";
                }
            }

            // Removal is refused while any assigned surveyor still has data.
            if (incompleteSurveyors != null)
            {
                MessageBox.Show(Application.Current.MainWindow, "This Facility Task contains data for the following surveyors.\r\n" + incompleteSurveyors + "You cannot remove this Task until the data is removed.", inTask.FacilityTaskName + " Removal", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // ShowDialog blocks, so the flag is true only if Done fired; closing the dialog any
            // other way leaves it false and nothing is removed.
            ShowEnterRationale(inTask.FacilityTaskName,inTask.FacilityTaskID);
            if (_removalRatonaleSaved)
            {
                // Assignments are cleared with an empty list before the task itself is removed.
                ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskAssignedSurveyors(App.EventId, inTask.FacilityTaskID, new List<string>());
                ServiceLocator.Current.GetInstance<IFacilityTaskService>().RemoveFacilityTask(App.EventId, inTask.FacilityTaskID, App.StaffId, _removalText);
                RaisePropertyChanged("FacilityTasks");
            }
        }
        
        private void AddTask(object o)
        {
            // Reset so a selection from an earlier dialog is never reused.
            _selectedList = new Dictionary<string, object>();
            _pickMultipleSaved = false;
            ShowPickMultiple();
            if (_pickMultipleSaved)
            {
                foreach (KeyValuePair<string, object> entry in _selectedList)
                {
                    ServiceLocator.Current.GetInstance<IFacilityTaskService>().AddFacilityTask(App.EventId, entry.Value.ToString(), App.StaffId);
                }
            }
            // Raised even when the dialog was cancelled, so the list always refetches.
            RaisePropertyChanged("FacilityTasks");
        }

        private void ShowEnterRationale(string inTaskName, string inTaskId)
        {
            var enterRationale = new WarningWithRationale();

            var EnterRationaleViewModel = new WarningWithRationaleViewModel(navigationService);
            EnterRationaleViewModel.Title = "Enter Task Removal Rationale";
            EnterRationaleViewModel.WarningText = "Please enter the rationale for removing the " + inTaskName + " task.";
            EnterRationaleViewModel.Label1Text = "Rationale:  ";
            EnterRationaleViewModel.Label2Text = "Description:  "; ;
            EnterRationaleViewModel.IncludeDropList = true;
            EnterRationaleViewModel.OtherTxtWidth = 60;

            // Reasons with a null Extra apply to every task; others are offered only when Extra
            // contains this task's ID as a substring.
            Model.LookupValuesList taskDeletionReasons = ServiceLocator.Current.GetInstance<ILookupValueService>().
                    GetLookupValuesForTableAndColumnAndAllowedType("NGS_FACTSK", "DLTN_RSN_TXT", null);

            ObservableCollection<String> selectableReasons = new ObservableCollection<String>();
            foreach (Model.LookupValueModel tdr in taskDeletionReasons)
            {
                if (tdr.Extra == null || tdr.Extra.IndexOf(inTaskId) >= 0)
                {
                    selectableReasons.Add(tdr.ValDesc);
                }
            }
            EnterRationaleViewModel.ComboItems = selectableReasons;

            // Done is the only path that records a rationale and closes the window.
            EnterRationaleViewModel.Done += () =>
            {
                EnterRationaleSaveandClose(enterRationale);
            };

            enterRationale.DataContext = EnterRationaleViewModel;
            enterRationale.Owner = Application.Current.MainWindow;
            enterRationale.ShowDialog();
        }

        public void EnterRationaleSaveandClose(WarningWithRationale enterRationale)
        {
            string entryText = "";
            // The stored text is the chosen reason, plus " - " and the description when one was
            // typed, e.g. "Duplicate" and "entered twice" give "Duplicate - entered twice".
            entryText = (enterRationale.DataContext as WarningWithRationaleViewModel).SelectedItem;
            _removalText = (enterRationale.DataContext as WarningWithRationaleViewModel).OtherText;
            if (_removalText.Length > 0)
            {
                _removalText = entryText + " - " + _removalText;
            }
            else
            {
                _removalText = entryText;
            }
            enterRationale.Close();

            _removalRatonaleSaved = true;

            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Task has been removed and rationale was saved.", "Information");
            }

        }

        private Dictionary<string, object> _selectedList = new Dictionary<string, object>();
        private bool _pickMultipleSaved = false;
        private void ShowPickMultiple()
        {
            var pickMultiple = new PickMultiple();

            var pickMultipleViewModel = new PickMultipleViewModel(navigationService);
            pickMultipleViewModel.Title = "Select One or More Tasks";
            pickMultipleViewModel.DescText = "Please select any tasks you would like to initiate.\r\n";
            pickMultipleViewModel.LabelText = "Task: ";

            Dictionary<string, object> sourceList = new Dictionary<string, object>();
            List<Model.FacilityTaskModel> absentTasks = new List<Model.FacilityTaskModel>();
            absentTasks = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetAbsentFacilityTasks(App.EventId);
            foreach (Model.FacilityTaskModel task in absentTasks)
            {
                // Keyed by task name with the ID as value; Dictionary.Add throws on a duplicate
                // name. AddTask later sends each chosen value, the ID, to AddFacilityTask.
                sourceList.Add(task.FacilityTaskName, task.FacilityTaskID);
            }
            pickMultipleViewModel.SourceList = sourceList;

            pickMultipleViewModel.Done += () =>
            {
                PickMultipleSaveandClose(pickMultiple);
            };

            pickMultiple.DataContext = pickMultipleViewModel;
            pickMultiple.Owner = Application.Current.MainWindow;
            pickMultiple.ShowDialog();

        }

        public void PickMultipleSaveandClose(PickMultiple pickMultiple)
        {
            // Only this Done path replaces the selection and sets the flag that AddTask checks.
            _selectedList = (pickMultiple.DataContext as PickMultipleViewModel).SelectedList;
            pickMultiple.Close();
            _pickMultipleSaved = true;

            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Facility Tasks have been saved.", "Information");
            }
        }


        #endregion Commands
        #region Utilities

        /// <summary>
        /// Builds one staff dictionary and assigns that same instance to every task. Keys are the
        /// staff ID, a dash and the name part before the first comma; values start with the staff
        /// ID, and the middle segment is 1 only for other staff when the user is not a leader. For
        /// example, ID S12 named "Smith, Ann" gives key "S12-Smith" and value "S12~0~0" for a
        /// leader; a repeated key makes Add throw.
        /// </summary>
        private void _setFacTaskAllSurveyors()
        {
            Dictionary<string, object> allStaff = new Dictionary<string, object>();

            foreach (Model.NgsSrvyTeamModel surv in ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId))
            {
                if (App.IsLeader)
                {
                    // Keys are staff id plus the surname part before the comma; a name with no
                    // comma is used whole.
                    allStaff.Add(surv.StaffId + "-" + surv.SurveyorName.Split(',')[0], surv.StaffId + "~0~0");
                }
                else
                {
                    // Non-leaders get their own entry with the same 0 flag a leader would see.
                    if (App.StaffId == surv.StaffId)
                    {
                        allStaff.Add(surv.StaffId + "-" + surv.SurveyorName.Split(',')[0], surv.StaffId + "~0~0");
                    }
                    else
                    {
                        allStaff.Add(surv.StaffId + "-" + surv.SurveyorName.Split(',')[0], surv.StaffId + "~1~0");//Disable the checkboxes
                    }

                }
            }

            foreach (Model.FacilityTaskModel task in _m_tasks)
            {
                task.AllStaff = allStaff;
            }
        }

        private void setFacTaskCitedTags()
        {
            // Tag lists are keyed by task ID; when the result is null, or a task has no entry,
            // that task keeps its current CitedTagList.
            Dictionary<string, Dictionary<string, string>> citedTags = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetAllCitedTags(App.EventId);
            
            if (citedTags != null)
            {
                foreach (Model.FacilityTaskModel task in _m_tasks)
                {
                    Dictionary<string, string> temp = null;
                    if (citedTags.TryGetValue(task.FacilityTaskID, out temp))
                    {
                        {
                            task.CitedTagList = temp;
                        }
                    }
                }
            }
        }

        #endregion Utilities
    }

}
