/*
 * Backs a picker where the user chooses a task and works with the event's residents. The picker
 * can also add closed-record candidates to the resident list, add a new resident, save changes to
 * each resident's on-report flag, and add the current user to the chosen task's surveyors.
 * TaskList and Residents reload from the services on every read. They also cache what later calls
 * depend on: tmodels for _addSurveyorAssignment, and _currRsdntList and _closedRecordRsdntList for
 * changeOnRptFlg. Because of this, those properties must be read before the methods that use their
 * caches. The two static flag methods share one lock.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bravilio.NH.Model;
using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;
using Bravilio.NH.Window;
using Bravilio.NH.Service;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Bravilio.NH.ViewModel
{
    public class TaskandResidentPickerViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        private ObservableCollection<ResidentModel> _currRsdntList = null;
        private List<ClosedRecordResidentModel> _closedRecordRsdntList = null;

        private static object _thisLock = new object();
        /// <summary>
        /// Sets every given resident's on-report flag to "True" and saves each one. The shared lock
        /// keeps this from running at the same time as UnsetOnReportFlag.
        /// </summary>
        public static void SetOnReportFlag(ResidentModel[] inRsdnts)
        {
            lock (_thisLock)
            {
                foreach (ResidentModel rm in inRsdnts)
                {
                    rm.OnReport = "True";

                    var service = ServiceLocator.Current.GetInstance<IResidentService>();
                    service.SaveResident(rm, false);
                }
            }
        }
        public static void UnsetOnReportFlag(string inNgsResidentID)
        {
            lock (_thisLock)
            {
                string strErrorMessage = "";
                var service = ServiceLocator.Current.GetInstance<IResidentService>();
                ResidentModel rm = service.GetResident(inNgsResidentID, out strErrorMessage);
                // An error from the lookup is shown in a non-modal window, and the flag is still
                // cleared if a resident came back.
                if (strErrorMessage != "" && strErrorMessage != null)
                {
                    ScrollableMessage smessage = new ScrollableMessage();
                    smessage.OtherText = strErrorMessage;
                    smessage.Title = "Error";
                    smessage.Show();
                }
                if (rm != null)
                {
                    rm.OnReport = "False";

                    service.SaveResident(rm, false);
                }
            }
        }
        private List<FacilityTaskModel> tmodels = new List<FacilityTaskModel>();
        private Dictionary<string, string> _taskList = new Dictionary<string, string>();
        private string _selectedTaskId = "";
        public TaskandResidentPickerViewModel()
        {
            AddNewResidentCommand = new ViewCommand(o =>
                {
                    ShowAddResident(o);
                });
            
        }

        public Dictionary<string, string> TaskList
        {
            get
            {
                // Each read refetches every task into tmodels, which keeps the full unfiltered
                // list that _addSurveyorAssignment searches. The same dictionary instance is then
                // cleared and refilled.
                tmodels = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetFacilityTasks();
                _taskList.Clear();
                foreach (FacilityTaskModel tmodel in tmodels)
                {
                    // Only tasks that have residents are listed, and two task ids are left out by
                    // name. Dictionary.Add throws if two listed tasks share a FacilityTaskID.
                    if (tmodel.HasResidents && (tmodel.FacilityTaskID != "MEDADMIN") && (tmodel.FacilityTaskID != "QAAQAPI"))
                    {
                        _taskList.Add(tmodel.FacilityTaskID, tmodel.FacilityTaskName);
                    }
                    
                }
                
                return _taskList;
            }
        }
        public string SelectedTaskId
        {
            get
            {
                return _selectedTaskId;
            }
            set
            {
                // _selectedTaskId starts as an empty string but may hold null once the binding clears it.
                if (!string.Equals(_selectedTaskId, value))
                {
                    _selectedTaskId = value;
                    RaisePropertyChanged("SelectedTaskId");
                }
            }
        }



        public ObservableCollection<ResidentModel> Residents
        {
            get
            {
                var service = ServiceLocator.Current.GetInstance<IResidentService>();

                
                // Each read reloads from the service. The new collection becomes _currRsdntList,
                // so flag edits made in the view on these rows are what changeOnRptFlg later
                // saves.
                var residents = service.GetResidentsForEvent(App.EventId, false);
                if (AddClosedRecordResidents)
                {
                    _addClosedRecordResidents(residents);
                }
                _currRsdntList = new ObservableCollection<ResidentModel>(residents);

                return _currRsdntList;
            }
        }

        public ICommand AddNewResidentCommand { get; set; }

        /// <summary>
        /// Opens the add-resident window modally. The view model gets this instance's
        /// navigationService and a new resident already tied to the current staff member and event.
        /// </summary>
        private void ShowAddResident(object o)
        {
            AddUpdateResident window = new AddUpdateResident();
            var vm = new AddUpdateResidentViewModel(this.navigationService);
            // When the dialog reports done, it is closed and Residents is raised, so the list
            // reloads with the saved resident.
            vm.Done += () => {

                window.Close();

                if (App.IsAccessibilityEnabled == true)
                {
                    MessageBox.Show("Resident has been saved.", "Information");
                }

                RaisePropertyChanged("Residents");

            };

            ResidentModel residentModel = new ResidentModel();
            residentModel.AssignedSurveyor = App.StaffId;
            residentModel.EventId = App.EventId;

            ObservableCollection<ResidentInterviewReasonModel> residentInterviewReasons = new ObservableCollection<ResidentInterviewReasonModel>();

            // The new resident starts with one interview reason, code "02". It takes the
            // resident's NgsResidentId as it stands before any save.
            residentInterviewReasons.Add(new ResidentInterviewReasonModel()
            {
                EventId = App.EventId,
                ReasonInterviewedCode = "02",
                NgsResidentId = residentModel.NgsResidentId
            });

            residentModel.ResidentInterviewReasons = residentInterviewReasons;


            vm.Resident = residentModel;

            window.DataContext = vm;
            window.Owner = System.Windows.Application.Current.MainWindow;
            window.ShowDialog();
        }
        /// <summary>
        /// Requires Residents to have been read so _currRsdntList exists. Each displayed row is
        /// matched by NgsResidentId to a fresh load, and only rows whose OnReport differs are
        /// saved. For example, a row showing "True" against a stored "False" is saved, and matching
        /// rows are skipped.
        /// </summary>
        public void changeOnRptFlg()
        {
            List<ResidentModel> masterResidents = ServiceLocator.Current.GetInstance<IResidentService>().GetResidentsForEvent(App.EventId, false);
            // The fresh load must include closed-record rows whenever the displayed list does;
            // otherwise they would find no match.
            if (AddClosedRecordResidents)
            {
                _addClosedRecordResidents(masterResidents);
            }
            
            foreach (ResidentModel currRM in _currRsdntList)
            {
                ResidentModel masterResModel = masterResidents.Find(x => x.NgsResidentId == currRM.NgsResidentId);
                if (masterResModel != null && masterResModel.OnReport != currRM.OnReport)
                {

                    // A closed-record row is saved through its closed-record model. That model is
                    // looked up in _closedRecordRsdntList, which the _addClosedRecordResidents
                    // call above has just reloaded.
                    if (currRM.IsClosedRecordResident)
                    {
                        ClosedRecordResidentModel closedRecModel = _closedRecordRsdntList.Find(x => x.NgsResidentId == currRM.NgsResidentId);
                        closedRecModel.OnReport = currRM.OnReport;
                        ServiceLocator.Current.GetInstance<IResidentService>()
                                       .SaveClosedRecordResident(closedRecModel);
                                       }
                    else
                    {
                        ServiceLocator.Current.GetInstance<IResidentService>()
                           .SaveResident(currRM, false);
                    }
                }
            }
        }
        /// <summary>
        /// Adds the current staff member to the surveyors of the selected task, using tmodels from
        /// the last TaskList read.
        /// </summary>
        public void _addSurveyorAssignment()
        {
            List<string> inSurveyorList = new List<string>();
            inSurveyorList.Add(App.StaffId.ToString());

            // A linear search for the selected task's index. If nothing matches, i ends equal to
            // tmodels.Count, and the method returns without saving.
            int i = 0;
            foreach (var y in tmodels)
            {
                if (y.FacilityTaskID == this.SelectedTaskId)
                {
                    break;
                }
                i = i + 1;
            }
            if (i >= tmodels.Count)
            {
                return;
            }
            // The current staff id stays first, and the existing surveyors follow without repeats.
            // For example, staff "S1" with existing ["S2","S1"] saves ["S1","S2"].
            foreach (var t in tmodels[i].AssignedSurveyors)
            {
                if (!inSurveyorList.Contains(t.SurveyorID))
                {
                    inSurveyorList.Add(t.SurveyorID);
                }

            }
            // The service's returned list replaces the cached surveyors, so the next call merges
            // against what was saved.
            tmodels[i].AssignedSurveyors = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveFacilityTaskAssignedSurveyors(App.EventId, this.SelectedTaskId, inSurveyorList);
        }

        public bool AddClosedRecordResidents { get; set; }

        /// <summary>
        /// Appends to the given list only the closed-record candidates whose
        /// SampleSystemSelectedSwitch is 1. Each becomes a ResidentModel marked
        /// IsClosedRecordResident, carrying the candidate's OnReport.
        /// </summary>
        private void _addClosedRecordResidents(List<ResidentModel> ioResidentList)
        {
            _closedRecordRsdntList = ServiceLocator.Current.GetInstance<IResidentService>().GetClosedRecordCandidatesForEvent(App.EventId, false);
            foreach (ClosedRecordResidentModel currCRM in _closedRecordRsdntList)
            {
                if (1 == currCRM.SampleSystemSelectedSwitch)
                {
                    ioResidentList.Add(new ResidentModel()
                    {
                        NgsResidentId = currCRM.NgsResidentId,
                        EventId = currCRM.EventId,
                        FirstName = currCRM.FirstName,
                        MiddleName = currCRM.MiddleName,
                        LastName = currCRM.LastName,
                        SurveyResidentNum = currCRM.SurveyResidentNum,
                        MdsResidentNum = currCRM.MdsResidentNum,
                        IsClosedRecordResident = true,
                        OnReport = currCRM.OnReport,
                        CreatedBy = currCRM.CreatedBy,
                        CreatedDate = currCRM.CreatedDate
                    });
                }
            }
            // Sorts by FullName whenever the service returned any candidates, even if none were
            // selected, so the added rows sit in name order among the others.
            if (0 < _closedRecordRsdntList.Count)
            {
                ioResidentList.Sort((ResidentModel left, ResidentModel right) => left.FullName.CompareTo(right.FullName));
            }
        }
    }
}
