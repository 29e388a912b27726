using System;
using System.Configuration;
using System.Windows;
using Bravilio.NH.Service;
using Bravilio.NH.ViewModel;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH
{
    /// <summary>
    /// The program's start. The host sends the event id and the staff id of the survey to open;
    /// here they come in as the two command-line arguments: Bravilio.NH.exe eventId staffId.
    /// </summary>
    public partial class App : Application
    {
        public static string EventId { get; set; }
        public static string StaffId { get; set; }
        public static string FacilityName { get; set; }
        public static string FacilityResidentId { get; set; }
        public static string RelatedSurveyID { get; set; }
        public static DateTime? RelatedSurveyExitDate { get; set; }
        public static float SurveyVersionNumber { get; set; }
        public static bool IsLeader { get; set; }
        public static bool IsROComparativeSurvey { get; set; }
        public static bool IsFMSRelatedSurvey { get; set; }
        public static bool IsRevisitSurvey { get; set; }
        public static bool IsAccessibilityEnabled { get; set; }
        public static bool IsClosing { get; set; }
        /// <summary>
        /// Name of this machine's survey database server: the setting "SybaseServiceName" of the
        /// program's .config, else the machine name.
        /// </summary>
        public static string SybaseServiceName { get; set; } = ConfigurationManager.AppSettings["SybaseServiceName"] ?? Environment.MachineName;
        public static string CurrentResidentManagerView { get; set; } = "ResidentManager";
        public static SplashScreen SplashScreen { get; private set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            SplashScreen = new SplashScreen("Resources/Splash.png");
            SplashScreen.Show(false);

            if (e.Args.Length < 2)
            {
                SplashScreen.Close(TimeSpan.Zero);
                MessageBox.Show("Usage: Bravilio.NH <eventId> <staffId>", "Survey");
                Shutdown(1);
                return;
            }

            // The endpoints take the server address of the setting before any port client is made.
            ServiceEndpoints.Configure();
            // The locator's container must be filled before the survey set-up asks for services
            // and before MainWindow binds to its view models.
            ViewModelLocator.Init();
            InitSurveyData(e.Args[0], e.Args[1]);

            MainWindow = new MainWindow();
            MainWindow.Show();
            ServiceLocator.Current.GetInstance<IFrameNavigationService>().NavigateTo("Home");
        }

        protected override void OnExit(ExitEventArgs e)
        {
            ViewModelLocator.Cleanup();
            base.OnExit(e);
        }

        /// <summary>
        /// Sets the survey the program works on and reads its globals from the server: facility,
        /// version, related survey, the facility's own resident record, whether this surveyor
        /// leads the team, and whether the surveyor's accessibility setting is on.
        /// </summary>
        public static void InitSurveyData(string eventId, string staffId)
        {
            EventId = eventId;
            StaffId = staffId;

            ServiceLocator.Current.GetInstance<INgsSurveyService>().InitializeSurveyGlobals(eventId);
            ServiceLocator.Current.GetInstance<IResidentService>().SetFacilityResidentId();

            var member = ServiceLocator.Current.GetInstance<IDataTransferTeamService>().GetDataTransferTeamMember(eventId, staffId);
            IsLeader = member != null && member.LeaderSwitch == 1;
            IsAccessibilityEnabled = ServiceLocator.Current.GetInstance<IUserSettingsService>().GetUserSetting(staffId, "ACCESSIBILITY", "ENABLED") == "1";
        }
    }
}
