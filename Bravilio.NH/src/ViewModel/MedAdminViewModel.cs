/*
 * Backs a medication-administration screen that pairs a MedAdmin record with pages of handwritten
 * ink strokes for one surveyor. OnNavigateTo loads the record for the logged-in staff member, then
 * the handwriting pages keyed by that record's primary key, restores the two visibility settings
 * and builds the two save commands. Page navigation moves _currentPageNumber, and CurrentPage,
 * CurrentStrokes and the button states are all derived from it and _handwritingPages, so each move
 * raises their change notifications. Choosing another surveyor reloads both the record and the
 * pages, and the map is then editable only for the logged-in staff member's own work inside an
 * editable parent.
 */
using Bravilio.NH.Helpers;
using Bravilio.NH.Service;
using Bravilio.NH.Model;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Ink;
using Bravilio.Common.Controls;
using FacilityTaskModel = Bravilio.NH.Model.FacilityTaskModel;

namespace Bravilio.NH.ViewModel
{
	public class MedAdminViewModel : ViewModelBase
	{
		public string Title { get; set; } = "Med Admin";

		/// <summary>
		/// Starts at the logged-in staff ID, so when App.StaffId is unchanged the SelectedSurveyor
		/// assignment in OnNavigateTo finds no change and triggers no reload.
		/// </summary>
		private string _currStaffID = App.StaffId;

		private FacilityTaskModel.MedAdmin _medAdminData;
		private BitmapSource _currentBitmap;
		private HandwritingPageList _handwritingPages;
		/// <summary>
		/// One-based page index into _handwritingPages; IsPreviousButtonEnabled treats 1 as the
		/// first page.
		/// </summary>
		private Int32 _currentPageNumber = 1;
		private ViewCommand _saveMedAdminCommand;
		private ViewCommand _saveHandwritingCommand;
		private readonly IFrameNavigationService navigationService;
		private InkCanvasEditingMode _canvasEditMode = InkCanvasEditingMode.Ink;
		protected Boolean _isTextEditorVisible = true;
		protected Boolean _isHandwritingVisible = true;
		private Boolean _mapEditable = true;

		public MedAdminViewModel(IFrameNavigationService navigationService)
		{
			this.navigationService = navigationService;

			// The staff list is read for App.EventId once per instance, at construction, not on
			// each navigation.
			_buildAllStaff();
		}

		public override void OnNavigateTo(ViewModelParameters parameters)
		{
			base.OnNavigateTo(parameters);

			// Without this key IsParentEditable keeps its earlier value (false on a fresh
			// instance), and the title is left as it was.
			if (parameters.ContainsKey("IsParentEnabled"))
			{
				IsParentEditable = (Boolean)parameters["IsParentEnabled"];
				Title = IsParentEditable ? "Med Admin" : "Med Admin - Read Only";
			}

			// Ink editing follows the parent screen's setting here; _reloadMapsForStaff narrows it
			// further when another surveyor is chosen.
			IsMapEditable = IsParentEditable;

			SelectedSurveyor = App.StaffId;

			// The record must be loaded first, because its MedAdminPrimaryKey selects the
			// handwriting pages on the next line.
			this.MedAdminData = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetMedAdmin(App.StaffId);
			this._handwritingPages = ServiceLocator.Current.GetInstance<IHandwritingService>().GetHandwritingPages("NGS_FACTSK_SRVYRS", MedAdminData.MedAdminPrimaryKey);

			// Any stored value other than "0" counts as visible. The fields are set directly,
			// bypassing the setters, so loading neither writes the settings back nor raises change
			// notifications.
			this._isTextEditorVisible = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsMedAdminTextVisible") != "0";
			this._isHandwritingVisible = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("IsMedAdminHandVisible") != "0";
			// Each navigation starts on the first page.
			this._currentPageNumber = 1;

			// Saves the record passed as the command parameter and replaces MedAdminData with what
			// the service returns.
			this._saveMedAdminCommand = new ViewCommand((o) =>
			{
				MedAdminData = ServiceLocator.Current.GetInstance<IFacilityTaskService>().SaveMedAdmin((FacilityTaskModel.MedAdmin)o);
			});

			// Writes the current page together with CurrentBitmap only when it has unsaved ink,
			// then clears the flag so a repeated save does nothing.
			this._saveHandwritingCommand = new ViewCommand((o) =>
			{
				if (CurrentPage.IsDirty)
				{
					ServiceLocator.Current.GetInstance<IHandwritingService>().SaveHandwritingPage(CurrentPage, CurrentBitmap);
					CurrentPage.IsDirty = false;
				}
			});
		}

