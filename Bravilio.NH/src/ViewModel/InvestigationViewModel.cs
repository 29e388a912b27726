namespace Bravilio.NH.ViewModel
{
	using System;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Linq;
	using System.Windows;
	using System.Windows.Controls.Primitives;
	using System.Windows.Input;

	using Bravilio.NH.Model;
	using Bravilio.NH.Service;
	using Bravilio.NH.Window;

	using GalaSoft.MvvmLight;

	using Microsoft.Practices.ServiceLocation;

	/// <summary>
	/// The view model for the investigation window
	/// </summary>
	public class InvestigationViewModel : ViewModelBase
	{
		/// <summary>
		/// Service to allow for window/view navigation
		/// </summary>
		private readonly IFrameNavigationService navigationService;

		/// <summary>
		/// The currently displayed investigation
		/// </summary>
		private InvestigateModel _currentInvestigation = null;
		
		/// <summary>
		/// The display mode (by resident or by care area)
		/// </summary>
		private string _currentMode = "";
		
		/// <summary>
		/// The filter option used to arrive at this investigation
		/// </summary>
		private string _listFilterOpt = "";

		/// <summary>
		/// A collection of investigations to show in the investigation pulldown
		/// </summary>
		private ObservableCollection<InvestigateModel> _pulloutData = null;

		/// <summary>
		/// A flat array/list of all investigations
		/// </summary>
		private List<InvestigateModel> _allInvestigations = null;

		/// <summary>
		/// Reference to the method used to generate investigtion reports 
		/// </summary>
		private ReportsGeneration _m_ReportsGen;

		/// <summary>
		/// The current suerveyor for the investigation
		/// </summary>
		private Surveyor _m_currentSurveyor = null;

		/// <summary>
		/// Type of surveyor (all or current)
		/// </summary>
		private string _m_surveyorType = null;
		
		/// <summary>
		/// Note window vs. resident window
		/// </summary>
		private string _notesMode = "Investigation";
		
		/// <summary>
		/// The vertical ratio of the investigation area (probes)
		/// </summary>
		private object _m_investDocSplitterHT = "*";

		/// <summary>
		/// The vertical ratio of the detail area (CEs)
		/// </summary>
		private object _m_ceListSplitterHT = "*";

		/// <summary>
		/// How should the probe list be displayed
		/// </summary>
		private Dictionary<string, string> _m_surveyorTypes = new Dictionary<string, string>(2);

		/// <summary>
		/// The command for navigating back
		/// </summary>
		private ICommand _exitCommand;
		
		/// <summary>
		/// The command for displaying a new investigation
		/// </summary>
		private ICommand _loadInvestigationCommand;

		/// <summary>
		/// The command for displaying the body map
		/// </summary>
		private ICommand _m_bodyMapCommand;
		
		/// <summary>
		/// The command for displaying the weight calculator window 
		/// </summary>
		private ICommand _weightCalculatorCommand;
		
		/// <summary>
		/// The command for saving an answer
		/// </summary>
		private ICommand _m_saveAnswerItemCommand;

		/// <summary>
		/// The command for saving a severity
		/// </summary>
		private ICommand _m_saveSeverityItemCommand;
		
		/// <summary>
		/// The command for saving task notes
		/// </summary>
		private ICommand _m_saveTaskNotesCommand;

		/// <summary>
		/// The command for saving resident notes
		/// </summary>
		private ICommand _m_saveResNotesCommand;

		/// <summary>
		/// The command for saving probe notes
		/// </summary>
		private ICommand _m_saveProbeNotesCommand;

		/// <summary>
		/// The command for  displaying the individual complaint records
		/// </summary>
		private ICommand _showComplaintDetailsCommand;

		/// <summary>
		/// Popup state open or closed
		/// </summary>
		private bool _isPopupOpen;

		/// <summary>
		/// The popup text to display
		/// </summary>
		private string _popupText;

		/// <summary>
		/// Initializes a new instance of the InvestigationViewModel class.
		/// </summary>
		public InvestigationViewModel(IFrameNavigationService navigationService)
		{
			this.navigationService = navigationService;
			_m_surveyorTypes.Add("Surveyor", "Current Surveyor");
			_m_surveyorTypes.Add("All", "All Surveyors");
			InitializeCommands();
		}

		#region View Model Methods

		/// <summary>
		/// Recieves parameters from the referring view
		/// </summary>
		public override void OnNavigateTo(ViewModelParameters parameters)
		{
			base.OnNavigateTo(parameters);
			// Receive the parameters from the other ViewMode
			_currentMode = (string)parameters["Mode"];
			_listFilterOpt = (string)parameters["FilterOpt"];
			_notesMode = "Investigation";

			// Gets the investigation for the mode(resident or invest)
			_currentInvestigation = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationDetail((InvestigateModel)parameters["Investigation"]);
			// Determine the surveyor type;

			SurveyorType = "All";

			// Set default to all options
			_m_currentSurveyor = null;
			if (_currentInvestigation.AssignedSurveyors != null)
			{
				// No break here, so if the staff id appears more than once, the last match wins.
				// The result is the same either way.
				foreach (Surveyor surveyor in _currentInvestigation.AssignedSurveyors)
				{
					if (surveyor.SurveyorID == App.StaffId)
					{
						// A fresh Surveyor is built from the investigation's keys. This is what
						// the notes save commands later send to SaveSurveyor.
						_m_currentSurveyor = new Surveyor() { EventId = CurrentInvestigation.EventID, InvestigateID = CurrentInvestigation.InvestigateID, SurveyorID = surveyor.SurveyorID, ResidentID = CurrentInvestigation.ResidentID };
						SurveyorType = "Surveyor";
					}
				}
			}

			// When returning from the body map for an investigation that was read-only, the
			// combined "All" view is restored even if the user is assigned.
			if ("BodyMap".Equals(navigationService.CurrentPageKey) && !CurrentInvestigation.IsEnabled)
			{
				SurveyorType = "All";
			}

			// Reload the answers using the current SurveyorType
			_reloadProbeAnswers(SurveyorType);
			
			// COMMDIS defaults are applied only when the user is an assigned surveyor, because the
			// saves they trigger write that surveyor's response.
			if (CurrentInvestigation.InvestigateID == "COMMDIS" && _m_currentSurveyor != null)
			{
				_loadDefaults();
			}
			
			this.loadPulloutData();
		}

		/// <summary>
		/// Initializes all of the commands used for this view
		/// </summary>
		protected void InitializeCommands()
		{
			this._exitCommand = new ViewCommand(o => this.navigationService.GoBack());
			this._loadInvestigationCommand = new ViewCommand(o => this.LoadInvestigation(o));
			this.TagListOrIJCommand = new ViewCommand(o =>
			{
				InvestigateModel.AnswerGroupItem answerItem = (InvestigateModel.AnswerGroupItem)o;
				this._tagListOrIJCommand(answerItem);
			});
			this.SelectDirectTagCommand = new ViewCommand(o =>
			{
				this._selectDirectTagCommand();
			});
			this.ChangeSurveyorCommand = new ViewCommand(o =>
			{
				// The command parameter is expected to be the surveyor-type selector. Its selected
				// key ("Surveyor" or "All") drives the reload.
				this._reloadProbeAnswers(((KeyValuePair<string, string>)((Selector)o).SelectedItem).Key);
			});
			this._m_saveAnswerItemCommand = new ViewCommand(o =>
			{
				InvestigateModel.AnswerGroupItem inAnsGrpItem = (InvestigateModel.AnswerGroupItem)o;
				this._saveAnswerItem(inAnsGrpItem);
			});
			this._m_saveSeverityItemCommand = new ViewCommand(o =>
			{
				InvestigateModel.AnswerGroupItem inAnsGrpItem = (InvestigateModel.AnswerGroupItem)o;
				this._saveTagSeverity(inAnsGrpItem);
			});
			this._m_saveTaskNotesCommand = new ViewCommand(o =>
			{
				InvestigationViewModel x = (InvestigationViewModel)o;
				// Save the notes for the current surveyor
				if (this._currentInvestigation.IsEnabled && this._m_currentSurveyor != null)
				{
					// The displayed documentation is the surveyor's own here, because saving is
					// allowed only when IsEnabled is true.
					this._m_currentSurveyor.Notes = this._currentInvestigation.InvestigativeDocumentation;
					// SaveSurveyor returns the combined all-surveyor text, which is cached for the
					// next switch to "All".
					this._currentInvestigation.AllInvestigativeDocumentation = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveSurveyor(this._m_currentSurveyor);
				}
			});
			this._m_saveResNotesCommand = new ViewCommand(o =>
			{
				InvestigationViewModel x = (InvestigationViewModel)o;
				// Save the resident notes for the current surveyor
				if (this._currentInvestigation.IsEnabled && this._m_currentSurveyor != null)
				{
					// The edited text is copied to the Staff field, so switching views does not
					// discard it.
					this._currentInvestigation.ResidentInfo.StaffResidentInvestigativeDocumentation = _currentInvestigation.ResidentInfo.ResidentInvestigativeDocumentation;
					ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationResidentNotes(this._currentInvestigation, App.StaffId);
				}
			});
			this._m_saveProbeNotesCommand = new ViewCommand(o =>
			{
				InvestigateModel.Probe inProbe = (InvestigateModel.Probe)o;
				if (this._currentInvestigation.IsEnabled)
				{
					inProbe.AllSurveyorNotes = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveCENotes(inProbe);
				}
			});
			this._m_bodyMapCommand = new ViewCommand(o =>
			{
				ViewModelParameters parameters = new ViewModelParameters(3);
				parameters.Add("Investigation", this._currentInvestigation.InvestigateID);
				parameters.Add("FacTask", null);
				parameters.Add("Resident", this._currentInvestigation.ResidentID);
				// The body map gets the read-only state, so it can match it, and on return
				// OnNavigateTo checks it again.
				parameters.Add("IsParentEnabled", this._currentInvestigation.IsEnabled);
				this.navigationService.NavigateTo("BodyMap", parameters);
			});

			this._weightCalculatorCommand = new ViewCommand(o =>
			{
				var window = new Bravilio.NH.Window.WeightCalculator();
				window.Owner = Application.Current.MainWindow;
				window.WeightCalcDetails = this.CurrentInvestigation.ResidentInfo.WeightCalcDetails;
				window.ShowDialog();
				// The results are written back after the modal dialog closes, including when it
				// was cancelled.
				this.CurrentInvestigation.ResidentInfo.WeightCalcText = window.WeightCalcString;
				this.CurrentInvestigation.ResidentInfo.WeightCalcDetails = window.WeightCalcDetails;
			});
		
			this.ShowPathwayDocCommand = new ViewCommand(o =>
			{
				this._showPathwayDoc(o);
			});

			this._showComplaintDetailsCommand = new ViewCommand(o => ShowComplaintDetails());
		}

		/// <summary>
		/// Cleans up any parameters that need to be captured
		/// </summary>
		public override void OnNavigateAway(ViewModelParameters parameters)
		{
			base.OnNavigateAway(parameters);
			parameters["Mode"] = this._currentMode;
			// These values go back to the referring view, so it can restore its filter and
			// selection.
			parameters["Investigation"] = this._currentInvestigation;
			parameters["FilterOpt"] = this._listFilterOpt;
		}
		#endregion

		/// <summary>
		/// Gets the requested InvestigateModel which is the main document to display.
		/// </summary>
		public InvestigateModel CurrentInvestigation
		{
			get { return _currentInvestigation; }
		}

		/// <summary>
		/// Gets the requested InvestigateModel.Probe set which will be displayed in its own sequential grid.
		/// </summary>
		public ObservableCollection<InvestigateModel.Probe> Probes
		{
			get { return _currentInvestigation.Probes; }
		}
		
		/// <summary>
		/// Gets the window title built from the display mode and the filter option.
		/// </summary>
		public string Title
		{
			get
			{
				if ("Resident".Equals(this._currentMode))
				{
					return "Investigation by Resident - " + this._listFilterOpt;

				}
				else
				{
					return "Investigation by Care Area - " + this._listFilterOpt;
				}
			}
		}

		/// <summary>
		/// Loades the pullout data.
		/// </summary>
		private void loadPulloutData()
		{
			// Remove existing data
			this._allInvestigations?.Clear();

			// By resident, the pullout lists that resident's investigations. Otherwise it lists
			// other residents with the same investigation.
			if (this._currentMode == "Resident" && this.CurrentInvestigation.AssociatedResidentGroup != null)
			{
				// If by resident, save all investigations for that resident
				this._allInvestigations = new List<InvestigateModel>(this.CurrentInvestigation.AssociatedResidentGroup.Investigations);
				
			}
			else if (this._currentMode != "Resident" && this.CurrentInvestigation.AssociatedInvestIdGroup != null)
			{
				// If by care area, save all residents for that investigation
				this._allInvestigations = new List<InvestigateModel>(this.CurrentInvestigation.AssociatedInvestIdGroup.Investigations);
			}

			// Query for CEs and additional fields to save cycles later while viewing investigations
			if (this._allInvestigations != null)
			{
				int size = this._allInvestigations.Count;
				var toRemove = new List<string>();
				for (int index = 0; index <= size - 1; index++)
				{
					if ("My Investigations".Equals(this._listFilterOpt))
					{
						// We need to exclude this as your current investigation will be part of the list but does not have an assigned surveyor
						// entry until it is opened
						if (_allInvestigations[index].AssignedSurveyors.FirstOrDefault(item => item.SurveyorID == App.StaffId) == null)
						{
							// Ids are collected here and removed after the loop, because the loop
							// indexes by the original count.
							toRemove.Add(_allInvestigations[index].NgsInvestigateId);
						}
					}
					// Each entry is replaced by the service's copy with CE data loaded, so later
					// switching does not query again.
					_allInvestigations[index] = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationCEs(_allInvestigations[index]);
				}
				foreach (string s in toRemove)
				{
					var remove = _allInvestigations.FirstOrDefault(it => it.NgsInvestigateId == s);
					_allInvestigations.Remove(remove);
				}
			}

			// The current investigation is always added, so the list is never empty and always
			// contains the open one.
			if (this._allInvestigations == null) { _allInvestigations = new List<InvestigateModel>(); } 
			_allInvestigations.Add(this._currentInvestigation);
			// Sort the investigations for the user
			if ("Resident".Equals(this._currentMode) == false)
			{
				// The care-area view sorts by resident last name, and entries with a null last
				// name go after those that have one.
				this._allInvestigations.Sort((x, y) => x?.ResidentInfo.LastName != null ? y?.ResidentInfo.LastName != null ? x.ResidentInfo.LastName.CompareTo(y.ResidentInfo.LastName) : -1 : y?.ResidentInfo.LastName != null ? 1 : 0);
			}
			else
			{
				// if the mode is resident then we need to sort the list of investigations
				this._allInvestigations.Sort((x, y) => x?.InvestigateName != null ? y?.InvestigateName != null ? x.InvestigateName.CompareTo(y.InvestigateName) : -1 : y?.InvestigateName != null ? 1 : 0);
			}

			// Remove existing data
			this._pulloutData?.Clear();

			// Collapse the list to an observable collection
			this._pulloutData = new ObservableCollection<InvestigateModel>(this._allInvestigations);
		}


		/// <summary>
		/// Gets all of the investigtion pullout data records.
		/// </summary>
		public ObservableCollection<InvestigateModel> PulloutData
		{
			get
			{
				// Remove and rebuild so we have an update list (in case the user just added it)
				// and make sure it has the last investigation so the user can select where they are
				// at in the pullout list
				this._allInvestigations.Remove(this._currentInvestigation);
				// Removing then adding keeps the current investigation in the list exactly once,
				// even after RefreshInvest replaced the reference.
				this._allInvestigations.Add(this._currentInvestigation);

				// Sort the investigations for the user
				if ("Resident".Equals(this._currentMode) == false)
				{
					this._allInvestigations.Sort((x, y) => x?.ResidentInfo.LastName != null ? y?.ResidentInfo.LastName != null ? x.ResidentInfo.LastName.CompareTo(y.ResidentInfo.LastName) : -1 : y?.ResidentInfo.LastName != null ? 1 : 0);
				}
				else
				{
					// if the mode is resident then we need to sort the list of investigations
					this._allInvestigations.Sort((x, y) => x?.InvestigateName != null ? y?.InvestigateName != null ? x.InvestigateName.CompareTo(y.InvestigateName) : -1 : y?.InvestigateName != null ? 1 : 0);
				}

				// Remove existing data
				this._pulloutData?.Clear();
				
				// Collapse the list to an observable collection
				this._pulloutData = new ObservableCollection<InvestigateModel>(this._allInvestigations);
				
				return this._pulloutData;
			}
		}

		/// <summary>
		/// Gets the currentMode
		/// </summary>
		public string CurrentMode
		{
			get
			{
				return this._currentMode;
			}
		}

		/// <summary>
		/// Gets and sets the _m_investDocSplitterHT value - used to setup the investigation splitter heighth
		/// </summary>
		public object InvestDocSplitterHT
		{
			get
			{
				return _m_investDocSplitterHT;
			}
			set
			{
				if (_m_investDocSplitterHT != value)
				{
					_m_investDocSplitterHT = value;
					this.RaisePropertyChanged("InvestDocSplitterHT");
				}
			}
		}

		/// <summary>
		/// Gets and sets the _m_ceListSplitterHT value - used to setup the probe splitter heighth
		/// </summary>
		public object CeListSplitterHT
		{
			get
			{
				return _m_ceListSplitterHT;
			}
			set
			{
				if (_m_ceListSplitterHT != value)
				{
					_m_ceListSplitterHT = value;
					this.RaisePropertyChanged("CeListSplitterHT");
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether use expansion.
		/// </summary>
		public bool UseExpansion
		{
			get
			{
				string inResult = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("InvestUseExpander");
				if (inResult == null)
				{
					// set to default if no saved data
					return true;
				}
				else
				{
					// Any saved value containing "Expand" means expanded. A missing setting also
					// defaults to expanded.
					if (inResult.Contains("Expand") == false)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether instruct expansion.
		/// </summary>
		public bool InstructExpansion
		{
			get
			{
				string inResult = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("InvestInstExpander");
				if (inResult == null)
				{
					// set to default if no saved data
					return true;
				}
				else
				{
					if (inResult.Contains("Expand") == false)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether addtnl inst expansion.
		/// </summary>
		public bool AddtnlInstExpansion
		{
			get
			{
				string inResult = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("InvestAddtnlInstExpander");
				if (inResult == null)
				{
					// set to default if no saved data
					return true;
				}
				else
				{
					if (inResult.Contains("Expand") == false)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			}
		}

		/// <summary>
		/// Gets and sets the notes mode
		/// </summary>
		public string NotesMode
		{
			get
			{
				return this._notesMode;
			}
			set
			{
				if (this._notesMode != value)
				{
					this._notesMode = value;
				}
			}
		}

		/// <summary>
		/// Gets and sets whether the investigation notes are shown
		/// </summary>
		public bool ShowInvestNotes
		{
			get
			{
				if (this._notesMode == "Investigation")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (value)
				{
					NotesMode = "Investigation";
				}
				// Setting false does not change the mode. Only selecting the other option switches
				// it.
				this.RaisePropertyChanged("ShowInvestNotes");
			}
		}

		/// <summary>
		/// Gets and sets whether the resident notes are shown
		/// </summary>
		public bool ShowResNotes
		{
			get
			{
				if (this._notesMode == "Resident")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			set
			{
				if (value)
				{
					NotesMode = "Resident";
				}
				this.RaisePropertyChanged("ShowResNotes");
			}
		}

		/// <summary>
		/// Gets a value indicating whether probe expansion.
		/// </summary>
		public bool ProbeExpansion
		{
			get
			{
				string inResult = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("InvestCEExpander");
				if (inResult == null)
				{
					// set to default if no saved data
					return true;
				}
				else
				{
					if (inResult.Contains("Expand") == false)
					{
						return false;
					}
					else
					{
						return true;
					}
				}
			}
		}

		/// <summary>
		/// Gets and sets the current surveyor
		/// </summary>
		public Surveyor CurrentSurveyor
		{
			get
			{
				return _m_currentSurveyor;
			}
			set
			{
				if (_m_currentSurveyor != value)
				{
					_m_currentSurveyor = value;
				}
			}
		}

		/// <summary>
		/// Gets the available surveyor types
		/// </summary>
		public Dictionary<string, string> SurveyorTypes
		{
			get
			{
				return _m_surveyorTypes;
			}
		}

		/// <summary>
		/// Gets and sets the selected surveyor type
		/// </summary>
		public string SurveyorType
		{
			get
			{
				return _m_surveyorType;
			}
			set
			{
				if (_m_surveyorType != value)
				{
					_m_surveyorType = value;
					this.RaisePropertyChanged("SurveyorType");
				}
			}
		}

    /// <summary>
    /// Gets and sets IsPopupOpen
    /// </summary>
    public bool IsPopupOpen
    {
      get => this._isPopupOpen;

      set
      {
        if (this._isPopupOpen == value)
        {
          return;
        }

        this._isPopupOpen = value;
        this.RaisePropertyChanged("IsPopupOpen");
      }
    }

    /// <summary>
    /// Gets and sets PopupText
    /// </summary>
    public string PopupText
    {
      get => this._popupText;

      set
      {
        if (this._popupText == value)
        {
          return;
        }

        this._popupText = value;
        this.RaisePropertyChanged("PopupText");
      }
    }

    /// <summary>
    /// Gets and sets TransferResidentID
    /// </summary>
    public string TransferResidentID { get; set; } = null;

    /// <summary>
    /// Gets and sets OtherInvests
    /// </summary>
    public ObservableCollection<InvestigateModel> OtherInvests { 
			get
			{
				ObservableCollection<InvestigateModel> otherInvests = null;
				if (this.CurrentInvestigation?.AssociatedInvestIdGroup?.Investigations != null)
				{
					otherInvests = new ObservableCollection<InvestigateModel>(this.CurrentInvestigation?.AssociatedInvestIdGroup?.Investigations);
				}
				return otherInvests;
			} 
		}

		#region Commands

		/// <summary>
		/// Gets the ExitCommand, which navigates back to the previous view
		/// </summary>
		public ICommand ExitCommand
		{
			get
			{
				return this._exitCommand;
			}
		}

		/// <summary>
		/// Gets the LoadInvestigationCommand.  This command is responsible for reloading the underlying
		/// data from the investigation left pullout window and redrawing the form.
		/// </summary>
		public ICommand LoadInvestigationCommand
		{
			get
			{
				return this._loadInvestigationCommand;
			}
		}

		/// <summary>
		/// Gets the BodyMapCommand.  This command is responsible for navigating to the body map.
		/// </summary>
		public ICommand BodyMapCommand
		{
			get
			{
				return this._m_bodyMapCommand;
			}
		}

		/// <summary>
		/// Gets the _weightCalculatorCommand command.  This command is responsible for launching the weight calculator window.
		/// </summary>
		public ICommand WeightCalculatorCommand
		{
			get
			{
				return this._weightCalculatorCommand;
			}
		}

		/// <summary>
		/// Gets or sets the navigate back command.
		/// </summary>
		public ICommand NavigateBackCommand { get; set; } = null;

		/// <summary>
		/// Gets or sets the tag list or/and ij command.
		/// </summary>
		public ICommand TagListOrIJCommand { get; set; } = null;

		/// <summary>
		/// Gets or sets the select direct tag command.
		/// </summary>
		public ICommand SelectDirectTagCommand { get; set; } = null;

		/// <summary>
		/// Gets or sets the change surveyor command.
		/// </summary>
		public ICommand ChangeSurveyorCommand { get; set; } = null;

		/// <summary>
		/// Gets or sets the add resident command.
		/// </summary>
		public ICommand AddResidentCommand { get; set; } = null;

		/// <summary>
		/// Gets or sets the remove resident command.
		/// </summary>
		public ICommand RemoveResidentCommand { get; set; } = null;

		/// <summary>
		/// Gets or sets the resident notes command.
		/// </summary>
		public ICommand ResidentNotesCommand { get; set; } = null;

		/// <summary>
		/// Gets or sets the show pathway doc command.
		/// </summary>
		public ICommand ShowPathwayDocCommand { get; set; } = null;

		/// <summary>
		/// Gets the SaveAnswerItem.  This command is responsible for saving the answer to the 
		/// database.
		/// </summary>
		public ICommand SaveAnswerItem
		{
			get { return this._m_saveAnswerItemCommand; }
		}

		/// <summary>
		/// Gets the SaveSeverityItem.  This command is responsible for saving the tag severity to the 
		/// database.
		/// </summary>
		public ICommand SaveSeverityItem
		{
			get { return this._m_saveSeverityItemCommand; }
		}
		
		/// <summary>
		/// Gets the command to save task notes
		/// </summary>
		public ICommand SaveTaskNotesCommand 
		{ 
			get { return this._m_saveTaskNotesCommand; } 
		}

		/// <summary>
		/// Gets the command to save resident notes
		/// </summary>
		public ICommand SaveResNotesCommand
		{
			get { return this._m_saveResNotesCommand; }
		}

		/// <summary>
		/// Gets the command to save probe notes
		/// </summary>
		public ICommand SaveProbeNotesCommand
		{
			get { return this._m_saveProbeNotesCommand; }
		}

		/// <summary>
		/// Gets the ShowComplaintDetailsCommand
		/// </summary>
		public ICommand ShowComplaintDetailsCommand => this._showComplaintDetailsCommand;

		#endregion

		#region Private Methods

		/// <summary>
		/// Defauls the investigation based on previous value
		/// </summary>
		private void _loadDefaults()
		{
			var closedRecord = ServiceLocator.Current.GetInstance<IResidentService>().GetClosedRecordCandidate(App.EventId, CurrentInvestigation.ResidentID);
			// This loops over a copy, because _saveAnswerItem can call _updateProbe, which
			// replaces entries in Probes while the loop is running.
			foreach (var probe in new ObservableCollection<InvestigateModel.Probe>(_currentInvestigation.Probes))
			{
				InvestigateModel.AnswerGroupItem defaultItem = null;
				var hasSelection = false;
				// CEs 01 and 02 default to NA only for closed-record code "10", and CEs 03 to 05
				// only for code "11". A CE that already has a checked answer is never overwritten.
				if ("01" == probe.ProbeID || "02" == probe.ProbeID)
				{
					if (closedRecord.ClosedRecordReviewCode == "10")
					{
						foreach (var answerItem in probe.AnswerGroup)
						{
							if (answerItem.Label == "NA")
							{
								defaultItem = answerItem;
							}
							if (answerItem.IsChecked)
							{
								hasSelection = true;
							}
						}
					}
				}
				if ("03" == probe.ProbeID || "04" == probe.ProbeID || "05" == probe.ProbeID)
				{
					if (closedRecord.ClosedRecordReviewCode == "11")
					{
						foreach (var answerItem in probe.AnswerGroup)
						{
							if (answerItem.Label == "NA")
							{
								defaultItem = answerItem;
							}
							if (answerItem.IsChecked)
							{
								hasSelection = true;
							}
						}
					}
				}
				if (defaultItem != null && !hasSelection)
				{
					// The item is checked before saving so that _saveAnswerItem treats it as a new
					// selection rather than a clear.
					defaultItem.IsChecked = true;
					_saveAnswerItem(defaultItem);
				}
			}
		}

		/// <summary>
		/// Presents the complaint details window.
		/// </summary>
		protected void ShowComplaintDetails()
		{
			var window = new ComplaintDetails();
			var viewModel = new ComplaintDetailsViewModel(this.navigationService);

			viewModel.NGSResidentId = this.CurrentInvestigation.ResidentID;

			window.DataContext = viewModel;
			window.Owner = Application.Current.MainWindow;
			window.ShowDialog();
		}

		/// <summary>
		/// Gets the probe from the CurrentInvestigation collection using the given probe id
		/// </summary>
		/// <param name="inProbeID">
		/// The probe id to serach for
		/// </param>
		/// <returns>
		/// The requested probe or exception otherwise
		/// </returns>
		private InvestigateModel.Probe _getProbe(string inProbeID)
		{
			// Find the probe for this grousp of answers
			InvestigateModel.Probe probe = null;
			for (int index = 0; index < (_currentInvestigation.Probes).Count; index++)
			{
				// Grab the probe that holds the answer list
				if (inProbeID == (_currentInvestigation.Probes)[index].ProbeID)
				{
					probe = (_currentInvestigation.Probes)[index];
					break;
				}
			}
			
			// Make sure we query the current list
			if (probe == null)
			{
				// Callers get their CE id from answer items of the current investigation, so a
				// miss means the list was replaced underneath them.
				throw new Exception("Could not find CE in current list of CEs.");
			}

			// Return what we have
			return probe;
		}

		/// <summary>
		/// Loads an investigation.
		/// </summary>
		/// <param name="o">
		/// The InvestigateModel object to be loaded.
		/// </param>
		public void LoadInvestigation(Object o)
		{
			InvestigateModel inInvestModel = (InvestigateModel)o;
			_currentInvestigation = ServiceLocator.Current.GetInstance<IInvestigateService>().GetInvestigationDetail(inInvestModel);

			// Determine the surveyor type;
			SurveyorType = "All";
			// Set default to all options
			_m_currentSurveyor = null;
			if (_currentInvestigation.AssignedSurveyors != null)
			{
				foreach (Surveyor surveyor in _currentInvestigation.AssignedSurveyors)
				{
					if (surveyor.SurveyorID == App.StaffId)
					{
						_m_currentSurveyor = new Surveyor() { EventId = CurrentInvestigation.EventID, InvestigateID = CurrentInvestigation.InvestigateID, SurveyorID = surveyor.SurveyorID, ResidentID = CurrentInvestigation.ResidentID };
						SurveyorType = "Surveyor";
					}
				}
			}		
			
			// Reload the answers using the current SurveyorType
			_reloadProbeAnswers(SurveyorType);

			// Refresh the pullout data
			this.loadPulloutData();

			this.RaisePropertyChanged("CurrentInvestigation");
			this.RaisePropertyChanged("Probes");
			this.RaisePropertyChanged("SurveyorTypes");
			this.RaisePropertyChanged("CurrentSurveyor");

			this.RaisePropertyChanged("InvestDocSplitterHT");
			this.RaisePropertyChanged("CeListSplitterHT");
			this.RaisePropertyChanged("SurveyorType");
			this.RaisePropertyChanged("PulloutData");
			this.RaisePropertyChanged("OtherInvests");
		}

		/// <summary>
		/// Populates the severity answer groups for the probe when needed
		/// </summary>
		private void _createSeverityGroups()
		{
			// Setup all the facility investigation completion statuses
			foreach (var probe in _currentInvestigation.Probes)
			{
				var inAnswerGr = new ObservableCollection<InvestigateModel.AnswerGroupItem>();
				InvestigateModel.AnswerGroupItem item = new InvestigateModel.AnswerGroupItem();
				item.InvestigateID = probe.InvestigateID;
				item.ProbeID = probe.ProbeID;
				// Severity items share the group "SV" plus the CE id, for example "SV03", so each
				// CE gets its own set of severity choices from 1 to 4.
				item.AppGroupID = "SV" + probe.ProbeID;
				item.DbGroupID = "1";
				item.AnswerID = "01";
				item.Label = "1";
				item.ItemValue = "1";
				inAnswerGr.Add(item);
				item = new InvestigateModel.AnswerGroupItem();
				item.InvestigateID = probe.InvestigateID;
				item.ProbeID = probe.ProbeID;
				item.AppGroupID = "SV" + probe.ProbeID;
				item.DbGroupID = "1";
				item.AnswerID = "02";
				item.Label = "2";
				item.ItemValue = "2";
				inAnswerGr.Add(item);
				item = new InvestigateModel.AnswerGroupItem();
				item.InvestigateID = probe.InvestigateID;
				item.ProbeID = probe.ProbeID;
				item.AppGroupID = "SV" + probe.ProbeID;
				item.DbGroupID = "1";
				item.AnswerID = "03";
				item.Label = "3";
				item.ItemValue = "3";
				inAnswerGr.Add(item);
				item = new InvestigateModel.AnswerGroupItem();
				item.InvestigateID = probe.InvestigateID;
				item.ProbeID = probe.ProbeID;
				item.AppGroupID = "SV" + probe.ProbeID;
				item.DbGroupID = "1";
				item.AnswerID = "04";
				item.Label = "4";
				item.ItemValue = "4";
				inAnswerGr.Add(item);
				probe.SeverityGroup = inAnswerGr;
				// "00" is the No response. If its answer allows more than one tag, or has no tag
				// list, the response is marked multi-tag, and no single severity is preselected.
				if (probe.Response != null && "00".Equals(probe.Response.ResponseCD))
				{
					foreach (var answerItem in probe.AnswerGroup)
					{
						if ("00".Equals(answerItem.ItemValue))
						{
							if ((answerItem.TagList != null && 1 < answerItem.TagList.Length) || answerItem.TagList == null)
							{
								probe.Response.MultiTag = "true";
								break;
							}
						}
					}
					if (probe.Response.Tags != null && probe.Response.Tags.Count > 0 && "false".Equals(probe.Response.MultiTag))
					{
						foreach (var severityItem in probe.SeverityGroup)
						{
							if (severityItem.ItemValue == probe.Response.Tags[0].SeverityStr)
							{
								severityItem.IsChecked = true;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Updates a given probe record with defualt severity levels
		/// </summary>
		/// <param name="newProbe">
		/// The probe to default values for
		/// </param>
		private void _updateProbe(InvestigateModel.Probe newProbe)
		{
			InvestigateModel.Probe oldProbe = null;
			for (int index = 0; index < (_currentInvestigation.Probes).Count; index++)
			{
				// Grab the probe that holds the answer list
				if ((_currentInvestigation.Probes)[index].ProbeID == newProbe.ProbeID)
				{
					oldProbe = (_currentInvestigation.Probes)[index];
					// UI-only state is carried over from the displayed probe, so replacing it with
					// the service's copy does not reset visibility, severity choices, multi-tag or
					// notes.
					newProbe.AllResponseCD = oldProbe.AllResponseCD;
					newProbe.CEVisible = oldProbe.CEVisible;
					newProbe.SeverityGroup = oldProbe.SeverityGroup;
					// This assumes both probes have a Response.
					newProbe.Response.MultiTag = oldProbe.Response.MultiTag;
					newProbe.StaffNotesHolder = oldProbe.StaffNotesHolder;
					newProbe.Notes = oldProbe.Notes;
					(_currentInvestigation.Probes)[index] = newProbe;
					break;
				}
			}
		}

		/// <summary>
		/// Save button on taglist and IJ popup window
		/// </summary>
		/// <param name="inAnswer">
		/// The answer to save from - needed to get a reference to the response for updating the tags
		/// </param>
		private void _tagListOrIJCommand(InvestigateModel.AnswerGroupItem inAnswer)
		{
			// An empty TagDisplay or "TAGS" opens the editable picker. Any other value just shows
			// the first cited tag in a viewer.
			if (inAnswer.TagDisplay == null || inAnswer.TagDisplay.Length == 0 || "TAGS".Equals(inAnswer.TagDisplay.ToUpper()))
			{
				var probe = this._getProbe(inAnswer.ProbeID);

				// Clean up these control names to get a title
				string title = null;
				TagPicker tagPicker = new TagPicker();

				// We need custom sort list only
				if (inAnswer.TagList != null && inAnswer.TagList.Length > 0)
				{
					// Limits the picker to the tags this answer may cite. An empty or null list
					// leaves the picker unrestricted.
					tagPicker.OnlyTheseTags = inAnswer.TagList.ToList();
				}

				// Populate selected, severity
				if (probe.Response.Tags != null)
				{
					var tags = probe.Response.Tags;
					var tagSels = new List<TagSeverity>(probe.Response.Tags.Count);
					foreach (var tag in tags)
					{
						TagSeverity tagSel = default(TagSeverity);
						tagSel.TagID = tag.TagCD;
						tagSel.Severity = tag.Severity;
						tagSels.Add(tagSel);
					}
					tagPicker.SelectedTags = tagSels;
				}
				else
				{
					// Create an empty tag item for processing
					probe.Response.Tags = new ObservableCollection<InvestigateModel.Response.Tag>();
				}
				// The CE question text is used as the window title, with line breaks removed.
				title = probe.Question.Replace("\r", "").Replace("\n", "");
				tagPicker.Title = title;

				// Turn off the Add/Remove group
				if (this.SurveyorType.Equals("All") || probe.Response.ResponseCD != "00")
				{
					// Tags can be changed only in the user's own view and only when the CE is
					// answered No ("00").
					tagPicker.IsModifiable = false;
				}
				else
				{
					tagPicker.IsModifiable = true;
				}

				// Displays the TagPicker window
				tagPicker.Owner = Application.Current.MainWindow;
				tagPicker.ShowDialog();

				// Deal with the results
				if (tagPicker.DialogResult == true)
				{
					List<TagSeverity> selectedTags = tagPicker.SelectedTags;

					// Remove everything not accounted for from the save item
					// First remove any thing that is no longer seleted
					foreach (var tag in probe.Response.Tags)
					{
						// TagSeverity is a struct, so FirstOrDefault returns a default value with
						// a null TagID rather than null when the tag is no longer selected.
						var p = selectedTags.FirstOrDefault(item => item.TagID == tag.TagCD);
						// if not found then remove it
						if (p.TagID == null)
						{
							// A severity of -1 marks the tag for deletion in the service call. The
							// RemoveAll below then drops these tags from the local list.
							tag.Severity = -1;
							ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationResponseTags(probe, tag);
						}
						else
						{
							if (p.Severity != tag.Severity)
							{
								tag.Severity = p.Severity;
								var updatedTag = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationResponseTags(probe, tag);
								tag.RevisionNum = updatedTag.RevisionNum;
							}
							// remove item from the selected tags list to reduce our maintenance set
							selectedTags.Remove(p);

						}
					}
					// The tags are copied before Clear, because newTags is built from this copy.
					// Clearing the original first would lose the surviving tags.
					List<InvestigateModel.Response.Tag> savedTags = new List<InvestigateModel.Response.Tag>(probe.Response.Tags);

					// Remove the deleted ones
					savedTags.RemoveAll(item => item.Severity == -1);
					probe.Response.Tags.Clear();
					var newTags = new ObservableCollection<InvestigateModel.Response.Tag>(savedTags);
					// Add anything new to the collection
					foreach (var tag in selectedTags)
					{
						var newtag = new InvestigateModel.Response.Tag();
						newtag.EventID = App.EventId;
						newtag.InvestigateID = this._currentInvestigation.InvestigateID;
						newtag.ProbeID = probe.ProbeID;
						newtag.StaffID = App.StaffId;
						newtag.GroupID = inAnswer.DbGroupID;
						newtag.ResponseCD = probe.Response.ResponseCD;
						newtag.TagCD = tag.TagID;
						newtag.Severity = tag.Severity;
						newtag.ResidentID = this._currentInvestigation.ResidentID;
						newTags.Add(ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationResponseTags(probe, newtag));
					}

					// Add the results to the answer list
					probe.Response.Tags = newTags;
					if (App.IsAccessibilityEnabled)
					{
						MessageBox.Show("Tag selection has been saved.", "Information");
					}
				}
				else
				{
					if (App.IsAccessibilityEnabled)
					{
						MessageBox.Show("Action has been canceled.", "Information");
					}
				}
			}
			else
			{
				// Clean up these control names to get a title
				string title = null;
				title = inAnswer.TagList[0].ToString();

				// Displays the TagPicker window
				TagViewer tagPicker = new TagViewer(title);
				tagPicker.Owner = Application.Current.MainWindow;
				tagPicker.ShowDialog();
			}
		}

		/// <summary>
		/// Save command on direct citation popup window
		/// </summary>
		private void _selectDirectTagCommand()
		{
			// Clean up these control names to get a title
			string title = null;
			TagPickerNoCite tagPicker = new TagPickerNoCite();

			if (this._currentInvestigation.Probes != null)
			{
				// Prepopulate the already selected tags
				var toAdd = new List<string>();
				foreach (var probe in this._currentInvestigation.Probes)
				{
					// Only make sure this one has been mark visible
					if (probe.CEVisible)
					{
						if (probe.AnswerGroup != null)
						{
							string[] inTagList = null;
							foreach (var answerItem in probe.AnswerGroup)
							{
								if (answerItem.Label == "No")
								{
									inTagList = answerItem.TagList;
								}

							}
							foreach (var answerItem in probe.AnswerGroup)
							{
								if (answerItem.IsChecked)
								{
									// The tags of the No answer are gathered for every visible CE
									// that has a checked answer, which prefills the picker.
									foreach (var tag in inTagList ?? new string[0])
									{
										toAdd.Add(tag);
									}
								}
							}
						}
					}
				}
				// Set the default selected tag values
				tagPicker.SelectedTags = toAdd;
			}

			// Set the default title
			title = "Select tags to investigate for direct citation.";
			tagPicker.Title = title;

			// Turn off the Add/Remove group
			if (this.SurveyorType.Equals("All"))
			{
				tagPicker.IsModifiable = false;
			}
			else
			{
				tagPicker.IsModifiable = true;
			}

			// Displays the TagPicker window
			tagPicker.Owner = Application.Current.MainWindow;
			tagPicker.ShowDialog();

			// Deal with the results
			if (tagPicker.DialogResult == true)
			{
				// Create a holding place for CEs that have direct cit and need the answers cleared
				var directProbes = new List<InvestigateModel.Probe>();

				// Grab the selected tags
				List<string> selectedTags = tagPicker.SelectedTags;

				// Get a list of all non marked tags
				var markedTags = new List<string>();
				foreach (var probe in this._currentInvestigation.Probes)
				{
					if (probe.CEVisible)
					{
						if (probe.AnswerGroup != null)
						{
							string[] inTagList = null;
							foreach (var answerItem in probe.AnswerGroup)
							{
								if (answerItem.Label == "No")
								{
									inTagList = answerItem.TagList;
								}
							}

							foreach (var answerItem in probe.AnswerGroup)
							{
								if (answerItem.IsChecked)
								{
									foreach (var tag in inTagList ?? new string[0])
									{
										var resultTag = selectedTags.FirstOrDefault(item => item == tag);
										// if not found then add to the removal list
										if (resultTag == null)
										{
											// These tags were prefilled but have now been
											// deselected, so their CEs' answers are cleared below.
											markedTags.Add(tag);
										}
										else
										{
											// remove item from the selected tags list to reduce our maintenance set
											selectedTags.Remove(resultTag);
										}
									}
								}
							}
						}
					}
				}

				// Remove marked values
				foreach (var probe in this._currentInvestigation.Probes)
				{
					string[] JResp = null;
					foreach (var answerItem in probe.AnswerGroup ?? new ObservableCollection<InvestigateModel.AnswerGroupItem>())
					{
						if (answerItem.Label == "No")
						{
							JResp = answerItem.TagList;
						}
					}


					// Now go through the marked list and clear answers
					foreach (var tag in JResp ?? new string[0])
					{
						var result = markedTags.FirstOrDefault(item => item == tag);
						if (result != null)
						{
							// A null ResponseCD clears the CE's answer. The severity checks are
							// cleared locally to match.
							probe.Response.ResponseCD = null;
							probe.Response.ResidentID = this._currentInvestigation.ResidentID;
							var tmp = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(probe, probe.Response, directProbes);
							if (tmp == null)
							{
								probe.Response.Tags = null;
							}
							if (probe.SeverityGroup != null)
							{
								foreach (var answerItem in probe.SeverityGroup)
								{
									answerItem.IsChecked = false;
								}
							}
						}
					}
				}

				// Now go through the unselected list and create manual cited items
				foreach (var probe in this._currentInvestigation.Probes)
				{
					if (probe.AnswerGroup != null)
					{
						string[] JResp = null;
						foreach (var answerItem in probe.AnswerGroup)
						{
							if (answerItem.Label == "No")
							{
								JResp = answerItem.TagList;
							}
						}
						bool isCEMarked = false;
						foreach (var tag in selectedTags)
						{
							var result = JResp?.FirstOrDefault(item => item == tag);
							if (result != null)
							{
								isCEMarked = true;
							}
						}
						if (isCEMarked == true)
						{
							InvestigateModel.Response newResponse = new InvestigateModel.Response();
							newResponse.EventID = App.EventId;
							newResponse.StaffID = App.StaffId;
							// "99" is the response code used for a CE marked for investigation by
							// direct citation, the same value the clear path in _saveAnswerItem
							// uses for INVEST CEs.
							newResponse.ResponseCD = "99";
							newResponse.ProbeID = probe.ProbeID;
							newResponse.GroupID = "1";
							newResponse.InvestigateID = this._currentInvestigation.InvestigateID;
							newResponse.ResidentID = this._currentInvestigation.ResidentID;
							ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(probe, newResponse, directProbes);
						}

					}
				}
				foreach (var probe in directProbes)
				{
					this._updateProbe(probe);
				}

				// reread the whole object and exit
				this.LoadInvestigation(this._currentInvestigation);

				if (App.IsAccessibilityEnabled)
				{
					MessageBox.Show("Tags have been saved.", "Information");
				}
			}
			else
			{
				if (App.IsAccessibilityEnabled)
				{
					MessageBox.Show("Action has been canceled.", "Information");
				}
			}
		}

		/// <summary>
		/// Re/loads an investigation's probes from the central data.
		/// </summary>
		/// <param name="inSelItem">
		/// The selected surveyor type to be re/loaded.
		/// </param>
		private void _reloadProbeAnswers(string inSelItem)
		{
			// Create severity groups if not existing for the probe
			_createSeverityGroups();
			switch (inSelItem)
			{
				// "All" stashes the surveyor's own notes into the Staff fields before showing the
				// combined text, and "Surveyor" restores from them. Running "Surveyor" without a
				// prior "All" shows whatever the Staff fields already hold.
				case "All":
					// For the CEs no changes are needed for the inv
					// doc as database is already set up to pull from
					// all surveyors and come down as joint pulled.
					_currentInvestigation.StaffInvestigativeDocumentation = _currentInvestigation.InvestigativeDocumentation;
					_currentInvestigation.InvestigativeDocumentation = _currentInvestigation.AllInvestigativeDocumentation;

					_currentInvestigation.ResidentInfo.StaffResidentInvestigativeDocumentation = _currentInvestigation.ResidentInfo.ResidentInvestigativeDocumentation;
					_currentInvestigation.ResidentInfo.ResidentInvestigativeDocumentation = _currentInvestigation.ResidentInfo.AllResidentInvestigativeDocumentation;

					// IsEnabled false makes the combined view read-only. The notes and CE-notes
					// save commands skip saving when it is false.
					_currentInvestigation.IsEnabled = false;
					break;
				case "Surveyor":
					_currentInvestigation.InvestigativeDocumentation = _currentInvestigation.StaffInvestigativeDocumentation;
					_currentInvestigation.ResidentInfo.ResidentInvestigativeDocumentation = _currentInvestigation.ResidentInfo.StaffResidentInvestigativeDocumentation;
					_currentInvestigation.IsEnabled = true;
					break;
			}
			
			// Stuff checked status into the answers
			foreach (var inProbe in (_currentInvestigation.Probes))
			{
				var hasInvest = false;
				var isChecked = false;
				String[] inTagList = null;
				switch (inSelItem)
				{
					case "All":	
						foreach (var inAnswerItem in inProbe.AnswerGroup)
						{	
							inAnswerItem.IsChecked = false;
							// In the combined view, the checked answer is the highest response
							// across surveyors rather than this user's response.
							if (inProbe.HighestResponseCD != null && inProbe.HighestResponseCD.Equals(inAnswerItem.ItemValue))
							{
								inAnswerItem.IsChecked = true;
								if (!"TAGS".Equals(inAnswerItem.TagDisplay))
								{
									// AllResponseCD is left untouched when the highest answer is
									// the TAGS-display item.
									inProbe.AllResponseCD = inProbe.HighestResponseCD;
								}
							}
							// The TagList of the "00" (No) answer is remembered, so a single-tag
							// citation's severity can be shown below.
							if ("00".Equals(inAnswerItem.ItemValue))
							{
								inTagList = inAnswerItem.TagList;
							}
							inAnswerItem.IsEnabled = false;
							if (inAnswerItem.IsChecked)
							{
								isChecked = true;
							}
							if (inAnswerItem.Label == "INVEST")
							{
								hasInvest = true;
							}
						}
						// A CE that has an INVEST answer is visible only when one of its answers
						// is checked. A CE without one is always visible.
						if (hasInvest)
						{
							if (isChecked == true)
							{
								inProbe.CEVisible = true;
							}
							else
							{
								inProbe.CEVisible = false;
							}
						}
						else
						{
							inProbe.CEVisible = true;
						}

						// Pickup the high severity
						if (inProbe.SeverityGroup != null)
						{
							foreach (var inAnswerItem in inProbe.SeverityGroup)
							{
								// Need to clear previous record selection first
								inAnswerItem.IsChecked = false;
								// Check for single tag
								if (inTagList != null && 1 == inTagList.Length)
								{
									// Check for maximum value which indicates that the 
									// user has selected the highest significance for a citation
									if (inProbe.HighestTags != null && 1 == inProbe.HighestTags.Count)
									{
										if (inTagList[0].Equals(inProbe.HighestTags[0].TagCD))
										{
											if (inAnswerItem.ItemValue == inProbe.HighestTags[0].Severity.ToString())
											{
												inAnswerItem.IsChecked = true;
											}
										}
									}
								}
								inAnswerItem.IsEnabled = false;
							}
						}

						// Clean up any surveyor notes 
						inProbe.StaffNotesHolder = inProbe.Notes;
						inProbe.Notes = inProbe.AllSurveyorNotes;
						break;
					case "Surveyor":
						foreach (var inAnswerItem in inProbe.AnswerGroup)
						{							
							inAnswerItem.IsChecked = false;
							if (inProbe.Response.EventID != null && inProbe.Response.ResponseCD != null && inProbe.Response.ResponseCD.Equals(inAnswerItem.ItemValue))
							{
								inAnswerItem.IsChecked = true;
							}
							if ("00".Equals(inAnswerItem.ItemValue))
							{
								inTagList = inAnswerItem.TagList;
							}
							// AllResponseCD is cleared in the surveyor view, so only the combined
							// view carries the highest response.
							inProbe.AllResponseCD = null;
							inAnswerItem.IsEnabled = true;
							if (inAnswerItem.IsChecked)
							{
								isChecked = true;
							}
							if (inAnswerItem.Label == "INVEST")
							{
								hasInvest = true;
							}
						}
						if (hasInvest)
						{
							if (isChecked == true)
							{
								inProbe.CEVisible = true;
							}
							else
							{
								inProbe.CEVisible = false;
							}
						}
						else
						{
							inProbe.CEVisible = true;
						}

						// Pickup the high severity
						if (inProbe.SeverityGroup != null)
						{
							foreach (var inAnswerItem in inProbe.SeverityGroup)
							{
								// Need to clear previous record selection first
								inAnswerItem.IsChecked = false;
								// Check for the existing valid single tag shelf
								if ("false".Equals(inProbe.Response.MultiTag) && inProbe.Response.Tags != null && 1 == inProbe.Response.Tags.Count)
								{
									// Check for maximum value which indicates that the 
									// user has selected the highest significance for a citation
									if (inTagList != null && 1 == inTagList.Length && inTagList[0].Equals(inProbe.Response.Tags[0].TagCD))
									{
										if (inAnswerItem.ItemValue == inProbe.Response.Tags[0].Severity.ToString())
										{
											inAnswerItem.IsChecked = true;
										}
									}
								}
								inAnswerItem.IsEnabled = true;
							}
						}
						// Clean up any surveyor notes 
						inProbe.Notes = inProbe.StaffNotesHolder;
						break;
					default:
						// Only "All" and "Surveyor" are valid, matching the keys of
						// _m_surveyorTypes.
						throw new Exception("Unknown Display type");
					}
				
				// Trigger update
				this.RaisePropertyChanged("Probes");
			}
		}

		/// <summary>
		/// Saves an answer preference.
		/// </summary>
		/// <param name="inAnsGrpItem">
		/// The answer item.
		/// </param>
		private void _saveAnswerItem(InvestigateModel.AnswerGroupItem inAnsGrpItem)
		{
			var probe = this._getProbe(inAnsGrpItem.ProbeID);

			// Now save/update the response to the CE
			var resp = probe.Response;
			// Check for first response
			if (resp.EventID == null)
			{
				resp.EventID = _currentInvestigation.EventID;
				resp.StaffID = App.StaffId;
				// Placeholder name for a first-time response.
				resp.SurveyorName = "Unkown";
				resp.InvestigateID = _currentInvestigation.InvestigateID;
				resp.ProbeID = probe.ProbeID;
				resp.GroupID = inAnsGrpItem.DbGroupID;
				resp.ResidentID = _currentInvestigation.ResidentID;
			}
			// Now check if we are clearing the response or save the new value
			if (resp.GroupID == inAnsGrpItem.DbGroupID
					&& resp.ResponseCD == inAnsGrpItem.ItemValue
					&& inAnsGrpItem.IsChecked == false)
			{
				MessageBox.Show("You have just cleared the '" + inAnsGrpItem.Label + "' response for CE" + inAnsGrpItem.ProbeID + "!", "Response Cleared", MessageBoxButton.OK, MessageBoxImage.Warning);

				// Check for INVEST reponse and update accordingly
				if (probe.HasInvest == false)
				{
					resp.ResponseCD = null;
					resp.ResidentID = _currentInvestigation.ResidentID;
				}
				else
				{
					resp.ResponseCD = "99";
					resp.ResidentID = _currentInvestigation.ResidentID;
				}
			}
			else
			{
				resp.ResponseCD = inAnsGrpItem.ItemValue;
				resp.GroupID = inAnsGrpItem.DbGroupID;
				resp.ResidentID = _currentInvestigation.ResidentID;
			}

			// Save the answers
			List<InvestigateModel.Probe> hasDirectCitation = new List<InvestigateModel.Probe>();
			// The service fills hasDirectCitation with the CEs its save changed, and these are
			// merged into the local probes below.
			InvestigateModel.Response tmp = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationCEResponse(probe, resp, hasDirectCitation);
			if (tmp != null)
			{
				resp.NgsDefnInvestigateResponseID = tmp.NgsDefnInvestigateResponseID;
				// MultiTag is stored as the string "true" or "false", and other code compares
				// against these literals.
				resp.MultiTag = "TAGS".Equals(inAnsGrpItem.TagDisplay) ? "true" : "false";
			}

			// Clear tags/severity if the selection is set to no
			if (tmp == null || !"00".Equals(resp.ResponseCD))
			{
				resp.Tags = null;
			}
			// Clear the severity selection if the response is no longer N
			if (!"00".Equals(probe.Response.ResponseCD) && probe.SeverityGroup != null)
			{
				foreach (var item in probe.SeverityGroup)
				{
					item.IsChecked = false;
				}
			}

			// Update the local structure so the UI does not re-read from the DB
			foreach (var tmpProbe in hasDirectCitation)
			{
				this._updateProbe(tmpProbe);
			}

			// Update the UI completion flags
			this.RefreshInvest();

			// Refresh the pullout data
			this.RaisePropertyChanged("PulloutData");
		}

		/// <summary>
		/// Saves a tag severity.
		/// </summary>
		/// <param name="inAnsGrpItem">
		/// The severity item.
		/// </param>
		private void _saveTagSeverity(InvestigateModel.AnswerGroupItem inAnsGrpItem)
		{
			var probe = this._getProbe(inAnsGrpItem.ProbeID);
			var resp = probe.Response;
			// Only N has severity tag codes
			if ("00" != resp.ResponseCD)
			{
				return;
			}

			string inTagCD = null;
			foreach (var ansItem in probe.AnswerGroup)
			{
				// Severity applies only when the No answer cites exactly one tag. Multi-tag CEs
				// set severity through the tag picker instead.
				if ("00" == ansItem.ItemValue && ansItem.TagList != null && 1 == ansItem.TagList.Length )
				{
					inTagCD = ansItem.TagList[0];
					break;
				}
			}
			if (inTagCD == null)
			{
				return;
			}
			InvestigateModel.Response.Tag inTag = null;
			var tags = probe.Response.Tags;
			if (tags == null || tags.Count == 0)
			{
				// Create a new tag for the single tag code
				inTag = new InvestigateModel.Response.Tag();
				inTag.EventID = _currentInvestigation.EventID;
				inTag.StaffID = App.StaffId;
				inTag.TagCD = inTagCD;
				inTag.InvestigateID = this._currentInvestigation.InvestigateID;
				inTag.ProbeID = probe.ProbeID;
				inTag.GroupID = inAnsGrpItem.DbGroupID;
				inTag.ResidentID = this._currentInvestigation.ResidentID;
				inTag.ResponseCD = "00";
				// ItemValue is always one of "1" to "4" from _createSeverityGroups, so int.Parse
				// sees only those values.
				inTag.Severity = int.Parse(inAnsGrpItem.ItemValue);
			}
			else
			{
				// First make sure tag matches any that we have now selected
				inTag = tags[0];
				if (inAnsGrpItem.IsChecked == false)
				{
					// Unchecking the current severity marks the tag with -1 so the service deletes
					// it. A null return means it was removed.
					inTag.Severity = -1;
				}
				else
				{
					inTag.Severity = int.Parse(inAnsGrpItem.ItemValue);
				}
				inTag.ResidentID = this._currentInvestigation.ResidentID;
			}

			// Save the answers
			inTag = ServiceLocator.Current.GetInstance<IInvestigateService>().SaveInvestigationResponseTags(probe, inTag);
			// Otherwise update accordingly if deleted
			if (inTag == null)
			{
				probe.Response.Tags.Clear();
			}
			else
			{
				if (probe.Response.Tags == null)
				{
					probe.Response.Tags = new ObservableCollection<InvestigateModel.Response.Tag>();
				}
				else
				{
					probe.Response.Tags.Clear();
				}
				probe.Response.Tags.Add(inTag);
			}

			// Update the UI completion flags
			this.RefreshInvest();

			// Refresh the pullout data
			this.RaisePropertyChanged("PulloutData");
		}

		/// <summary>
		/// Updates the invest completed data statuses.
		/// </summary>
		private void RefreshInvest()
		{
			// Update the CompletionStatus object
			_currentInvestigation = ServiceLocator.Current.GetInstance<IInvestigateService>().RefreshInvestigationCompletion(_currentInvestigation);
		}

		/// <summary>
		/// Shows the pathway doc.
		/// </summary>
		/// <param name="o">
		/// The object to use to proceed
		/// </param>
		private void _showPathwayDoc(Object o)
		{
			// Build the areport name
			string reportKey = "InvTaskPw" + CurrentInvestigation.InvestigateID;
			// Setup the report generation object						
			if (this._m_ReportsGen == null)
			{
				this._m_ReportsGen = new ReportsGeneration();
			}

			// Locate the report for us to use
			ReportModel rptDef = null;
			foreach (ReportModel item in _m_ReportsGen.ReportList)
			{
				if (item.NgsReportID != null)
				{
					// The match is by substring, so the first report whose id contains the key
					// wins.
					if (item.NgsReportID.Contains(reportKey))
					{
						rptDef = item;
						// IsChecked selects which report runReports produces. It is reset
						// afterwards so the next run starts with nothing selected.
						rptDef.IsChecked = true;
						break;
					}
				}
			}
			// Check for a bad report key 
			if (rptDef == null)
			{
				// User is asking for something we can't fill
				MessageBox.Show("Unable to locate a Pathway document for this Investigation",
								"Report Error",
								MessageBoxButton.OK,
								MessageBoxImage.Warning);

				// Done
				return;
			}

			// Update progress bar and display report
			this._m_ReportsGen.runReports();

			// Disable the selection and move on
			rptDef.IsChecked = false;
		}

		#endregion

		#region scroller divider position methods

		/// <summary>
		/// Saves the scroller positions for next launch
		/// </summary>
		/// <param name="inInnerInsRowHT">
		/// The inner probe height
		/// </param>
		/// <param name="inProbeRowHT">
		/// The outer probe height
		/// </param>
		public void SaveScrollerPositions(double inInnerInsRowHT, double inProbeRowHT)
		{
			// Save the new position
			ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting(CurrentInvestigation.InvestigateID + ":investProbeRHt", inProbeRowHT.ToString());
			// The settings are keyed per investigation, for example an investigation id plus
			// ":invInnerInsHt".
			ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting(CurrentInvestigation.InvestigateID + ":invInnerInsHt", inInnerInsRowHT.ToString());
		}

		/// <summary>
		/// Gets the investigation splitter setting from central data
		/// </summary>
		public double getInvestDocSplitterSettingHT()
		{
			// Get the position
			string setting = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting(CurrentInvestigation.InvestigateID + ":investProbeRHt");
			// A missing setting or "0" uses the default ratio. Otherwise the saved text is parsed
			// with the current culture.
			if (setting != null && !"0".Equals(setting))
			{
				return Convert.ToDouble(setting);
			}
			else
			{
				return 0.5;
			}
		}

		/// <summary>
		/// Gets the CE splitter setting from central data
		/// </summary>
		public double getCESplitterSettingHT()
		{
			// Get the position
			string setting = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting(CurrentInvestigation.InvestigateID + ":invInnerInsHt");
			if (setting != null && !"0".Equals(setting))
			{
				return Convert.ToDouble(setting);
			}
			else
			{
				return 0.3;
			}
		}
		#endregion
	}
}
