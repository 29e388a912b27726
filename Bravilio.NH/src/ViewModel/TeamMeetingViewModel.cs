/*
 * Drives the team meeting page, where questions are answered day by day and meeting notes are
 * kept. OnNavigateTo must run first: it loads every question and the saved notes. TodaysQuestions
 * then filters that list by the selected Day. The save commands send a single question's response,
 * or the current notes, to the team meeting service and show any error message returned. Title
 * marks the page read-only for users who are not the leader.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.Window;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
  public class TeamMeetingViewModel : ViewModelBase
  {
    private readonly IFrameNavigationService navigationService;

    protected List<TeamMeetingQuestionModel> _allQuestions = null;

    protected string _currentDay = "1";
    protected string _notes = null;

    protected ViewCommand _saveQuestion;
    protected ViewCommand _saveNotes;
    protected ViewCommand _showPBJDetailsCommand;


    public TeamMeetingViewModel(IFrameNavigationService navigationService)
    {
      this.navigationService = navigationService;

      _saveQuestion = new ViewCommand(o =>
      {
        // A command parameter that is not a question model is ignored, so nothing is saved.
        TeamMeetingQuestionModel question = o as TeamMeetingQuestionModel;
        if (question == null)
        {
          return;
        }
        string errorMessage = ServiceLocator.Current.GetInstance<ITeamMeetingService>().SaveQuestionResponse(question.QuestionNumber, question.ResponseSwitch, question.TextFieldValue);
        if (!string.IsNullOrEmpty(errorMessage))
        {
          MessageBox.Show(Application.Current.MainWindow, errorMessage);
        }
      });

      _saveNotes = new ViewCommand(o =>
      {
        string errorMessage = ServiceLocator.Current.GetInstance<ITeamMeetingService>().SaveNotes(Notes);
        if (!string.IsNullOrEmpty(errorMessage))
        {
          MessageBox.Show(Application.Current.MainWindow, errorMessage);
        }
      });

      _showPBJDetailsCommand = new ViewCommand(o =>
      {
        ShowPBJDetails();
      });

    }

    public override void OnNavigateTo(ViewModelParameters parameters)
    {
      base.OnNavigateTo(parameters);

      _allQuestions?.Clear();
      _allQuestions = null;

      string errorMessage;
      // Notes are written into _notes through the out argument, bypassing the Notes setter, so no
      // change notification is raised for them.
      _allQuestions = ServiceLocator.Current.GetInstance<ITeamMeetingService>().GetQuestions(out _notes, out errorMessage);
    }

    public string Title
    {
      get
      {
        string title = "Team Meeting";
        // Only the title changes here; it shows " - Read Only" whenever App.IsLeader is false.
        if (IsLeader == false)
        {
          title += " - Read Only";
        }
        return title;
      }
    }

    public string Day
    {
      get { return _currentDay; }
      set
      {
        if (_currentDay != value)
        {
          _currentDay = value;
          RaisePropertyChanged("Day");
          // Raising TodaysQuestions as well makes a bound view rebuild the filtered list for the
          // new day.
          RaisePropertyChanged("TodaysQuestions");
        }
      }
    }

    public ObservableCollection<TeamMeetingQuestionModel> TodaysQuestions
    {
      get
      {
        ObservableCollection<TeamMeetingQuestionModel> todaysQuestions = new ObservableCollection<TeamMeetingQuestionModel>();
        // Needs OnNavigateTo to have loaded _allQuestions. The days are compared as strings, so
        // Day "1" matches only questions whose Day is exactly "1".
        foreach (TeamMeetingQuestionModel question in _allQuestions)
        {
          if (question.Day == Day)
          {
            todaysQuestions.Add(question);
          }
        }
        return todaysQuestions;
      }
    }

    public string Notes
    {
      get { return _notes; }
      set
      {
        if (_notes != value)
        {
          _notes = value;
          RaisePropertyChanged("Notes");
        }
      }
    }

    public bool IsLeader
    {
      get { return App.IsLeader; }
    }

    public ViewCommand SaveQuestionCommand
    {
      get { return _saveQuestion; }
    }

    public ViewCommand SaveNotesCommand
    {
      get { return _saveNotes; }
    }

    public ViewCommand ShowPBJDetailsCommand
    {
      get { return _showPBJDetailsCommand; }
    }

    protected void ShowPBJDetails()
    {
      PBJDetails pbjDetails = new PBJDetails();

      pbjDetails.Owner = Application.Current.MainWindow;
      // ShowDialog blocks until the details window is closed, with the main window as its owner.
      pbjDetails.ShowDialog();
    }

  }
}