		public override void OnNavigateAway(ViewModelParameters parameters)
		{
			base.OnNavigateAway(parameters);
		}

		public FacilityTaskModel.MedAdmin MedAdminData
		{
			get { return _medAdminData; }
			set
			{
				if (_medAdminData != value)
				{
					_medAdminData = value;
					RaisePropertyChanged("MedAdminData");
				}
			}
		}

		public ViewCommand SaveMedAdminCommand
		{
			get { return _saveMedAdminCommand; }
		}

		public ViewCommand SaveHandwritingCommand
		{
			get { return _saveHandwritingCommand; }
		}

		public ViewCommand NavigateBackCommand
		{
			get
			{
				// A new command object is built on every read of this property.
				return new ViewCommand(o =>
				{
					this.navigationService.GoBack();
				});
			}
		}

		public HandwritingPageModel CurrentPage
		{
			get
			{
				// Reflects whatever page number and page list are current, so it changes after
				// navigation or a surveyor switch.
				return _handwritingPages.GetPage(_currentPageNumber);
			}
		}

		public BitmapSource CurrentBitmap
		{
			get { return _currentBitmap; }
			set
			{
				if (_currentBitmap != value)
				{
					_currentBitmap = value;
					RaisePropertyChanged("CurrentBitmap");
				}
			}
		}

		public StrokeCollection CurrentStrokes
		{
			get
			{
				return CurrentPage.Strokes;
			}
			set
			{
				// Compared by reference; a new collection marks the page dirty before it is
				// stored, so SaveHandwritingCommand will write it.
				if (CurrentPage.Strokes != value)
				{
					CurrentPage.IsDirty = true;
					CurrentPage.Strokes = value;
					RaisePropertyChanged("CurrentStrokes");
				}
			}
		}

		public Boolean IsPreviousButtonEnabled
		{
			get
			{
				return _currentPageNumber > 1;
			}
		}

		public Boolean IsNextButtonEnabled
		{
			get
			{
				// Moving forward is allowed within the existing pages, or one step past the last
				// when the map is editable and the current page has ink. For example, with
				// MaxPageNumber 3 and page 3 shown, Next is enabled only if IsMapEditable and
				// CurrentStrokes.Count > 0, leading to page 4.
				if (_currentPageNumber < _handwritingPages.MaxPageNumber) { return true; }
				if ((IsMapEditable) && (this.CurrentStrokes.Count > 0)) { return true; }
				return false;
			}
		}

		public String CurrentPageNumber
		{
			get
			{
				return _currentPageNumber.ToString();
			}
		}

		public ViewCommand PreviousButtonCommand
		{
			get
			{
				return new ViewCommand(o =>
				{
					// All four derived properties are raised because each is computed from
					// _currentPageNumber.
					this._currentPageNumber--;
					this.RaisePropertyChanged("CurrentStrokes");
					this.RaisePropertyChanged("CurrentPageNumber");
					this.RaisePropertyChanged("IsPreviousButtonEnabled");
					this.RaisePropertyChanged("IsNextButtonEnabled");
				});
			}
		}

		public ViewCommand NextButtonCommand
		{
			get
			{
				return new ViewCommand(o =>
				{
					this._currentPageNumber++;
					this.RaisePropertyChanged("CurrentStrokes");
					this.RaisePropertyChanged("CurrentPageNumber");
					this.RaisePropertyChanged("IsPreviousButtonEnabled");
					this.RaisePropertyChanged("IsNextButtonEnabled");
				});
			}
		}

		public ViewCommand CopyToClipboardCommand
		{
			get
			{
				return new ViewCommand(o =>
				{
					String tempString = String.Empty;

					// Each page's transcribed text is followed by CRLF, so pages land on separate
					// lines in the clipboard text.
					foreach (HandwritingPageModel tempPage in this._handwritingPages.Values)
					{
						tempString += Bravilio.Common.Controls.InkCanvas.TranscribeStrokes(tempPage.Strokes);
						tempString += "\r\n";
					}

					System.Windows.Forms.Clipboard.SetText(tempString);
				});
			}
		}

		public ViewCommand WritingDoneCommand
		{
			get
			{
				return new ViewCommand(o =>
				{
					// Signals a finished stroke: marks the page for saving and refreshes the Next
					// button, whose state depends on the stroke count.
					this.CurrentPage.IsDirty = true;
					this.RaisePropertyChanged("IsNextButtonEnabled");
				});
			}
		}

