/*
 * Builds the application's dependency container and gives view models to XAML bindings and to
 * lookup by key. Init must be called first. It points ServiceLocator at SimpleIoc.Default, or
 * empties that container if a provider is already set. It then registers design-time or run-time
 * services, a navigation service configured with page keys, and the view model types. The instance
 * properties and GetViewModelByKey both resolve through ServiceLocator.Current, so they share one
 * container and, for a given type, return the same cached instance. Cleanup broadcasts a
 * notification message for listeners to react to.
 */
using Bravilio.NH.Service;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using Microsoft.Practices.ServiceLocation;
using System;
using DesignTime = Bravilio.NH.Service.DesignTime;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// <para>
    /// Use the <strong>mvvmlocatorproperty</strong> snippet to add ViewModels
    /// to this locator.
    /// </para>
    /// <para>
    /// In Silverlight and WPF, place the ViewModelLocator in the App.xaml resources:
    /// </para>
    /// <code>
    /// <![CDATA[
    /// <Application.Resources>
    ///     <vm:ViewModelLocator xmlns:vm="clr-namespace:Bravilio.NH.ViewModel"
    ///                          x:Key="Locator" />
    /// </Application.Resources>
    /// ]]>
    /// </code>
    /// <para>
    /// Then use:
    /// </para>
    /// <code>
    /// <![CDATA[
    /// DataContext="{Binding Source={StaticResource Locator}, Path=ViewModelName}"
    /// ]]>
    /// </code>
    /// <para>
    /// In the View's Unloaded event, be sure to call
    /// <see cref="Cleanup" />.
    /// </para>
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Does no setup of its own; nothing is registered until Init is called, so any getter used
        /// before then has no registrations behind it.
        /// </summary>
        static ViewModelLocator()
        { }

        /// <summary>
        /// Wires the container that every getter and GetViewModelByKey resolve from. The first call
        /// installs the locator provider. A later call finds the provider already set and clears
        /// the container instead, so the three setup steps below always register into an empty
        /// SimpleIoc.Default.
        /// </summary>
        public static void Init()
        {
            // Create the service locator.
            if (!ServiceLocator.IsLocationProviderSet)
            {
                // The lambda returns SimpleIoc.Default on each request, so ServiceLocator.Current
                // and SimpleIoc.Default are the same container, and the registrations made below
                // are what the getters resolve.
                ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            }
            else
            {
                // Reset drops existing registrations and cached instances. View models created
                // before a repeated Init are therefore not handed out afterwards; fresh ones are
                // built on the next request.
                SimpleIoc.Default.Reset();
            }

            // Register services and view models.
            SetupServices();
            // Registration order is services, then navigation, then view models. SimpleIoc builds
            // a registered class only when it is first resolved, and its constructor parameters
            // are looked up at that moment. By then all three steps have run, so any service a
            // view model asks for is already registered.
            SetupNavigation();
            SetupViewModels();
        }

        /// <summary>
        /// Picks one implementation per service interface depending on design mode. Both branches
        /// register the same 22 interfaces, so a view model constructor that takes any of them can
        /// be resolved in either mode.
        /// </summary>
        private static void SetupServices()
        {
            // IsInDesignModeStatic is true when the code runs inside a XAML designer. In that case
            // the classes from the DesignTime namespace alias are registered rather than the ones
            // from Bravilio.NH.Service.
            if (ViewModelBase.IsInDesignModeStatic)
            {
                // Create design time view services and models.
                SimpleIoc.Default.Register<IResidentService, DesignTime.ResidentService>();
                SimpleIoc.Default.Register<ILookupValueService, DesignTime.LookupValueService>();
                SimpleIoc.Default.Register<INgsSrvyTeamService, DesignTime.NgsSrvyTeamService>();
                SimpleIoc.Default.Register<IInterviewService, DesignTime.InterviewService>();
                // IDataTransferTeamService maps to the class named DatatTransferTeamService,
                // spelled as it stands in both branches; here it comes from the DesignTime alias.
                SimpleIoc.Default.Register<IDataTransferTeamService, DesignTime.DatatTransferTeamService>();
                SimpleIoc.Default.Register<IPersonnelService, DesignTime.PersonnelService>();
                SimpleIoc.Default.Register<INgsSurveyService, DesignTime.NgsSurveyService>();
                SimpleIoc.Default.Register<INgsSampleSizeService, DesignTime.NgsSampleSizeService>();
                SimpleIoc.Default.Register<IFacilityTaskService, DesignTime.FacilityTaskService>();
                SimpleIoc.Default.Register<ITagsService, DesignTime.TagsService>();
                SimpleIoc.Default.Register<IHandwritingService, DesignTime.HandwritingService>();
                SimpleIoc.Default.Register<IInvestigateService, DesignTime.InvestigateService>();
                SimpleIoc.Default.Register<IPotentialCitationService, DesignTime.PotentialCitationService>();
                SimpleIoc.Default.Register<IEntranceConferenceService, DesignTime.EntranceConferenceService>();
                SimpleIoc.Default.Register<IAttachmentService, DesignTime.AttachmentService>();
                SimpleIoc.Default.Register<IOffsiteService, DesignTime.OffsiteService>();
                SimpleIoc.Default.Register<IReportService, DesignTime.ReportService>();
                SimpleIoc.Default.Register<ITeamMeetingService, DesignTime.TeamMeetingService>();
                SimpleIoc.Default.Register<IUserSettingsService, DesignTime.UserSettingsService>();
                SimpleIoc.Default.Register<INgsLogService, DesignTime.NgsLogService>();
                SimpleIoc.Default.Register<ISurveyService, DesignTime.SurveyService>();
                SimpleIoc.Default.Register<IDownloadService, DesignTime.DownloadService>();
            }
            else
            {
                // Create run time view services and models.
                SimpleIoc.Default.Register<IResidentService, ResidentService>();
                SimpleIoc.Default.Register<ILookupValueService, LookupValueService>();
                SimpleIoc.Default.Register<INgsSrvyTeamService, NgsSrvyTeamService>();
                SimpleIoc.Default.Register<IInterviewService, InterviewService>();
                // Same interface-to-class pairs as the design branch, but these unqualified names
                // resolve through the Bravilio.NH.Service using directive rather than the
                // DesignTime alias.
                SimpleIoc.Default.Register<IDataTransferTeamService, DatatTransferTeamService>();
                SimpleIoc.Default.Register<IPersonnelService, PersonnelService>();
                SimpleIoc.Default.Register<INgsSurveyService, NgsSurveyService>();
                SimpleIoc.Default.Register<INgsSampleSizeService, NgsSampleSizeService>();
                SimpleIoc.Default.Register<IFacilityTaskService, FacilityTaskService>();
                SimpleIoc.Default.Register<ITagsService, TagsService>();
                SimpleIoc.Default.Register<IHandwritingService, HandwritingService>();
                SimpleIoc.Default.Register<IInvestigateService, InvestigateService>();
                SimpleIoc.Default.Register<IPotentialCitationService, PotentialCitationService>();
                SimpleIoc.Default.Register<IEntranceConferenceService, EntranceConferenceService>();
                SimpleIoc.Default.Register<IAttachmentService, AttachmentService>();
                SimpleIoc.Default.Register<IOffsiteService, OffsiteService>();
                SimpleIoc.Default.Register<IReportService, ReportService>();
                SimpleIoc.Default.Register<ITeamMeetingService, TeamMeetingService>();
                SimpleIoc.Default.Register<IUserSettingsService, UserSettingsService>();
                SimpleIoc.Default.Register<INgsLogService, NgsLogService>();
                SimpleIoc.Default.Register<ISurveyService, SurveyService>();
                SimpleIoc.Default.Register<IDownloadService, DownloadService>();
            }

            // These two sit outside the design-mode branch, so the same classes are used in the
            // designer and at run time. They are registered under their own class types, so a
            // consumer must ask for the class itself, not an interface.
            SimpleIoc.Default.Register<DocumentationService, DocumentationService>();
            SimpleIoc.Default.Register<DocumentHistoryService, DocumentHistoryService>();
        }

        /// <summary>
        /// Creates one FrameNavigationService, maps page keys to relative XAML URIs on it, and then
        /// registers that single configured object as IFrameNavigationService.
        /// </summary>
        private static void SetupNavigation()
        {
            var navigationService = new FrameNavigationService();

            // Each entry is a page key, and the loop below derives the view path from the key
            // itself, so a key has to match its view file name without the View.xaml suffix. Every
            // key listed here also has a case in GetViewModelByKey, which is how a page key is
            // paired with its view model.
            var key_value_pairs = new[] {
                "Home", "Attachments", "DataTransfer",
                "UserSettings", "OffsitePrep", "ROOffsitePrep",
                "PotentialCitations", "EntranceConference", "ResidentManager",
                "Interviews", "FinalizeSample", "ROFinalizeSample",
                "PotentialCitations", "BodyMap", "ClosedRecord",
                "InvestAssignments", "Investigations", "FacilityTasks",
                "FacilityTask", "ProceduresGuide", "SOMAppendixP",
                "SOMAppendixPP", "ResidentInterview", "MDSReview",
                "ResidentManagerCard", "FinalizeSampleCareArea", "ROFinalizeSampleCareArea",
                "AddUpdateResident", "MedAdmin", "Investigation",
                "Workload", "Reports", "TeamMeeting",
                "FormalizeDocumentation", "MainView"
            };

            foreach (var key in key_value_pairs)
            {
                // string.Concat joins the parts with no separator. For example, "ROOffsitePrep"
                // becomes ../View/ROOffsitePrepView.xaml. UriKind.Relative keeps the leading ../
                // as a relative reference instead of requiring an absolute URI.
                navigationService.Configure(key, new Uri(string.Concat("../View/", key, "View.xaml"), UriKind.Relative));
            }

            // Home's mandatory and optional task buttons open the facility task list.
            navigationService.Configure("MandatoryFacilityTasks", new Uri("../View/FacilityTasksView.xaml", UriKind.Relative));
            // These two keys do not follow the naming rule of the loop, so each is given an
            // explicit URI. Both point at FacilityTasksView.xaml, and GetViewModelByKey maps both
            // to the FacilityTasksViewModel.
            navigationService.Configure("OptionalFacilityTasks", new Uri("../View/FacilityTasksView.xaml", UriKind.Relative));

            // The factory closes over the instance configured above, so every resolution of
            // IFrameNavigationService yields this same object with all keys already set.
            SimpleIoc.Default.Register<IFrameNavigationService>(() => navigationService);
        }

        /// <summary>
        /// Registers each view model under its own class type without creating it. SimpleIoc builds
        /// an instance on the first GetInstance for that type, fills its constructor parameters
        /// from the services registered earlier, and returns that cached object on later calls.
        /// </summary>
        private static void SetupViewModels()
        {
            // Main view model.
            SimpleIoc.Default.Register<MainViewModel>();

            // Views.
            SimpleIoc.Default.Register<HomeViewModel>();
            SimpleIoc.Default.Register<AttachmentsViewModel>();
            SimpleIoc.Default.Register<DataTransferViewModel>();
            SimpleIoc.Default.Register<EntranceConferenceViewModel>();
            SimpleIoc.Default.Register<FinalizeSampleViewModel>();
            SimpleIoc.Default.Register<InterviewsViewModel>();
            SimpleIoc.Default.Register<InvestigationsViewModel>();
            SimpleIoc.Default.Register<InvestAssignmentsViewModel>();
            SimpleIoc.Default.Register<InvestigationViewModel>();
            SimpleIoc.Default.Register<FacilityTaskViewModel>();
            SimpleIoc.Default.Register<FacilityTasksViewModel>();
            SimpleIoc.Default.Register<OffsitePrepViewModel>();
            SimpleIoc.Default.Register<PotentialCitationsViewModel>();
            SimpleIoc.Default.Register<ProceduresGuideViewModel>();
            SimpleIoc.Default.Register<SOMAppendixPViewModel>();
            SimpleIoc.Default.Register<SOMAppendixPPViewModel>();
            SimpleIoc.Default.Register<ResidentManagerViewModel>();
            SimpleIoc.Default.Register<ResidentManagerCardViewModel>();
            SimpleIoc.Default.Register<UserSettingsViewModel>();
            SimpleIoc.Default.Register<ResidentInterviewViewModel>();
            SimpleIoc.Default.Register<MDSReviewViewModel>();
            SimpleIoc.Default.Register<AddUpdateResidentViewModel>();
            // Has no property and no GetViewModelByKey case in this class, so here it is reachable
            // only by asking the container for the type directly.
            SimpleIoc.Default.Register<SelectRemovalReasonViewModel>();
            SimpleIoc.Default.Register<NotesViewModel>();
            SimpleIoc.Default.Register<ResidentPickerViewModel>();
            SimpleIoc.Default.Register<MedAdminViewModel>();
            SimpleIoc.Default.Register<BodyMapViewModel>();
            SimpleIoc.Default.Register<ClosedRecordViewModel>();
            SimpleIoc.Default.Register<WorkloadViewModel>();
            SimpleIoc.Default.Register<ReportsViewModel>();
            SimpleIoc.Default.Register<TeamMeetingViewModel>();
            SimpleIoc.Default.Register<FormalizeDocumentationViewModel>();
            // Looked up by GetViewModelByKey under the key "DocumentHistoryViewModel", which keeps
            // the suffix, unlike the other keys.
            SimpleIoc.Default.Register<DocumentHistoryViewModel>();
        }

        /// <summary>
        /// Gets the MainViewModel property.
        /// </summary>
        public MainViewModel MainViewModel
        {
            get
            {
                // An instance property, so XAML can bind to it through the Locator resource. It
                // relies on Init having run, since ServiceLocator.Current is only backed by
                // SimpleIoc.Default after that.
                return ServiceLocator.Current.GetInstance<MainViewModel>();
            }
        }

        #region ViewModelProperties
        /// <summary>
        /// Gets the HomeViewModel property.
        /// </summary>
        public HomeViewModel HomeViewModel
        {
            get
            {
                // Returns the container's cached HomeViewModel, the same object that
                // GetViewModelByKey("Home") returns, so state set through one is visible through
                // the other.
                return ServiceLocator.Current.GetInstance<HomeViewModel>();
            }
        }

        public AttachmentsViewModel AttachmentsViewModel
        {
            get
            {
                // Each getter in this region asks the container on every read rather than storing
                // a field. Repeated reads still give the same object, because SimpleIoc caches one
                // instance per type, until a repeated Init resets the container.
                return ServiceLocator.Current.GetInstance<AttachmentsViewModel>();
            }
        }

        public BodyMapViewModel BodyMapViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<BodyMapViewModel>();
            }
        }

        public ClosedRecordViewModel ClosedRecordViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ClosedRecordViewModel>();
            }
        }

        public DataTransferViewModel DataTransferViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DataTransferViewModel>();
            }
        }

        public EntranceConferenceViewModel EntranceConferenceViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<EntranceConferenceViewModel>();
            }
        }

        public FinalizeSampleViewModel FinalizeSampleViewModel
        {
            get
            {
                // The same FinalizeSampleViewModel instance also serves the
                // FinalizeSampleCareArea, ROFinalizeSample and ROFinalizeSampleCareArea keys in
                // GetViewModelByKey.
                return ServiceLocator.Current.GetInstance<FinalizeSampleViewModel>();
            }
        }

        public InterviewsViewModel InterviewsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<InterviewsViewModel>();
            }
        }

        public InvestigationsViewModel InvestigationsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<InvestigationsViewModel>();
            }
        }

        public InvestAssignmentsViewModel InvestAssignmentsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<InvestAssignmentsViewModel>();
            }
        }

        public InvestigationViewModel InvestigationViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<InvestigationViewModel>();
            }
        }

        /// <summary>
        /// The property name differs from its type. It returns the FacilityTasksViewModel, which is
        /// also what the FacilityTasks, MandatoryFacilityTasks and OptionalFacilityTasks keys
        /// resolve to.
        /// </summary>
        public FacilityTasksViewModel FacilityTasksManagerViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FacilityTasksViewModel>();
            }
        }

        public FacilityTaskViewModel FacilityTaskViewModel
        {
            get
            {
                // The singular FacilityTaskViewModel, a separate type and instance from the
                // FacilityTasksViewModel returned by the property above.
                return ServiceLocator.Current.GetInstance<FacilityTaskViewModel>();
            }
        }

        public OffsitePrepViewModel OffsitePrepViewModel
        {
            get
            {
                // Shared by the OffsitePrep and ROOffsitePrep keys, so both pages bind to one
                // instance.
                return ServiceLocator.Current.GetInstance<OffsitePrepViewModel>();
            }
        }

        public PotentialCitationsViewModel PotentialCitationsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<PotentialCitationsViewModel>();
            }
        }

        public ProceduresGuideViewModel ProceduresGuideViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ProceduresGuideViewModel>();
            }
        }

        public SOMAppendixPViewModel SOMAppendixPViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SOMAppendixPViewModel>();
            }
        }

        public SOMAppendixPPViewModel SOMAppendixPPViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<SOMAppendixPPViewModel>();
            }
        }

        public ResidentManagerViewModel ResidentManagerViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ResidentManagerViewModel>();
            }
        }

        public ResidentManagerCardViewModel ResidentManagerCardViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ResidentManagerCardViewModel>();
            }
        }

        public AddUpdateResidentViewModel AddUpdateResidentViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<AddUpdateResidentViewModel>();
            }
        }

        public UserSettingsViewModel UserSettingsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<UserSettingsViewModel>();
            }
        }

        public ResidentInterviewViewModel ResidentInterviewViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ResidentInterviewViewModel>();
            }
        }

        public MDSReviewViewModel MDSReviewViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MDSReviewViewModel>();
            }
        }

        public NotesViewModel NotesViewModel
        {
            get
            {
                // Resolvable by the key "Notes" in GetViewModelByKey, although "Notes" is not
                // among the page keys configured in SetupNavigation.
                return ServiceLocator.Current.GetInstance<NotesViewModel>();
            }
        }

        public ResidentPickerViewModel ResidentPickerViewModel
        {
            get
            {
                // Likewise reachable by the key "ResidentPicker", which has no navigation entry in
                // SetupNavigation.
                return ServiceLocator.Current.GetInstance<ResidentPickerViewModel>();
            }
        }

        public MedAdminViewModel MedAdminViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<MedAdminViewModel>();
            }
        }

        public WorkloadViewModel WorkloadViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<WorkloadViewModel>();
            }
        }

        public ReportsViewModel ReportsViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<ReportsViewModel>();
            }
        }

        public TeamMeetingViewModel TeamMeetingViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TeamMeetingViewModel>();
            }
        }

        public FormalizeDocumentationViewModel FormalizeDocumentationViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<FormalizeDocumentationViewModel>();
            }
        }

        public DocumentHistoryViewModel DocumentHistoryViewModel
        {
            get
            {
                return ServiceLocator.Current.GetInstance<DocumentHistoryViewModel>();
            }
        }
        #endregion

        /// <summary>
        /// Maps a key to the view model for that page using exact, case-sensitive string matches.
        /// Several keys are aliases for one type and return the same cached instance. A null key or
        /// any key not listed reaches the default case and returns null, so callers must check the
        /// result before using it.
        /// </summary>
        public static ViewModelBase GetViewModelByKey(string key)
        {
            switch (key)
            {
                case "Home":
                    return ServiceLocator.Current.GetInstance<HomeViewModel>();

                case "Attachments":
                    return ServiceLocator.Current.GetInstance<AttachmentsViewModel>();

                case "BodyMap":
                    return ServiceLocator.Current.GetInstance<BodyMapViewModel>();

                case "ClosedRecord":
                    return ServiceLocator.Current.GetInstance<ClosedRecordViewModel>();

                case "DataTransfer":
                    return ServiceLocator.Current.GetInstance<DataTransferViewModel>();

                case "UserSettings":
                    return ServiceLocator.Current.GetInstance<UserSettingsViewModel>();

                case "OffsitePrep":
                    return ServiceLocator.Current.GetInstance<OffsitePrepViewModel>();

                // Same type as "OffsitePrep", so both keys return one shared OffsitePrepViewModel.
                case "ROOffsitePrep":
                    return ServiceLocator.Current.GetInstance<OffsitePrepViewModel>();

                case "PotentialCitations":
                    return ServiceLocator.Current.GetInstance<PotentialCitationsViewModel>();

                case "EntranceConference":
                    return ServiceLocator.Current.GetInstance<EntranceConferenceViewModel>();

                case "ResidentManager":
                    return ServiceLocator.Current.GetInstance<ResidentManagerViewModel>();

                case "Interviews":
                    return ServiceLocator.Current.GetInstance<InterviewsViewModel>();

                case "FinalizeSample":
                    return ServiceLocator.Current.GetInstance<FinalizeSampleViewModel>();

                // This key and the two RO keys below all resolve to the single
                // FinalizeSampleViewModel used for "FinalizeSample".
                case "FinalizeSampleCareArea":
                    return ServiceLocator.Current.GetInstance<FinalizeSampleViewModel>();

                case "ROFinalizeSample":
                    return ServiceLocator.Current.GetInstance<FinalizeSampleViewModel>();

                case "ROFinalizeSampleCareArea":
                    return ServiceLocator.Current.GetInstance<FinalizeSampleViewModel>();

                case "FacilityTasks":
                // These cases fall through to one return, matching the two extra navigation keys
                // configured to open FacilityTasksView.
                case "MandatoryFacilityTasks":
                case "OptionalFacilityTasks":
                    return ServiceLocator.Current.GetInstance<FacilityTasksViewModel>();

                case "FacilityTask":
                    return ServiceLocator.Current.GetInstance<FacilityTaskViewModel>();

                case "InvestAssignments":
                    return ServiceLocator.Current.GetInstance<InvestAssignmentsViewModel>();

                case "Investigations":
                    return ServiceLocator.Current.GetInstance<InvestigationsViewModel>();

                case "Investigation":
                    return ServiceLocator.Current.GetInstance<InvestigationViewModel>();

                case "ProceduresGuide":
                    return ServiceLocator.Current.GetInstance<ProceduresGuideViewModel>();

                case "SOMAppendixP":
                    return ServiceLocator.Current.GetInstance<SOMAppendixPViewModel>();

                case "SOMAppendixPP":
                    return ServiceLocator.Current.GetInstance<SOMAppendixPPViewModel>();

                case "ResidentInterview":
                    return ServiceLocator.Current.GetInstance<ResidentInterviewViewModel>();

                case "MDSReview":
                    return ServiceLocator.Current.GetInstance<MDSReviewViewModel>();

                case "ResidentManagerCard":
                    return ServiceLocator.Current.GetInstance<ResidentManagerCardViewModel>();

                case "AddUpdateResident":
                    return ServiceLocator.Current.GetInstance<AddUpdateResidentViewModel>();

                case "Notes":
                    return ServiceLocator.Current.GetInstance<NotesViewModel>();

                case "ResidentPicker":
                    return ServiceLocator.Current.GetInstance<ResidentPickerViewModel>();

                case "MedAdmin":
                    return ServiceLocator.Current.GetInstance<MedAdminViewModel>();

                case "Workload":
                    return ServiceLocator.Current.GetInstance<WorkloadViewModel>();

                case "Reports":
                    return ServiceLocator.Current.GetInstance<ReportsViewModel>();

                case "TeamMeeting":
                    return ServiceLocator.Current.GetInstance<TeamMeetingViewModel>();

                case "FormalizeDocumentation":
                    return ServiceLocator.Current.GetInstance<FormalizeDocumentationViewModel>();

                case "MainView":
                    return ServiceLocator.Current.GetInstance<MainViewModel>();

                // The key carries the ViewModel suffix, so "DocumentHistory" alone falls to the
                // default case and returns null.
                case "DocumentHistoryViewModel":
                    return ServiceLocator.Current.GetInstance<DocumentHistoryViewModel>();

                default:
                    // No exception is thrown for an unknown key; null is the only signal that the
                    // key was not matched.
                    return null;
            }
        }

        /// <summary>
        /// Static, so a view can call it from its Unloaded handler without going through the
        /// Locator resource.
        /// </summary>
        public static void Cleanup()
        {
            // Sends a NotificationMessage with the text "CleanUp" through Messenger.Default to
            // recipients registered for that message type. It does not touch the container, so
            // view models already resolved stay cached until a later Init calls Reset.
            Messenger.Default.Send(new NotificationMessage("CleanUp"));
        }
    }
}
