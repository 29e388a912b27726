/*
 * View model for the main window's menu: each command either navigates the frame to a page key or
 * opens a tool window (notepad, reports, pickers). The constructor also fetches the resources menu
 * from the service. The log-emailing path runs in a fixed order: list the log files, let the user
 * pick some, zip each pick with encryption into the temp folder, save an unsent .eml with those
 * zips attached, and open it with the system's default handler. Surveyor notes are loaded lazily
 * through SrvyrNotesVisible and saved through a command.
 */
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using Bravilio.NH.MainServiceReference;
using Bravilio.NH.Model;
using Bravilio.NH.Helpers;
using Zallenix.Encryption;
using Zallenix.Core;
using System;
using System.Windows.Interactivity;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using System.DirectoryServices.AccountManagement;
using System.Diagnostics;
using System.Reflection;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class MainViewModel : ViewModelBase
    {
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Static, so every MainViewModel instance shares one notepad window; CloseNotepad sets it
        /// back to null so the next ShowNotepad builds a fresh one.
        /// </summary>
        private static Notepad notepad = null;
        /// <summary>
        /// Filled once in the constructor, in ascending sortOrder, and exposed read-only as
        /// ResourcesList.
        /// </summary>
        protected ObservableCollection<ReportMenuItem> _resourcesList;
        /// <summary>
        /// Created on first use and then reused; later calls only change its context and show it
        /// again.
        /// </summary>
        private Bravilio.NH.Window.Reports _m_ReportWnd;
        /// <summary>
        /// Log file names offered to the picker. _getLogFiles fills it with every name, and
        /// PickMultipleSaveandClose replaces it with the user's selection, so zipping and attaching
        /// use only the chosen files.
        /// </summary>
        private Dictionary<string, object> _m_selectWinDict;
        /// <summary>
        /// Reset before the picker opens and set only by the picker's Done handler, so closing the
        /// dialog any other way reads as a cancel.
        /// </summary>
        private bool _m_pickMultipleSaved;
        private string surveyorNotes;
        private bool _m_srvyrNotesVisible;

        /// <summary>
        /// Initializes a new instance of the MainViewModel class.
        /// </summary>
        public MainViewModel(IFrameNavigationService navigationService)
        {
            this.navigationService = navigationService;

            HomeCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("Home", o);
            });

            // In a comparative survey, offsite prep and sample finalizing go to the RO variants of
            // those pages; every other command uses the same page key in both modes.
            if (App.IsROComparativeSurvey)
            {
                OffsitePrepCommand = new ViewCommand(o =>
                {
                    navigationService.NavigateTo("ROOffsitePrep", o);
                });

                FinalizeSampleCommand = new ViewCommand(o =>
                {
                    navigationService.NavigateTo("ROFinalizeSample", o);
                });
            }
            else
            {
                OffsitePrepCommand = new ViewCommand(o =>
                {
                    navigationService.NavigateTo("OffsitePrep", o);
                });

                FinalizeSampleCommand = new ViewCommand(o =>
                {
                    navigationService.NavigateTo("FinalizeSample", o);
                });
            }

            EntranceConferenceCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("EntranceConference", o);
            });

            TeamMeetingCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("TeamMeeting", o);
            });

            ResidentManagerCommand = new ViewCommand(o =>
            {
                // The page key is read from App each time the command runs, not when it is built,
                // so a later change to the current resident manager view takes effect.
                navigationService.NavigateTo(App.CurrentResidentManagerView, o);
            });

            InterviewsCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("Interviews", o);
            });

            ClosedRecordCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("ClosedRecord", o);
            });

            FacilityTasksCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("FacilityTasks", o);
            });

            FormalizeDocumentationCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("FormalizeDocumentation", o);
            });

            PotentialCitationsCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("PotentialCitations", o);
            });

            InvestigationsCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("Investigations", o);
            });

            InvestAssignmentsCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("InvestAssignments", o);
            });

            ResourcesGuideCommand = new ViewCommand(o =>
            {
                // The command parameter must be a string report id, such as the id of a
                // ResourcesList item.
                ReportsGeneration.RunReportById((string)o);
            });

            ReportResidentsCommand = new ViewCommand(o =>
            {
                // A new modal resident picker is built on every run, owned by the main window and
                // set to multi-select.
                var winResidentPicker = new Bravilio.NH.Window.ResidentPicker();
                winResidentPicker.Owner = System.Windows.Application.Current.MainWindow;
                winResidentPicker.OnReportVisible = true;
                winResidentPicker.SelectionMode = SelectionMode.Extended.ToString();
                winResidentPicker.ShowDialog();
            });

            AddTaskResidentsCommand = new ViewCommand(o =>
            {
                ShowAddTaskResidents(o);
            });

            AttachmentsCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("Attachments", o);
            });

            SurveyorNotesCommand = new ViewCommand(o =>
            {
                ShowNotepad(o);
            });

            DataTransferCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("DataTransfer", o);
            });

            UserSettingsCommand = new ViewCommand(o =>
            {
                navigationService.NavigateTo("UserSettings", o);
            });

            ReportsCommand = new ViewCommand(o =>
            {
                ShowReports(o);
            });

            EmailServerLogCommand = new ViewCommand(o =>
            {
                emailServerLog(o);
            });

            UpdateDocumentsCommand = new ViewCommand(o =>
            {
                // The download service is resolved from the locator at run time instead of being
                // injected.
                var svc = ServiceLocator.Current.GetInstance<IDownloadService>();
                svc.GetDocuments();
            });

            SaveSurveyorNotesCommand = new ViewCommand(o =>
            {
                var svc = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>();
                // Saves whatever is in SurveyorNotes for the current event and staff member.
                svc.SaveNotes(App.EventId, App.StaffId, SurveyorNotes);
            });

            _resourcesList = new ObservableCollection<ReportMenuItem>();
            // The service call runs synchronously in the constructor, so building this view model
            // waits for the reply.
            MainPortClient client = new MainPortClient();
            try
            {
            GetResourcesMenuRequest reqest = new GetResourcesMenuRequest();
            reqest.eventId = App.EventId;
            var reqResponse = client.GetResourcesMenu(reqest);
            if (reqResponse.resourcesMenuList != null)
            {
                // Keyed by sortOrder, so the menu shows in ascending order whatever order the
                // service returns. Two items with the same sortOrder make Add throw, which reaches
                // the catch below.
                SortedList<int, ReportMenuItem> sortedMenu = new SortedList<int, ReportMenuItem>();
                foreach (ReportMenuItem menuItem in reqResponse.resourcesMenuList)
                {
                    sortedMenu.Add(menuItem.sortOrder, menuItem);
                }
                foreach (ReportMenuItem menuItem in sortedMenu.Values)
                {
                    _resourcesList.Add(menuItem);
                }
             }
            // The client is closed only on success; on any failure it is aborted and the exception
            // is rethrown, so construction fails.
            client.Close();
            }
            catch
            {
                client.Abort();
                throw;
            }
         }

        public ICommand HomeCommand { get; set; }
        public ICommand OffsitePrepCommand { get; set; }
        public ICommand EntranceConferenceCommand { get; set; }
        public ICommand TeamMeetingCommand { get; set; }
        public ICommand ResidentManagerCommand { get; set; }
        public ICommand InterviewsCommand { get; set; }
        public ICommand FinalizeSampleCommand { get; set; }
        public ICommand FacilityTasksCommand { get; set; }
        public ICommand FormalizeDocumentationCommand { get; set; }
        public ICommand PotentialCitationsCommand { get; set; }
        public ICommand ClosedRecordCommand { get; set; }
        public ICommand InvestAssignmentsCommand { get; set; }
        public ICommand InvestigationsCommand { get; set; }
        public ICommand ResourcesGuideCommand { get; set; }
        public ICommand AttachmentsCommand { get; set; }
        public ICommand SurveyorNotesCommand { get; set; }
        public ICommand DataTransferCommand { get; set; }
        public ICommand UserSettingsCommand { get; set; }
        public ICommand ReportsCommand { get; set; }
        public ICommand EmailServerLogCommand { get; set; }
        public ICommand AddTaskResidentsCommand { get; set; }
        public ICommand UpdateDocumentsCommand { get; set; }
        public ICommand ReportResidentsCommand { get; set; }

        public bool IsFMSRelatedSurvey
        {
            get
            {
                return App.IsFMSRelatedSurvey;
            }
        }

        public bool IsROComparativeSurvey
        {
            get
            {
                return App.IsROComparativeSurvey;
            }
        }

        /// <summary>
        /// The window owner is taken from the parameter only when the notepad is first created.
        /// Calling it through ShowNotepad() passes null, so a notepad created that way has no
        /// owner.
        /// </summary>
        void ShowNotepad(object o)
        {
            if (notepad == null)
            {
                notepad = new Notepad();
                notepad.Owner = (System.Windows.Window)o;
            }
            // Tests whether the current page key occurs as a substring of this text, so both
            // ResourceManager page keys allow pinning the notepad.
            if ("ResidentManager,ResidentManagerCard".Contains(navigationService.CurrentPageKey)) // current view a RM view
                notepad.CanPin = true;
            else
                notepad.CanPin = false;

            // A minimized notepad is only restored to normal size; otherwise it is shown (or shown
            // again) and brought to the front.
            if (System.Windows.WindowState.Minimized == notepad.WindowState)
                notepad.WindowState = System.Windows.WindowState.Normal;
            else
            {
                notepad.Show();
                notepad.Activate();
            }
        }

        public bool NotePadVisible
        {
            get { return notepad != null && notepad.IsVisible; }
        }

        public void ShowNotepad()
        {
            ShowNotepad(null);
        }

        public void CloseNotepad()
        {
            if (notepad != null)
            {
                notepad.Close();
                notepad = null;
            }
        }

        public ObservableCollection<ReportMenuItem> ResourcesList
        {
            get
            {
                return _resourcesList;
            }
        }

        public void ShowReports(object o)
        {
            _showReports();
        }
        public void RefreshReports()
        {
            // Refreshes the report window only while it is open, using the current page's task or
            // investigation.
            if (_m_ReportWnd != null && _m_ReportWnd.IsVisible)
                _showReports();
        }
        private void _showReports()
        {
            // With no task or investigation page, the report window gets a null id and the name
            // "current".
            string taskOrInvName = "current";
            string taskOrInvId = null;
            object pageObj = null;

            switch( navigationService.CurrentPageKey)
            {
                // On a facility task page, the report context is the FacilityTaskModel stored
                // under the "Task" navigation parameter; investigation pages use "Investigation"
                // in the same way.
                case "FacilityTask":
                    ((FrameNavigationService)navigationService).CurrentPage.Parameters.TryGetValue("Task",
                                                                          out pageObj);

                    taskOrInvId = ((FacilityTaskModel)pageObj).FacilityTaskID;
                    taskOrInvName = ((FacilityTaskModel)pageObj).FacilityTaskName;
                    break;
                case "Investigation":
                    ((FrameNavigationService)navigationService).CurrentPage.Parameters.TryGetValue("Investigation",
                                                                          out pageObj);
                    taskOrInvId = ((InvestigateModel)pageObj).InvestigateID;
                    taskOrInvName = ((InvestigateModel)pageObj).InvestigateName;
                    break;
                default:
                    break;
            }
            if (_m_ReportWnd == null)
            {
                _m_ReportWnd = new Bravilio.NH.Window.Reports(taskOrInvId, taskOrInvName);
            }
            else
            {
                _m_ReportWnd.setContext(taskOrInvId, taskOrInvName);
            }
            _m_ReportWnd.Show();
            _m_ReportWnd.Activate();
            taskOrInvId = null;
            taskOrInvName = null;
        }
        public void ShowAddTaskResidents( object o)
        {
            _addResident();
        }
        private void _addResident()
        {
            var winTaskRes = new Bravilio.NH.Window.TaskandResidentPicker();
            winTaskRes.Owner = System.Windows.Application.Current.MainWindow;
            // The picker gets a new view model each time, so no earlier selection carries over.
            winTaskRes.DataContext = new TaskandResidentPickerViewModel();
            winTaskRes.SelectionMode = SelectionMode.Extended.ToString();
            var dialogResult = winTaskRes.ShowDialog();
            // Residents are added only when the dialog returns true; a cancel or close leaves the
            // task unchanged.
            if (dialogResult.HasValue && dialogResult.Value)
            {                
                string taskId = winTaskRes.SelectedTaskId;
                FacilityTaskModel facilityTaskModelReq = new FacilityTaskModel
                {
                    EventID = App.EventId,
                    FacilityTaskID = taskId
                };

                // get the current residents attached to the specified task
                FacilityTaskModel faciltyTaskModelResp = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetResidents(facilityTaskModelReq);
                // Gathers only residents not already on the task, checked by matching
                // NgsResidentID against the service's current list.
                List<FacilityTaskModel.Resident> resList = new List<FacilityTaskModel.Resident>(10);

                var selectedResidents = winTaskRes.SelectedResidents;

                foreach (ResidentModel newRes in selectedResidents)
                {
                    Boolean bFound = false;
                    foreach (FacilityTaskModel.Resident existRes in faciltyTaskModelResp.Residents)
                    {
                        if (existRes.NgsResidentID == newRes.NgsResidentId)
                        {
                            bFound = true;
                            break;
                        }
                    }
                    if (!bFound)
                    {
                        // BENNOTICE allows at most three residents, counting ones already attached
                        // and ones queued here. Example: with 2 attached, the first new resident
                        // is queued (2 < 3); the next check sees 2 + 1 = 3 and stops the loop, so
                        // 3 are sent. Residents already on the task are skipped before this check
                        // and never count twice.
                        if ("BENNOTICE".Equals(taskId) && 3 <= (faciltyTaskModelResp.Residents.Count + resList.Count))
                        {
                            System.Windows.MessageBox.Show("For the Beneficiary Protection Notification Facility Task, only 3 residents are allowed and the number selected exceeds this value. Stopping any further additions.", "Resident Limit",
                           System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
                            break;
                        }
                        resList.Add(new FacilityTaskModel.Resident
                        {
                            NgsResidentID = newRes.NgsResidentId,
                            EventID = newRes.EventId,
                            FacilityTask = taskId,
                            LastName = newRes.LastName,
                            FirstName = newRes.FirstName,
                            MiddleName = newRes.MiddleName,
                            SurveyResidentNum = newRes.SurveyResidentNum,
                            Room = newRes.RoomNumber,
                            AdmissionDate = newRes.DateOfAdmission,
                            BimsScore = newRes.BimsScore
                        });
                    }
                    
                } //end foreach

                // The service is called only when at least one new resident was gathered, and all
                // of them go in one call.
                if (resList.Count != 0)
                    ServiceLocator.Current.GetInstance<IFacilityTaskService>().AddOrUpdateResident(resList.ToArray());
            }
        }
        private void emailServerLog(object o)
        {
            try
            {
                // Must run before _selectLogFiles, because it fills _m_selectWinDict, which the
                // picker lists.
                Dictionary<string, KeyValuePair<string, string>> inAllFileDict = _getLogFiles();

                // A cancel returns here, so neither the sending log line nor the done log line is
                // written.
                if (!_selectLogFiles())
                    return;

                NgsLogging.logMsg(NgsLogging.LogLevel.INFO, "LTCSP Log File Email", "Sending LTCSP server log file(s).");
                UiServices.SetBusyState();

                if (!_createZipFiles(inAllFileDict))
                    return;

                // Opens the saved .eml with whatever program the system associates with that
                // extension, normally a mail client that shows it as a draft.
                Process.Start(_createMsg(inAllFileDict));
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is shown to the user and not rethrown; the done
                // message is still logged afterward.
                MessageBox.Show(Application.Current.MainWindow, ex.Message, "Emailing Server Log",
                                                    MessageBoxButton.OK, MessageBoxImage.Error);
            }
            NgsLogging.logMsg(NgsLogging.LogLevel.INFO, "LTCSP Log File Email", "Done sending LTCSP server log file(s).");
        }
        private Dictionary<string, KeyValuePair<string, string>> _getLogFiles()
        {
            NgsLogging.logMsg(NgsLogging.LogLevel.INFO, "LTCSP Log File Email", "Temp directory is " + Path.GetTempPath() + ".");

            // Zips left by earlier runs are deleted first. If one delete fails, the loop stops and
            // the rest stay; _createZipFiles handles a target that still exists.
            string[] tempFiles = Directory.GetFiles(Path.GetTempPath(), "LTC.*.zip");
            try
            {
                foreach (string fileToDel in tempFiles)
                    File.Delete(fileToDel);
            }
            catch (Exception) { }

            // Log files are read from the process's current working directory, newest first by
            // last write time.
            FileInfo[] allFiles = Directory.GetFiles(".", "LTC.*.log").Select<string, FileInfo>((x) => { return new FileInfo(x); }
                ).OrderByDescending((x) => { return x.LastWriteTime; }).ToArray<FileInfo>();

            Dictionary<string, KeyValuePair<string, string>> inAllFileDict =
                                                new Dictionary<string, KeyValuePair<string, string>>(allFiles.Length);

            // Maps each log file name to its full path and its zip path in temp, made by replacing
            // the last extension. Example: LTC.server.log maps to <temp>LTC.server.zip.
            foreach (FileInfo file in allFiles)
                inAllFileDict.Add(file.Name, new KeyValuePair<string, string>(file.FullName,
                                                                   Path.GetTempPath() + file.Name.Substring(0, file.Name.LastIndexOf('.')) + ".zip"));
            _m_selectWinDict = new Dictionary<string, object>(allFiles.Length);
            foreach (FileInfo file in allFiles)
                _m_selectWinDict.Add(file.Name, "");

            return inAllFileDict;
        }
        private bool _selectLogFiles()
        {
            _m_pickMultipleSaved = false;
            var winPickMultiple = new PickMultiple();
            PickMultipleViewModel mPickMultipleVM = new PickMultipleViewModel(navigationService);
            mPickMultipleVM.Title = "Select Log Files for Emailing";
            mPickMultipleVM.DescText = "Please select any server log files you would like to send.\r\n";
            mPickMultipleVM.LabelText = "Log File: ";
            mPickMultipleVM.SourceList = _m_selectWinDict;
            // The Done event is the only way _m_pickMultipleSaved becomes true; the handler also
            // stores the picked list in _m_selectWinDict.
            mPickMultipleVM.Done += () =>
            {
                PickMultipleSaveandClose(winPickMultiple);
            };
            winPickMultiple.DataContext = mPickMultipleVM;
            winPickMultiple.Owner = Application.Current.MainWindow;
            winPickMultiple.ShowDialog();
            if (!_m_pickMultipleSaved)
                return false;
            return true;
        }
        private bool _createZipFiles(Dictionary<string, KeyValuePair<string, string>> inAllFileDict)
        {
            KeyValuePair<string, string> outVal;

            // First pass clears old zip targets. If one cannot be deleted, that entry is
            // redirected to a new name with the time inserted before the extension. Example:
            // LTC.server.zip becomes LTC.server_143005123.zip at 14:30:05.123.
            foreach (KeyValuePair<string,object> inKeyVal in _m_selectWinDict)
            {
                if (inAllFileDict.TryGetValue(inKeyVal.Key, out outVal))
                {
                    if (outVal.Value != null && System.IO.File.Exists(outVal.Value))
                    {
                        try
                        {
                            System.IO.File.Delete(outVal.Value);
                        }
                        catch (Exception)
                        {
                            string tempVal = outVal.Value;
                            tempVal = tempVal.Insert(tempVal.LastIndexOf('.'), "_" + DateTime.Now.ToString("HHmmssfff"));
                            inAllFileDict[inKeyVal.Key] = new KeyValuePair<string, string>(outVal.Key, tempVal);
                        }
                    }
                }
            }

            NgsLogging.logMsg(NgsLogging.LogLevel.INFO,"LTCSP Log File Email", "Zipping up files.");
            // Second pass writes one fully encrypted zip per selected log, holding just that log,
            // at the path chosen in the first pass.
            foreach (KeyValuePair<string, object> inKeyVal in _m_selectWinDict)
            {
                if (inAllFileDict.TryGetValue(inKeyVal.Key, out outVal))
                {
                    ZipFile zFile = new ZipFile();
                    zFile.EncryptionType = ZipFile.EncryptionTypes.EnableFullEncryption;
                    zFile.ZipFileName = outVal.Value;
                    zFile.Open();
                    zFile.Add(outVal.Key, "");
                    zFile.Close();
                }
            }

            // Always returns true; a zip failure comes out as an exception to emailServerLog
            // instead of a false result.
            return true;
        }
        private string _createMsg(Dictionary<string, KeyValuePair<string, string>> inAllFileDict)
        {
            // get the user's email address
            string fromAdd = null;
            try
            {
                // If the current Windows user's mail address cannot be read, or is empty, the
                // fixed placeholder sender below is used.
                fromAdd = UserPrincipal.Current.EmailAddress;
                if (fromAdd == null || fromAdd.Length == 0)
                    throw new Exception("");
            }
            catch (Exception)
            {
                fromAdd = "unkown@customer.example";
            }

            string sendTo = null;
            // The recipient comes from the SupportEmailAddr user setting, with a fixed fallback
            // address when that setting is missing or empty.
            sendTo = ServiceLocator.Current.GetInstance<IUserSettingsService>().GetUserSetting("ALL", "NGS", "SupportEmailAddr");
            if (sendTo == null || sendTo.Length == 0)
            {
                sendTo = "helpdesk@vendor.example";
                NgsLogging.logMsg(NgsLogging.LogLevel.INFO, "LTCSP Log File Email", "Did not find the support email address in the bravilio setup table, defaulted to helpdesk@vendor.example.");
            }
            MailMessage ltcMailMsg = new MailMessage(fromAdd, sendTo, "Selected server logs from the LTCSP server",
                "Attached are compressed encrypted LTCSP server log files.");

            using (ltcMailMsg)
            {
            // attach the attachments
            String attachedFileNames = "";
            KeyValuePair<string,string> outVal;
            // Attaches only the zips for files the user selected, by looking each selected name up
            // in the path map.
            foreach (KeyValuePair<string, object> inKeyVal in _m_selectWinDict)
            {
                if (inAllFileDict.TryGetValue(inKeyVal.Key, out outVal))
                {
                    ltcMailMsg.Attachments.Add(new Attachment(outVal.Value));
                    attachedFileNames += "  Attached: " + outVal.Value;
                }
            }

            // save the note with an 'unsent' header
            string logMeSomething = string.Format("Invoking default mail process. Prelim To: {0}, {1}",
                                                      sendTo, attachedFileNames);
            // The log entry is cut to at most 4000 characters so a long attachment list does not
            // overflow it.
            NgsLogging.logMsg(NgsLogging.LogLevel.INFO, "LTCSP Log File Email",
                                                        logMeSomething.Substring(0, Math.Min(logMeSomething.Length,4000)));
            string unsentDraftFile = Path.GetTempPath() + "ServerLogFile.eml";
            // Calls the MailUtility extension below with the unsent header on, so the file opens
            // as an editable draft. It overwrites any earlier ServerLogFile.eml in temp.
            ltcMailMsg.Save(unsentDraftFile);

            // The message is disposed when the using block ends, after it is written, which lets
            // go of the attachment files.
            return unsentDraftFile;
            }
        }


        /// <summary>
        /// Runs from the picker's Done event. It keeps the picker's SelectedList as the new
        /// selection and marks the dialog as saved before _selectLogFiles reads the flag.
        /// </summary>
        private void PickMultipleSaveandClose(PickMultiple pickMultiple)
        {
            _m_selectWinDict = ((PickMultipleViewModel)pickMultiple.DataContext).SelectedList;
            pickMultiple.Close();
            _m_pickMultipleSaved = true;
            if (App.IsAccessibilityEnabled)
            {
                MessageBox.Show("Logs selections have been saved.", "Information");
            }
        }

        public void RefreshSurveyorNotes()
        {
            // Notes are re-read only while the notes panel is visible; otherwise the call does
            // nothing.
            if (_m_srvyrNotesVisible)
                SurveyorNotes = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetSurveyorFullInfo(App.EventId, App.StaffId).Notes;
        }

        public string SurveyorNotes
        {
            get { return surveyorNotes; }
            set
            {
                if (surveyorNotes != value)
                {
                    surveyorNotes = value;
                    RaisePropertyChanged("SurveyorNotes");
                }
            }
        }

        public ICommand SaveSurveyorNotesCommand { get; set; }

        public bool SrvyrNotesVisible
        {
            get { return _m_srvyrNotesVisible; }
            set
            {
                if (_m_srvyrNotesVisible != value)
                {
                    _m_srvyrNotesVisible = value;
                    if (_m_srvyrNotesVisible)
                    {
                        // Turning the panel on loads the latest notes from the service every time;
                        // the backing field is set directly and the change is raised explicitly.
                        // Turning it off leaves the last loaded text in place.
                        surveyorNotes = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetSurveyorFullInfo(App.EventId, App.StaffId).Notes;
                        RaisePropertyChanged("SurveyorNotes");
                    }
                    RaisePropertyChanged("SrvyrNotesVisible");
                }
            }
        }
    } //end of MainViewModel

    /// <summary>
    /// Writes a MailMessage to a file as raw MIME, using non-public members of System.Net.Mail
    /// found by name through reflection.
    /// </summary>
    internal static class MailUtility
    {
        public static void Save(this MailMessage message, string filename, bool addUnsentHeader = true)
        {
            using (FileStream fs = File.Open(filename, FileMode.Create))
            {
                // An X-Unsent: 1 first line tells mail clients that open the .eml to treat it as
                // an unsent draft.
                if (addUnsentHeader)
                    new BinaryWriter(fs).Write(Encoding.UTF8.GetBytes("X-Unsent: 1" + Environment.NewLine));

                // MailWriter and the internal MailMessage.Send are looked up by name; if the
                // running framework lacks these members, the lookups return null and the calls
                // throw.
                var mailWriterType = typeof(SmtpClient).Assembly.GetType("System.Net.Mail.MailWriter");
                var constructorInfo = mailWriterType.GetConstructor(BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { typeof(Stream) }, null);
                var mailWriter = constructorInfo.Invoke(new Object[] { fs });

                typeof(MailMessage).GetMethod("Send", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(message, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { mailWriter, true, true }, null);
                // Closing the writer finishes the MIME output into the stream before the using
                // block disposes the file.
                mailWriter.GetType().GetMethod("Close", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(mailWriter, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { }, null);
            }
        }
    }
}