		public InkCanvasEditingMode CanvasEditMode
		{
			get { return _canvasEditMode; }
			set
			{
				if (_canvasEditMode != value)
				{
					_canvasEditMode = value;
					RaisePropertyChanged("CanvasEditMode");
					// Both names are raised from either setter so bindings to the enum and to its
					// string form stay in step.
					RaisePropertyChanged("CanvasEditControl");
				}
			}
		}

		public String CanvasEditControl
		{
			get { return _canvasEditMode.ToString(); }
			set
			{
				// Enum.Parse throws for a string that is not an InkCanvasEditingMode name.
				InkCanvasEditingMode tempValue = (InkCanvasEditingMode)Enum.Parse(typeof(InkCanvasEditingMode), value);
				if (_canvasEditMode != tempValue)
				{
					_canvasEditMode = tempValue;
					RaisePropertyChanged("CanvasEditMode");
					RaisePropertyChanged("CanvasEditControl");
				}
			}
		}

		public Boolean IsTextEditorVisible
		{
			get { return _isTextEditorVisible; }
			set
			{
				if (_isTextEditorVisible != value)
				{
					_isTextEditorVisible = value;
					RaisePropertyChanged("IsTextEditorVisible");
					ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("IsMedAdminTextVisible", _isTextEditorVisible ? "1" : "0");

					// Hiding the text editor forces handwriting visible, and the handwriting
					// setter does the reverse; the chained setter only recurses when it sets
					// false, so the chain stops after one step.
					if (_isTextEditorVisible == false)
					{
						this.IsHandwritingVisible = true;
					}
				}
			}
		}

		public Boolean IsHandwritingVisible
		{
			get { return _isHandwritingVisible; }
			set
			{
				if (_isHandwritingVisible != value)
				{
					_isHandwritingVisible = value;

					RaisePropertyChanged("IsHandwritingVisible");
					ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("IsMedAdminHandVisible", _isHandwritingVisible ? "1" : "0");

					if (_isHandwritingVisible == false)
					{
						this.IsTextEditorVisible = true;
					}
				}
			}
		}

		public Dictionary<String, String> AllStaff
		{
			get;
			set;
		}

		public String SelectedSurveyor
		{
			get { return _currStaffID; }
			set
			{
				// The reload runs before the notifications so bindings read the new surveyor's
				// strokes.
				if (_currStaffID != value)
				{
					_currStaffID = value;
					_reloadMapsForStaff();
					RaisePropertyChanged("SelectedSurveyor");
					RaisePropertyChanged("CurrentStrokes");
				}
			}
		}

		public Boolean IsParentEditable
		{
			get;
			set;
		}

		public Boolean IsMapEditable
		{
			get { return _mapEditable; }
			set
			{
				if (_mapEditable != value)
				{
					_mapEditable = value;
					RaisePropertyChanged("IsMapEditable");
				}
			}
		}

		private void _buildAllStaff()
		{
			Dictionary<String, String> tempStaffList = new Dictionary<String, String>();
			var staffList = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>().GetNgsSrvyTeamForEventId(App.EventId);
			foreach (var staff in staffList)
			{
				// Keyed by staff ID, the value SelectedSurveyor holds; Dictionary.Add throws if
				// the team list repeats a staff ID.
				tempStaffList.Add(staff.StaffId, staff.SurveyorName);
			}

			this.AllStaff = tempStaffList;
		}

		private void _reloadMapsForStaff()
		{
			UiServices.SetBusyState();
			// Loaded before the pages because its primary key is part of the lookup below; this
			// path also passes the event and surveyor IDs.
			this.MedAdminData = ServiceLocator.Current.GetInstance<IFacilityTaskService>().GetMedAdmin(this._currStaffID);
			this._handwritingPages = ServiceLocator.Current.GetInstance<IHandwritingService>().GetHandwritingDocs("NGS_FACTSK_SRVYRS", App.EventId, this._currStaffID, this.MedAdminData.MedAdminPrimaryKey);
			// Another surveyor's pages are read-only even when the parent screen is editable.
			this.IsMapEditable = (IsParentEditable && (this.SelectedSurveyor == App.StaffId));
			this._currentPageNumber = 1;
			this.RaisePropertyChanged("CurrentStrokes");
			this.RaisePropertyChanged("CurrentPageNumber");
			this.RaisePropertyChanged("IsPreviousButtonEnabled");
			this.RaisePropertyChanged("IsNextButtonEnabled");
		}
	}
}
