/*
 * Supports sharing survey data between team members, either over the network or through ZIP files
 * on a removable drive, and also manages each member's server settings and who the team leader is.
 * The team list comes from IDataTransferTeamService and is reloaded on every read of NgsSrvyTeam.
 * The database locator's broadcast replies and the team's own server names fill a static server
 * dictionary that the server drop-downs bind to. Every move of data goes through NgsTransfer,
 * which builds a source and a destination TransferDatasource and runs TransferNGSDiscrete between
 * them. After the leader imports or syncs, a completion-status recalculation is requested from the
 * home service client, which Dispose closes.
 */
namespace Bravilio.NH.ViewModel {
    using System;
    using System.Data;
    using System.Net;
    using System.Windows;
    using System.IO;
    using System.Linq;
    using System.Windows.Input;
    using System.Windows.Controls;
    using Zallenix.Core;
    using Zallenix.Core.RemoteDatabaseLocator;
    using Zallenix.Db;
    using Zallenix.Transfer;
    using GalaSoft.MvvmLight.Command;
    using GalaSoft.MvvmLight.Messaging;
    using Bravilio.NH.Model;
    using Bravilio.NH.Service;
    using Microsoft.Practices.ServiceLocation;
    using System.Collections;
    using System.Collections.Generic;
    using Microsoft.Win32;
    using Bravilio.NH.HomeServiceReference;

    using SF = System.Windows.Forms;
    using DR = System.Data.Sql;

    /// <summary>
    /// View model for the data-sharing screen. It holds the locator and the service client for its
    /// whole lifetime, so Cleanup and Dispose must run to release them.
    /// </summary>
    public class DataTransferViewModel : ViewModelBase, IDisposable {
        #region Fields
        private readonly IFrameNavigationService navigationService;
        /// <summary>
        /// Static, so every instance shares one server dictionary. The key is a database name and
        /// the value is that name plus "-" and a surveyor or login name. LoadServers replaces it
        /// with a new dictionary seeded with a " " entry.
        /// </summary>
        private static Dictionary<string, string> serverList = new Dictionary<string, string>();
        /// <summary>
        /// Cache filled only by the NgsSrvyTeam getter. LeaderID, LeaderServerName and UpdateLeader
        /// read it, so it is null until that getter has run once.
        /// </summary>
        private List<DataTransferTeamModel> _ngsSrvyTeam;
        private RemoteDatabaseLocator LocateDBs;
        /// <summary>
        /// True only while SyncNow loops over members; IsEnabled exposes its inverse so the view
        /// can disable input during a sync.
        /// </summary>
        private bool _synching;
        private HomeServiceReference.HomePortClient _m_homePortClient = new HomeServiceReference.HomePortClient();
        private string _networkSyncInstructions = "";
        private string _usbSyncInstructions = "";
        private string _showAdvancedButtonText = "Show Advanced";
        private bool _showAdvanced = false;
        #endregion Fields

