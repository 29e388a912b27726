/*
 * Builds the home page's navigation menu and header details. The constructor wires each command to
 * one navigation target or report and reads the survey team once to fill the facility, surveyor
 * and leader names. OnNavigateTo reloads the team each time the page is shown, but only to refresh
 * the leader. The header values are read-only, and most of them come straight from App-level
 * state. FMSissueText works out a warning for the current survey when asked and returns null when
 * there is none.
 */
using System;
using System.Windows.Input;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;
using System.Collections.Generic;
using Bravilio.NH.Model;


namespace Bravilio.NH.ViewModel
{
  public class HomeViewModel : ViewModelBase
  {
    private readonly IFrameNavigationService navigationService;
    private string _facility = "";
    private string _surveyorName = "";
    private string _leaderName = "";

    public HomeViewModel(IFrameNavigationService navigationService)
    {
      this.navigationService = navigationService;

      // Each navigation command passes its command parameter on to NavigateTo unchanged as the
      // navigation data.
      HomeCommand = new ViewCommand(o =>
      {
				navigationService.NavigateTo("Home", o);
      });

			// App.IsROComparativeSurvey is read once, here. The prep and finalize pages this
			// instance opens stay fixed even if the flag changes later.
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

      ResidentManagerCommand = new ViewCommand(o =>
      {
        // App.CurrentResidentManagerView is read when the command runs, not when it is built, so
        // it follows whatever view name is current at click time.
        navigationService.NavigateTo(App.CurrentResidentManagerView, o);
      });

      InterviewsCommand = new ViewCommand(o =>
      {
				navigationService.NavigateTo("Interviews", o);
      });

      MandatoryFacilityTasksCommand = new ViewCommand(o =>
      {
        navigationService.NavigateTo("MandatoryFacilityTasks", o);
      });

      OptionalFacilityTasksCommand = new ViewCommand(o =>
      {
        navigationService.NavigateTo("OptionalFacilityTasks", o);
      });

      PotentialCitationsCommand = new ViewCommand(o =>
      {
        navigationService.NavigateTo("PotentialCitations", o);
      });

      InvestigationsCommand = new ViewCommand(o =>
      {
        navigationService.NavigateTo("Investigations", o);
      });

      ProceduresGuideCommand = new ViewCommand(o =>
      {
        // These two commands run a report by id instead of navigating, and they ignore the command
        // parameter.
        ReportsGeneration.RunReportById("PRCDRSGD");
      });

      SOMAppendixPPCommand = new ViewCommand(o =>
      {
        ReportsGeneration.RunReportById("APDXPP");
      });

      // The team list is used only within this constructor; the field values taken from it stay as
      // they are until OnNavigateTo refreshes the leader.
      List<NgsSrvyTeamModel> teamMembers = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);

      _facility = App.FacilityName;
      // Find returns null when no member has the current staff id, so ?. leaves the name null
      // instead of throwing. The leader is the first member whose LeaderSwitch is 1, with the same
      // null outcome if there is none.
      _surveyorName = teamMembers.Find(i => i.StaffId == App.StaffId)?.SurveyorName;
      _leaderName = teamMembers.Find(i => i.LeaderSwitch == 1)?.SurveyorName;
    }

    public override void OnNavigateTo(ViewModelParameters parameters)
    {
      base.OnNavigateTo(parameters);

      // Refresh leader name in case it was changed on another device
      List<NgsSrvyTeamModel> teamMembers = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);
      // Only the leader is refreshed here; Facility and SurveyorName keep the values set in the
      // constructor.
      _leaderName = teamMembers.Find(i => i.LeaderSwitch == 1)?.SurveyorName;
      // The field is set directly rather than through a setter, so this raise is what makes a
      // bound view show the new leader.
      RaisePropertyChanged("LeaderName");
    }

    public string EventId
    {
      get { return App.EventId; }
    }

    public string StaffId
    {
      get { return App.StaffId; }
    }

    public string Facility
    {
      get { return _facility; }
    }

    public string SurveyorName
    {
      get { return _surveyorName; }
    }

    public string LeaderName
    {
      get { return _leaderName; }
    }

    public float SurveyVersion
    {
      get { return App.SurveyVersionNumber; }
    }

		/// <summary>
		/// Returns null when neither survey flag is set, or when an RO survey's related-survey
		/// lookup succeeds.
		/// </summary>
		public string FMSissueText
		{
			get
			{
				string issueText = null;

				// The FMS check comes first, so a survey with both flags set gets only the FMS
				// message.
				if (App.IsFMSRelatedSurvey)
				{
					issueText = "This survey is part of an FMS process. Some functions are disabled.";
				}
				else if (App.IsROComparativeSurvey)
				{
					if (null == App.RelatedSurveyID)
					{
						issueText = "This is a RO Comp survey but does not have a related survey ID.  In order to complete the RO survey process" +
											" the SA data is required.   Please re-export the RO Comp survey from ARO after a SA survey is" +
											" related to this survey.";
					}

					// The lookup runs even when RelatedSurveyID is null. Only an exception from it
					// changes the result, and its message then replaces the missing-ID message.
					try
					{
						ServiceLocator.Current.GetInstance<INgsSurveyService>().GetNgsSurveyThin(App.RelatedSurveyID);
					}
					catch (Exception)
					{
						issueText = "Associated SA survey is not present in ASEQ.  In order to complete the RO survey process" +
												" the SA data is required.   Please re-export the RO Comp survey from ARO ensuring that" +
												" you do not uncheck the 'Transfer Related Surveys' option.";
					}
				}
				return issueText;
			}
		}


		public ICommand HomeCommand { get; set; }

    public ICommand OffsitePrepCommand { get; set; }

    public ICommand EntranceConferenceCommand { get; set; }

    public ICommand ResidentManagerCommand { get; set; }

    public ICommand InterviewsCommand { get; set; }

    public ICommand FinalizeSampleCommand { get; set; }

    public ICommand MandatoryFacilityTasksCommand { get; set; }

    public ICommand OptionalFacilityTasksCommand { get; set; }

    public ICommand PotentialCitationsCommand { get; set; }

    public ICommand InvestigationsCommand { get; set; }

    public ICommand ProceduresGuideCommand { get; set; }

    public ICommand SOMAppendixPPCommand { get; set; }
  }
}