        #region Construction
        /// <summary>
        /// Closes the home service client and drops the reference. After this, Import and SyncNow
        /// can no longer request completion recalculation.
        /// </summary>
        protected virtual void Dispose(bool inDisposing) {
            if (inDisposing) {
                _m_homePortClient.Close();
                _m_homePortClient = null;
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Wires every command to its handler. Outside the designer it makes sure a local database
        /// exists, then starts the remote locator and broadcasts for servers.
        /// </summary>
        public DataTransferViewModel(IFrameNavigationService navigationService) {
            this.navigationService = navigationService;
            LoadServersCommand = new ViewCommand(o => {
                LoadServers();
            });
            SetServerCommand = new ViewCommand(o => {
                SetServer(o);
            });
            SetIPCommand = new ViewCommand(o => {
                SetIP(o);
            });
            SetSysIdCommand = new ViewCommand(o => {
                SetSysId(o);
            });
            UpdateLeaderCommand = new ViewCommand(o => {
                UpdateLeader(o);
            });
            ExportCommand = new ViewCommand(o => {
                Export(o);
            });
            ImportCommand = new ViewCommand(o => {
                Import(o);
            });
            SyncNowCommand = new ViewCommand(o => {
                SyncNow(o);
            });
            UseMachineCommand = new ViewCommand(o => {
                UseMachine(o);
            });
            // Toggles the advanced panel and keeps the button caption in step with the new state.
            ShowAdvancedCommand = new ViewCommand(o => {
                ShowAdvanced = !_showAdvanced;
                if (ShowAdvanced) {
                    ShowAdvancedButtonText = "Hide Advanced";
                } else {
                    ShowAdvancedButtonText = "Show Advanced";
                }
            });

            if (!IsInDesignModeStatic) {
                // Only when no database has been registered yet does it set the data path, the app
                // id and the default connection settings, and build the local Database from
                // App.SybaseServiceName. That Database is the one NgsTransfer treats as "mydb".
                if (AppData.Instance.Databases.Count == 0) {
                    AppData.Instance.DataPath = System.Windows.Forms.Application.StartupPath;
                    AppData.Instance.AppSettings["AppId"] = "BRAVILIO4WIN";

                    SybaseConnectionInfo.DefaultUserId = Zallenix.Encryption.SimpleEncryption.Decrypt("Eb!");
                    SybaseConnectionInfo.DefaultPassword = Zallenix.Encryption.SimpleEncryption.Decrypt("Eq$&Eb!<x");
                    SybaseConnectionInfo.DefaultCertFileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + @"\BRAVILIO\cert.cer";

                    SybaseConnectionInfo myConnInfo = new SybaseConnectionInfo();
                    myConnInfo.ServerName = App.SybaseServiceName;
                    AppData.Instance.Database = new Database(myConnInfo);
                }

                try {
                    LocateDBs = new RemoteDatabaseLocator();
                    // Replies to the broadcast arrive through this handler, which adds them to
                    // serverList. The handler must be attached before LoadServers broadcasts.
                    LocateDBs.OnMessageReceived += new RemoteDatabaseLocator.MessageReceived(LocateDBs_OnMessageReceived);
                    LoadServers();
                }
                catch (Exception ex) {
                    MessageBox.Show("Error creating location service: " + ex.Message);
                }
            }
            try {
                // Any "CleanUp" notification from the messenger closes the locator through
                // Cleanup.
                Messenger.Default.Register<NotificationMessage>(
                    this,
                    (message) => {
                        if (message.Notification == "CleanUp") {
                            Cleanup();
                        }
                    });
            }
            catch (Exception ex) {
                MessageBox.Show("Error Registering Cleanup Message for Location Service: " + ex.Message);
            }
        }
        #endregion Construction

        #region Events
        /// <summary>
        /// Leaving the page keeps the database locator open for the next visit; the "CleanUp"
        /// message closes it.
        /// </summary>
        public override void OnNavigateAway(ViewModelParameters parameters) {
        }

        /// <summary>
        /// Closes the remote locator and nulls it, so a later LoadServers call fails inside its try
        /// block and shows a message box.
        /// </summary>
        public override void Cleanup() {
            if (LocateDBs != null) {
                this.LocateDBs.Close();
                LocateDBs = null;
            }
        }
        #endregion Events

        #region Commands
        /// <summary>
        /// Resets the shared dictionary to a single " " entry, which acts as the "no server" choice
        /// in the drop-downs, and then broadcasts "DBLocate". Servers are added later as replies
        /// come in.
        /// </summary>
        private void LoadServers() {
            try {
                serverList = new Dictionary<string, string>();
                serverList.Add(" ", " ");
                LocateDBs.BroadcastMessage("DBLocate");
            }
            catch (Exception ex) {
                MessageBox.Show("Error locating databases: " + ex.Message);
            }
        }

        public ICommand LoadServersCommand { get; set; }
        public ICommand SetServerCommand { get; set; }
        public ICommand SetIPCommand { get; set; }
        public ICommand SetSysIdCommand { get; set; }
        public ICommand UpdateLeaderCommand { get; set; }
        public ICommand ExportCommand { get; set; }
        public ICommand ImportCommand { get; set; }
        public ICommand SyncNowCommand { get; set; }
        public ICommand UseMachineCommand { get; set; }
        public ICommand ShowAdvancedCommand { get; set; }

        #endregion Commands

        #region Properties

        public Dictionary<string, string> ServerList { get { return serverList; } }
        /// <summary>
        /// Returns the StaffId of the first member whose LeaderSwitch is 1, or null when there is
        /// none. It reads the cached list, so NgsSrvyTeam must have been read first.
        /// </summary>
        public string LeaderID { get { DataTransferTeamModel dtt = this._ngsSrvyTeam.Find(member => member.LeaderSwitch == 1 ? true : false); return dtt == null ? null : dtt.StaffId; } }

        /// <summary>
        /// Same lookup as LeaderID, but it dereferences the result directly.
        /// </summary>
        public string LeaderServerName { get { return this._ngsSrvyTeam.Find(member => member.LeaderSwitch == 1 ? true : false).AseServerName; } }

        /// <summary>
        /// Text depends on whether this machine's staff member is the current leader. It is
        /// re-evaluated when UpdateLeader raises its change.
        /// </summary>
        public string NetworkSyncInstructions {
            get {
                if (LeaderID == App.StaffId) {
                    _networkSyncInstructions = "1. Select Team Members to share data with" +
                                               "\r\n2. Ensure selected Team Members have a server defined" +
                                               "\r\n3. If the server list does not show the server for the team member, their IP address can be entered instead" +
                                               "\r\n4. Select Share Data Now";
                } else {
                    _networkSyncInstructions = "The Team Leader must initiate data sharing over a network (wireless or wired).";
                }
                return _networkSyncInstructions;
            }
        }
        public string UsbSyncInstructions {
            get {
                if (LeaderID == App.StaffId) {
                    _usbSyncInstructions = "1. Select Team Members to share data with" +
                                           "\r\n2. Insert correct flash drive" +
                                           "\r\n3. Select Send / Receive Data";
                }
                else {
                    _usbSyncInstructions = "For sharing data with the Team Leader using a USB:\r\n" +
                                           "   Insert your flash drive before selecting Send Data\r\n" +
                                           "   OR\r\n" +
                                           "   Insert the Team Leader's flash drive before selecting Receive Data.\r\n" +
                                           "Important: Once you send data to the TC, wait until you receive data\r\n" +
                                           "                  back from the TC before continuing to work on the survey.";
                }
                return _usbSyncInstructions;
            }
        }
        /// <summary>
        /// Every read reloads the team for App.EventId from the service, so a property-changed
        /// notification for this name causes a full reload. For this machine's own row it saves
        /// App.SybaseServiceName as the server name if none is stored, and fills the IP from GetIP
        /// without saving it. Each member's server name is also added to serverList if it is
        /// missing.
        /// </summary>
        public List<DataTransferTeamModel> NgsSrvyTeam {
            get {
                if (this._ngsSrvyTeam != null) {
                    this._ngsSrvyTeam.Clear();
                }
                this._ngsSrvyTeam = ServiceLocator.Current.GetInstance<IDataTransferTeamService>().GetDataTransferTeam(App.EventId);
                foreach (DataTransferTeamModel dtt in this._ngsSrvyTeam) {
                    if (dtt.AseServerName == null && dtt.StaffId == App.StaffId) {
                        dtt.AseServerName = App.SybaseServiceName;
                        ServiceLocator.Current.GetInstance<IDataTransferTeamService>().SaveDataTransferTeam(dtt);
                    }
                    if (dtt.AseServerIP == null && dtt.StaffId == App.StaffId) {
                        dtt.AseServerIP = GetIP();
                    }
                    // Example: a member with server "SRV1" and surveyor "Ann" adds the key "SRV1"
                    // with the value "SRV1-Ann". A key that is already present keeps its first
                    // value.
                    if (dtt.AseServerName != null && !serverList.ContainsKey(dtt.AseServerName)) {
                        serverList.Add(dtt.AseServerName, dtt.AseServerName + "-" + dtt.SurveyorName);
                    }
                }
                return this._ngsSrvyTeam;
            }
        }
        #endregion Properties

        #region MessageRececiver
        /// <summary>
        /// Only InfoMessage replies are handled, matched by their full type name. Other message
        /// types and null are ignored.
        /// </summary>
        private void LocateDBs_OnMessageReceived(SvcMessage sMessage) {
            if (sMessage != null) {
                if (sMessage.GetType().ToString() == "Zallenix.Core.RemoteDatabaseLocator.InfoMessage") {
                    UpdateMessages((InfoMessage)sMessage);
                }
            }
        }

        /// <summary>
        /// Adds a newly found database with the value "name-login", and raises NgsSrvyTeam so the
        /// bound list reloads and its drop-downs refresh. A name that is already known is ignored
        /// and raises nothing.
        /// </summary>
        private void UpdateMessages(InfoMessage sMessage) {
            if (!serverList.ContainsKey(sMessage.DatabaseName)) {
                serverList.Add(sMessage.DatabaseName, sMessage.DatabaseName + "-" + sMessage.LoginName);
                RaisePropertyChanged("NgsSrvyTeam");
            }
        }
        #endregion MessageRececiver


        #region CommandCalls
        /// <summary>
        /// Prefers the adapter keyed "Local Area Connection". Otherwise it takes whichever key the
        /// hashtable enumerates first. It returns "" when no address is found or the address is
        /// 0.0.0.0.
        /// </summary>
        private string GetIP() {
            string IP = "";
            Hashtable htIps = BRAVILIOWirelessNetworkManager2.GetAllIPs();
            if (htIps.ContainsKey("Local Area Connection")) {
                IP = htIps["Local Area Connection"].ToString();
            } else {
                foreach (string key in htIps.Keys) {
                    IP = htIps[key].ToString();
                    break;
                }
            }
            if ((IP == "") || (IP.Equals(null)) || (IP == "0.0.0.0")) {
                return "";
            } else {
                return IP;
            }
        }

        /// <summary>
        /// o is an object array whose first item is the row's ComboBox; its DataContext is the team
        /// member, and its selected item is a pair from ServerList. Choosing a real server clears
        /// the IP, so the name is used from then on. Choosing the " " entry keeps any IP that is
        /// already set.
        /// </summary>
        private void SetServer(object o) {
            object[] objs = (object[])o;
            DataTransferTeamModel datamodel = (DataTransferTeamModel)((ComboBox)objs[0]).DataContext;
            datamodel.AseServerName = ((KeyValuePair<string, string>)((ComboBox)objs[0]).SelectedItem).Key;
            if (datamodel.AseServerName != null && datamodel.AseServerName != " ") {
                datamodel.AseServerIP = null;
            }
            ServiceLocator.Current.GetInstance<IDataTransferTeamService>().SaveDataTransferTeam(datamodel);
        }
        /// <summary>
        /// An IP that fails IPAddress.TryParse is cleared and the user is warned. A valid,
        /// non-blank IP clears the server name, so after this method runs the two settings do not
        /// coexist. The row is saved either way.
        /// </summary>
        private void SetIP(object o) {
            DataTransferTeamModel datamodel = (DataTransferTeamModel)o;
            if (datamodel.AseServerIP != null && datamodel.AseServerIP != " " && datamodel.AseServerIP != "") {
                if (!IsValidIPAddress(datamodel.AseServerIP)) {
                    datamodel.AseServerIP = null;
                    MessageBox.Show("Entered IP Address is in an invalid format.");
                }
            }
            if (datamodel.AseServerIP != null && datamodel.AseServerIP != " " && datamodel.AseServerIP != "") {
                datamodel.AseServerName = null;
            }
            ServiceLocator.Current.GetInstance<IDataTransferTeamService>().SaveDataTransferTeam(datamodel);
        }
        private void SetSysId(object o) {
            DataTransferTeamModel datamodel = (DataTransferTeamModel)o;
            ServiceLocator.Current.GetInstance<IDataTransferTeamService>().SaveDataTransferTeam(datamodel);
        }
        /// <summary>
        /// Does nothing when o is null or the member is already the leader. Otherwise it clears and
        /// saves the old leader, marks and saves the new one, and sets App.IsLeader by comparing
        /// the new leader with this machine's staff member. It then raises the properties that
        /// depend on leadership; raising NgsSrvyTeam also reloads the team.
        /// </summary>
        private void UpdateLeader(object o) {
            if (o != null && ((DataTransferTeamModel)o).LeaderSwitch != 1) {
                DataTransferTeamModel dt = this._ngsSrvyTeam.Find(member => member.LeaderSwitch == 1 ? true : false);
                if (dt != null) {
                    dt.LeaderSwitch = 0;
                    ServiceLocator.Current.GetInstance<IDataTransferTeamService>().SaveDataTransferTeam(dt);
                }
                ((DataTransferTeamModel)o).LeaderSwitch = 1;
                ServiceLocator.Current.GetInstance<IDataTransferTeamService>().SaveDataTransferTeam((DataTransferTeamModel)o);
                if (App.StaffId == ((DataTransferTeamModel)o).StaffId) {
                    App.IsLeader = true;
                }
                else {
                    App.IsLeader = false;
                }
                RaisePropertyChanged("ButtonVisibility");
                RaisePropertyChanged("NgsSrvyTeam");
                RaisePropertyChanged("NetworkSyncInstructions");
                RaisePropertyChanged("UsbSyncInstructions");
            }
        }
        /// <summary>
        /// Scans every drive and keeps the last removable one it finds, as its root name. It
        /// returns "" when there is none.
        /// </summary>
        private string GetDefaultUSB() {
            string defaultUSB = "";
            foreach (DriveInfo di in DriveInfo.GetDrives()) {
                if (di.DriveType == DriveType.Removable) {
                    defaultUSB = di.Name;
                }
            }
            return defaultUSB;
        }
        /// <summary>
        /// Shows a file dialog that starts on a removable drive, or on the desktop if there is
        /// none. The suggested name is EventId-StaffId.ZIP; for example, event "E1" and staff "S7"
        /// give "E1-S7.ZIP". On cancel or on an exception it returns "" and sets sError, which
        /// callers use to skip the transfer.
        /// </summary>
        private string GetUSBPath(ref string sError, string sStaffId, string sStaffName, string sBtnPressed, bool bCheckExists) {
            string retPath = "";
            try {
                SF.OpenFileDialog dlg = new SF.OpenFileDialog();
                dlg.Title = "Select the Drive/Folder you want to transfer";
                dlg.Title += (sBtnPressed == "IMPORT" ? " from" : " to");
                if (sStaffName != "") {
                    dlg.Title += " for " + sStaffName;
                }
                dlg.Title += ".";
                string defaultUSB = GetDefaultUSB();
                if (defaultUSB == "") {
                    defaultUSB = System.Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                }
                dlg.InitialDirectory = defaultUSB;
                dlg.FileName = App.EventId + "-" + sStaffId + ".ZIP";
                dlg.Multiselect = false;
                // Imports pass true so that only an existing file can be picked; exports pass
                // false so a new file can be named.
                dlg.CheckFileExists = bCheckExists;
                if (dlg.ShowDialog() == SF.DialogResult.OK) {
                    retPath = dlg.FileName;
                    // An existing export file is deleted so that the transfer writes a fresh file.
                    if (sBtnPressed == "EXPORT") {
                        if (File.Exists(retPath)) {
                            File.Delete(retPath);
                        }
                    }
                } else {
                    sError = "Data Sharing Canceled.";
                }
            }
            catch {
                sError = "Unable to obtain the path.";
            }
            return retPath;
        }
        /// <summary>
        /// Writes this machine's own data from the local database into the chosen file, tagged with
        /// its own StaffId and with toLeader set to false. Any error replaces the success message.
        /// </summary>
        private void Export(object o) {
            string sError = "";
            string sResults = "";
            string sExportLoc = GetUSBPath(ref sError, App.StaffId, "", "EXPORT", false);
            if (sError == "") {
                sError = this.NgsTransfer("", "mydb", sExportLoc, "file", App.StaffId, false);
            }
            if (sError != "") {
                sResults += sError;
            }
            if (sResults == "") {
                sResults = "Data Successfully Exported to Drive: " + sExportLoc + ".";
            }
            if (sResults.Trim().Length > 0) {
                MessageBox.Show(sResults);
            }
        }
        /// <summary>
        /// Has three cases. With no leader it only reports that one is needed. A non-leader loads
        /// the leader's file into the local database with toLeader false. The leader loads each
        /// selected member's file with toLeader true and collects one result line per member.
        /// </summary>
        private void Import(object o) {
            string sError = "";
            string sResults = "";
            string sImportLoc = "";

            if (LeaderID == null || LeaderID.Length == 0) {
                sResults = "A Team Lead must be specified.";
            }
            else if (LeaderID != App.StaffId) {
                sImportLoc = GetUSBPath(ref sError, LeaderID, "", "IMPORT", true);
                if (sError == "") {
                    sError = this.NgsTransfer(sImportLoc, "file", "", "mydb", LeaderID, false);
                }
                if (sError != "") {
                    sResults += sError;
                }
                if (sResults == "") {
                    sResults = "Data Successfully Imported from Leader on Drive: " + sImportLoc + ".";
                }
                
                // The completion-status request is only started asynchronously and is not awaited.
                // It is sent even when the file import failed.
                CalculateCompletionStatusesRequest calcReq = new CalculateCompletionStatusesRequest();
                calcReq.eventId = App.EventId;
                this._m_homePortClient.CalculateCompletionStatusesAsync(calcReq);
            }
            else {
                //create a list of the staff selected
                IEnumerable<DataTransferTeamModel> stTM = ((IList)o).Cast<DataTransferTeamModel>().Where(dm => { return dm.StaffId != App.StaffId; });

                if (stTM.Count() == 0) {
                    sResults = "Please select team members before continuing.";
                }
                else {
                    //loop through list and import data for each staff selected
                    foreach (DataTransferTeamModel stdMod in stTM)  {
                        if (stdMod.StaffId == App.StaffId) continue;

                        sError = "";
                        // One dialog is shown per member. Cancelling one dialog records an error
                        // line for that member, and the loop moves on to the next.
                        sImportLoc = GetUSBPath(ref sError, stdMod.StaffId, stdMod.SurveyorName, "IMPORT", true);
                        if (sError == "") {
                            sError = this.NgsTransfer(sImportLoc, "file", "", "mydb", stdMod.StaffId, true);
                        }
                        if (sError != "") {
                            sResults += sError + "\r\n";
                        }
                        else {
                            sResults += "Data Successfully Imported from Member: " + stdMod.SurveyorName + " on Drive: " + sImportLoc + ".\r\n";
                        }
                    }
                    CalculateCompletionStatusesRequest calcReq = new CalculateCompletionStatusesRequest();
                    calcReq.eventId = App.EventId;
                    this._m_homePortClient.CalculateCompletionStatusesAsync(calcReq);
                }
            }
            if (sResults.Trim().Length > 0) {
                MessageBox.Show(sResults);
            }
        }
        #endregion CommandCalls

        #region Event Visibility

        /// <summary>
        /// Returns WPF Visibility names as strings, so only the leader sees the controls bound to
        /// this property. It follows App.IsLeader, which UpdateLeader sets.
        /// </summary>
        public string ButtonVisibility {
            get {
                if (App.IsLeader) {
                    return "Visible";
                }
                else {
                    return "Collapsed";
                }
            }
        }

        #endregion Event Visibility

        public Boolean IsEnabled {
            get {
                return !this._synching;
            }
        }
        public Boolean ShowAdvanced {
            get {
                return this._showAdvanced;
            }
            set {
                this._showAdvanced = value;
                RaisePropertyChanged("ShowAdvanced");
            }
        }
        public String ShowAdvancedButtonText {
            get {
                return this._showAdvancedButtonText;
            }
            set {
                this._showAdvancedButtonText = value;
                RaisePropertyChanged("ShowAdvancedButtonText");
            }
        }

        /// <summary>
        /// Any string that IPAddress.TryParse accepts passes, including IPv6 forms.
        /// </summary>
        public bool IsValidIPAddress(string addr) {
            IPAddress ip;
            return IPAddress.TryParse(addr, out ip);
        }

        /// <summary>
        /// Network sync runs in two steps and only the leader may start it. Step 1 pulls each
        /// selected member's server into the local database with toLeader true. A completion
        /// recalculation is then requested. Step 2 pushes the merged local database back, with
        /// toLeader false, only to members whose pull succeeded. All messages are collected and
        /// shown in one box at the end.
        /// </summary>
        private void SyncNow(object o) {
            string sError = "";
            string sResults = "";
            if (LeaderID == null || LeaderID.Length == 0) {
                sResults = "A Team Lead must be specified.";
            }
            else if (LeaderID == App.StaffId) {
                IEnumerable<DataTransferTeamModel> stTM = ((IList)o).Cast<DataTransferTeamModel>().Where(dm => { return dm.StaffId != App.StaffId; });

                if (stTM.Count() == 0) {
                    sResults = "Please select team members before continuing.";
                }
                else {
                    var copyToList = "";
                    _synching = true;
                    RaisePropertyChanged("IsEnabled");

                    foreach (DataTransferTeamModel stdMod in stTM)  {
                        if (stdMod.StaffId == App.StaffId) continue;
                        sError = "";
                        // A member with neither a server name nor an IP is skipped in step 1, and
                        // the skip is reported.
                        if ((stdMod.AseServerName == null || stdMod.AseServerName.Length == 0) && (stdMod.AseServerIP == null || stdMod.AseServerIP.Length == 0)) {
                            sResults += ("Server Name or IP must be set for " + stdMod.SurveyorName + " before transfer." + "\r\n");
                            continue;
                        }

                        // A non-empty IP takes priority over the server name. SetServer and SetIP
                        // normally leave only one of the two set.
                        if (stdMod.AseServerIP != null && stdMod.AseServerIP.Length > 0) {
                            sError = this.NgsTransfer(stdMod.AseServerIP, "serverip", "", "mydb", stdMod.StaffId, true);
                        }
                        else {
                            sError = this.NgsTransfer(stdMod.AseServerName, "servername", "", "mydb", stdMod.StaffId, true);
                        }

                        if (sError != "") {
                            sResults += (sError + "\r\n");
                        }
                        else {
                            // Records each member whose pull succeeded. Step 2 checks this string
                            // with IndexOf to decide which members receive the merged data.
                            if (copyToList != "") {
                                copyToList += stdMod.StaffId + "|";
                            }
                            else {
                                copyToList = "|" + stdMod.StaffId + "|";
                            }
                            sResults += ("Data Sharing Step 1: Data Successfully Copied from Member: " + stdMod.SurveyorName + ".\r\n");
                        }
                    }
                    CalculateCompletionStatusesRequest calcReq = new CalculateCompletionStatusesRequest();
                    calcReq.eventId = App.EventId;
                    this._m_homePortClient.CalculateCompletionStatusesAsync(calcReq);
                    //copy results back out to team members
                    if (copyToList != "") {
                        foreach (DataTransferTeamModel stdMod in stTM)  {
                            if (stdMod.StaffId == App.StaffId || copyToList.IndexOf("|" + stdMod.StaffId + "|") < 0) { 
                                continue;
                            }

                            sError = "";
                            // Here length 1 or less counts as unset, so a lone " " from the blank
                            // server entry is skipped as well.
                            if ((stdMod.AseServerName == null || stdMod.AseServerName.Length <= 1) && (stdMod.AseServerIP == null || stdMod.AseServerIP.Length <= 1)) {
                                sResults += ("Server Name or IP must be set for " + stdMod.SurveyorName + " before transfer." + "\r\n");
                                continue;
                            }

                            if (stdMod.AseServerIP != null && stdMod.AseServerIP.Length > 0) {
                                sError = this.NgsTransfer("", "mydb", stdMod.AseServerIP, "serverip", stdMod.StaffId, false);
                            }
                            else {
                                sError = this.NgsTransfer("", "mydb", stdMod.AseServerName, "servername", stdMod.StaffId, false);
                            }

                            if (sError != "") {
                                sResults += (sError + "\r\n");
                            }
                            else {
                                sResults += ("Data Sharing Step 2: Data Successfully Copied to Member: " + stdMod.SurveyorName + ".\r\n");
                            }
                        }
                    }
                }
            }
            else {
                sResults = "The Team Lead must initiate all data sharing using a network connection.";
            }
            // The busy flag is reset on every path, and the team reloads so that edits made during
            // the run are refreshed.
            _synching = false;
            RaisePropertyChanged("IsEnabled");
            RaisePropertyChanged("NgsSrvyTeam");

            if (sResults.Trim().Length > 0) {
                MessageBox.Show(sResults);
            }
        }
        /// <summary>
        /// Toggles the flag between null and "1" and saves the row.
        /// </summary>
        private void UseMachine(object o) {
            DataTransferTeamModel datamodel = (DataTransferTeamModel)o;
            if (datamodel.UseMachineSwitch == null) {
                datamodel.UseMachineSwitch = "1";
            }
            else {
                datamodel.UseMachineSwitch = null;
            }
            ServiceLocator.Current.GetInstance<IDataTransferTeamService>().SaveDataTransferTeam(datamodel);
        }
        /// <summary>
        /// Returns "" on success or a message on failure. sourcetype and destinationtype can each
        /// be "mydb" (the local Database), "file" (a ZIP path), "servername" (resolved to an IP
        /// through RemoteDatabaseIndex) or "serverip". sStaffList names the staff member whose data
        /// moves, and toLeader is passed through to TransferAll.
        /// </summary>
        private string NgsTransfer(string source, string sourcetype, string destination, string destinationtype, string sStaffList, bool toLeader) {
            string errorMsg = "";

            TransferDatasource src = null;
            TransferDatasource dest = null;

            // Refuses to run when the remote side names the local server. For example, with a
            // local server "SRV1", pushing from "mydb" to the server name "SRV1" returns this
            // message before any datasource is created.
            if ((sourcetype == "mydb" && AppData.Instance.Database.ConnectionInfo.ServerName.Equals(destination)) || (destinationtype == "mydb" && AppData.Instance.Database.ConnectionInfo.ServerName.Equals(source))) {
                errorMsg = "Source database and Destination database are set to the same value";
                return errorMsg;
            }
            try {
                if (sourcetype == "mydb") {
                    src = TransferDatasource.InstantiateFromDatabase(AppData.Instance.Database);
                }
                else if (sourcetype == "file") {
                    src = new TransferFileDatasource(source, false);
                }
                else if (sourcetype == "servername") {
                    try {
                        SybaseConnectionInfo myConnInfo = new SybaseConnectionInfo();
                        myConnInfo.ServerName = source;
                        myConnInfo.ServerIP = RemoteDatabaseIndex.GetIPByDatabaseName(source);
                        if (myConnInfo.ServerIP.Length == 0) {
                            errorMsg = "Cannot connect to source:  " + source;
                        }
                        // Reading Connection inside this try block means that any exception it
                        // raises is reported with the source's name here, rather than in the outer
                        // catch.
                        src = TransferDatasource.InstantiateFromDatabase(new Database(myConnInfo));
                        System.Data.IDbConnection conn = src.Connection;
                    }
                    catch (Exception ex) {
                        errorMsg = "Cannot connect to source: " + ex.Message.ToString();
                    }
                }
                else if (sourcetype == "serverip") {
                    try {
                        SybaseConnectionInfo myConnInfo = new SybaseConnectionInfo();
                        myConnInfo.ServerIP = source;
                        src = TransferDatasource.InstantiateFromDatabase(new Database(myConnInfo));
                        System.Data.IDbConnection conn = src.Connection;
                    }
                    catch (Exception ex) {
                        errorMsg = "Cannot connect to source: " + ex.Message.ToString();
                    }
                }

                // The destination is prepared the same way as the source. For a file destination,
                // the new file is also stamped with this machine's StaffId and a "1" or "0" leader
                // flag. A failed stamp only shows a warning; the transfer still runs.
                if (destinationtype == "mydb") {
                    dest = TransferDatasource.InstantiateFromDatabase(AppData.Instance.Database);
                }
                else if (destinationtype == "file") {
                    dest = new TransferFileDatasource(destination, true);
                    if (!TransferNGSDiscrete.StampTransferFile(dest, App.StaffId, App.IsLeader ? "1": "0")) {
                        MessageBox.Show("Unable to write staff data to sync file.");
                    }
                }
                else if (destinationtype == "servername") {
                    try {
                        SybaseConnectionInfo myConnInfo = new SybaseConnectionInfo();
                        myConnInfo.ServerName = destination;
                        myConnInfo.ServerIP = RemoteDatabaseIndex.GetIPByDatabaseName(destination);
                        if (myConnInfo.ServerIP.Length == 0) {
                            errorMsg = "Cannot connect to destination:  " + destination;
                        }
                        dest = TransferDatasource.InstantiateFromDatabase(new Database(myConnInfo));
                        System.Data.IDbConnection conn = dest.Connection;
                    }
                    catch (Exception ex) {
                        errorMsg = "Cannot connect to destination: " + ex.Message.ToString();
                    }
                }
                else if (destinationtype == "serverip") {
                    try {
                        SybaseConnectionInfo myConnInfo = new SybaseConnectionInfo();
                        myConnInfo.ServerIP = destination;
                        dest = TransferDatasource.InstantiateFromDatabase(new Database(myConnInfo));
                        System.Data.IDbConnection conn = dest.Connection;
                    }
                    catch (Exception ex) {
                        errorMsg = "Cannot connect to destination: " + ex.Message.ToString();
                    }
                }

                // Any connection error recorded above stops the method before the transfer, and
                // the finally block still disposes whatever was built.
                if (errorMsg != "") {
                    return errorMsg;
                }

                TransferNGSDiscrete tcNGSData = new TransferNGSDiscrete(src, dest);
                tcNGSData.isLeader = App.IsLeader;
                if (sourcetype != "file") {
                    // For database sources, the source's staff member is set and flagged when that
                    // member is the leader. File sources skip this step.
                    tcNGSData.SetSourceStaff(sStaffList, (sStaffList == LeaderID));
                }
                if (!tcNGSData.TransferAll(App.EventId, sStaffList, App.StaffId, toLeader)) {
                    errorMsg = "Transfer not complete for " + sStaffList + ".";
                }

                // File datasources are written out only after a transfer with no errors. A
                // database destination gets no Write call here.
                if (errorMsg == "") {
                    if (destinationtype == "file")
                        dest.Write();
                    if (sourcetype == "file")
                        src.Write();
                }
            }
            catch (Exception ex) {
                ExceptionReporter.Show("Error while Transfering", ex);
                errorMsg = "Error while Transfering: " + ex.Message.ToString();
            }
            finally {
                if (src != null)
                    src.Dispose();
                if (dest != null)
                    dest.Dispose();
            }


            return errorMsg;
        }
    }
}
