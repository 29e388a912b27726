/*
 * Backs a handwriting canvas that shows one surveyor's pages of ink strokes, drawn over a body
 * outline for PULCER and ABUSE investigations and over lined paper otherwise. On navigation it
 * reads the investigation, resident and facility-task ids, loads the page list from the
 * handwriting service and builds the save command. The loaded page list, the one-based current
 * page number and the selected surveyor id are shared state. The paging commands, the stroke
 * property and the surveyor selector all read and rewrite that state. Most bound properties are
 * derived from the current page, so every change to the page number or page list is followed by
 * change notices for the dependent bindings. Choosing another surveyor reloads that person's pages
 * and recomputes whether the map may be edited.
 */
using Bravilio.Common;
using Bravilio.Common.Controls;
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight.CommandWpf;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Windows.Ink;
using System.Windows.Media.Imaging;

namespace Bravilio.NH.ViewModel
{
    /// <summary>
    /// Handles the Body Map View
    /// </summary>
    public class BodyMapViewModel : ViewModelBase
    {
        #region Private Fields

        /// <summary>
        /// When non-null, this picks the investigation table and key for loading pages, and it
        /// decides Title, WidthHeight and BackgroundImage. When null, _facTaskId is used instead.
        /// </summary>
        private string _investigateId;
        private string _residentId;
        private string _facTaskId;
        private BitmapSource _currentBitmap;
        private HandwritingPageList _handwritingPages;
        /// <summary>
        /// One-based index passed to GetPage; it is reset to 1 every time the page list is loaded.
        /// </summary>
        private int _currentPageNumber = 1;
        /// <summary>
        /// Built in OnNavigateTo, so SaveHandwritingCommand returns null until the first
        /// navigation.
        /// </summary>
        private ViewCommand _saveHandwritingCommand;
        private readonly IFrameNavigationService navigationService;
        private System.Windows.Controls.InkCanvasEditingMode _canvasEditMode = System.Windows.Controls.InkCanvasEditingMode.Ink;
        /// <summary>
        /// Starts as the logged-in staff id and changes only through SelectedSurveyor; page loads
        /// are keyed by it.
        /// </summary>
        private string _currStaffID = App.StaffId;
        private bool _mapEditable = true;

        #endregion Private Fields
        #region Constructor


        /// <summary>
        /// AllStaff is filled here, once per instance, before any navigation.
        /// </summary>
        public BodyMapViewModel(IFrameNavigationService navigationService) : base()
        {
            this.navigationService = navigationService;
            _buildAllStaff();
        }
        #endregion Constructor
        #region Navigation Methods

        /// <summary>
        /// The three id keys are cast without a ContainsKey check, while IsParentEnabled is
        /// optional and leaves IsParentEditable unchanged when absent.
        /// </summary>
        public override void OnNavigateTo(ViewModelParameters parameters)
        {
            base.OnNavigateTo(parameters);
            this._investigateId = (string)parameters["Investigation"];
            this._residentId = (string)parameters["Resident"];
            this._facTaskId = (string)parameters["FacTask"];

            if (parameters.ContainsKey("IsParentEnabled"))
                IsParentEditable = (bool)parameters["IsParentEnabled"];

            // Editability starts equal to the parent's; _reloadMapsForStaff may narrow it later
            // when another surveyor is chosen.
            IsMapEditable = IsParentEditable;

            // If an earlier visit switched to another surveyor, this setter reloads the pages for
            // the logged-in user; the load below then runs in every case.
            SelectedSurveyor = App.StaffId;

            // load the InvestigationBodySurveyorAssignment for the current resident
            if (_investigateId != null)
            {
                // The lookup key joins the investigation id and the resident id with "||", for
                // example investigation "PULCER" and resident "R1" give "PULCER||R1".
                _handwritingPages = ServiceLocator.Current.GetInstance<IHandwritingService>()
                                             .GetHandwritingDocs("NGS_INVST_SRVYRS", App.EventId, _currStaffID, this._investigateId + "||" + this._residentId);
            }
            else
            {
                _handwritingPages = ServiceLocator.Current.GetInstance<IHandwritingService>()
                                         .GetHandwritingDocs("NGS_FACTSK_SRVYRS", App.EventId, _currStaffID, _facTaskId);
            }
            _currentPageNumber = 1;

            // Only the current page is written, and only if it is dirty, together with
            // CurrentBitmap as the view last set it. Clearing the flag makes a repeated save a
            // no-op; pages left while dirty keep their flag.
            _saveHandwritingCommand = new ViewCommand(delegate (object o)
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
        #endregion

        #region Properties

        public ViewCommand SaveHandwritingCommand
        {
            get
            {
                return _saveHandwritingCommand;
            }
        }

        /// <summary>
        /// A new command is built on each read; it only steps navigation back and does not save the
        /// page.
        /// </summary>
        public ViewCommand NavigateBackCommand
        {
            get
            {
                return new ViewCommand(delegate (object o)
                {
                    navigationService.GoBack();
                });
            }
        }

        /// <summary>
        /// The Next command can move one page beyond MaxPageNumber, so in that case GetPage is
        /// asked for a number past the stored pages.
        /// </summary>
        public HandwritingPageModel CurrentPage
        {
            get
            {
                return _handwritingPages.GetPage(_currentPageNumber);
            }
        }

        public BitmapSource CurrentBitmap
        {
            get
            {
                return _currentBitmap;
            }
            set
            {
                if (!ReferenceEquals(_currentBitmap, value))
                {
                    _currentBitmap = value;
                    RaisePropertyChanged("CurrentBitmap");
                }
            }
        }

        /// <summary>
        /// The investigation id is tested first, then the facility-task id. For example, a null
        /// investigation, facility task "KITCHEN" and a read-only parent give "Kitchen Notes - Read
        /// Only".
        /// </summary>
        public string Title
        {
            get
            {
                string strTitle = null;
                if (_investigateId == "PULCER")
                {
                    strTitle = "Map Pressure Ulcers";
                }
                else if (_investigateId == "ABUSE")
                {
                    strTitle = "Map Abuse";
                }
                else if (_facTaskId == "DINING")
                {
                    strTitle = "Dining Notes";
                }
                else if (_facTaskId == "KITCHEN")
                {
                    strTitle = "Kitchen Notes";
                }
                else
                {   //If no patterns above are found, just use the default title
                    strTitle = "Drawing";
                }

                //If parent is read only the map is also read only to the user
                if (!IsParentEditable)
                    strTitle += " - Read Only";
                return strTitle;

            }
        }

        /// <summary>
        /// Returns 3 for every investigation id, ABUSE included.
        /// </summary>
        public int WidthHeight
        {
            get
            {

                var iVal = 3;
                if (_investigateId == "ABUSE")
                {
                    iVal = 3;
                }
                return iVal;
            }
        }


        public string BackgroundImage
        {
            get
            {
                string strReturn = "LinedPaper.PNG";
                if (_investigateId == "PULCER" || _investigateId == "ABUSE")
                {
                    strReturn = "BodyMap.PNG";
                }
                // The image is loaded as a pack resource from the Bravilio.Common assembly. Only
                // PULCER and ABUSE use the body outline; everything else gets lined paper.
                return "pack://application:,,,/Bravilio.Common;component/Resources/Images/" + strReturn;
            }
        }

        /// <summary>
        /// The getter and setter act on whichever page is current. Only assigning a different
        /// collection instance marks the page dirty; strokes added to the same collection in place
        /// never reach this setter.
        /// </summary>
        public StrokeCollection CurrentStrokes
        {
            get
            {
                return CurrentPage.Strokes;

            }

            set
            {
                if (!ReferenceEquals(CurrentPage.Strokes, value))
                {
                    CurrentPage.IsDirty = true;
                    CurrentPage.Strokes = value;
                    RaisePropertyChanged("CurrentStrokes");
                }

            }
        }

        public bool IsPreviousButtonEnabled
        {
            get
            {
                return _currentPageNumber > 1;
            }
        }

        /// <summary>
        /// Next is allowed while stored pages remain ahead, or on the last page when it is editable
        /// and has strokes. With MaxPageNumber 2: page 1 is enabled; page 2 with no strokes is
        /// disabled; page 2 with 5 strokes and editing on is enabled and leads to page 3.
        /// </summary>
        public bool IsNextButtonEnabled
        {
            get
            {
                if (_currentPageNumber < _handwritingPages.MaxPageNumber)
                    return true;
                else if (IsMapEditable && CurrentStrokes.Count > 0)
                    return true;
                else
                    return false;
            }
        }

        public string CurrentPageNumber
        {
            get
            {
                return _currentPageNumber.ToString();
            }
        }

        /// <summary>
        /// Decrements without its own bound check; IsPreviousButtonEnabled is what reports whether
        /// the number is above 1. The notices that follow make bindings re-read the strokes, the
        /// number and both button states.
        /// </summary>
        public ViewCommand PreviousButtonCommand
        {
            get
            {
                return new ViewCommand(delegate (Object o)
                {
                    _currentPageNumber--;
                    RaisePropertyChanged("CurrentStrokes");
                    RaisePropertyChanged("CurrentPageNumber");
                    RaisePropertyChanged("IsPreviousButtonEnabled");
                    RaisePropertyChanged("IsNextButtonEnabled");
                });
            }
        }

        public ViewCommand NextButtonCommand
        {
            get
            {
                return new ViewCommand(delegate (Object o)
                {
                    _currentPageNumber++;
                    RaisePropertyChanged("CurrentStrokes");
                    RaisePropertyChanged("CurrentPageNumber");
                    RaisePropertyChanged("IsPreviousButtonEnabled");
                    RaisePropertyChanged("IsNextButtonEnabled");
                });
            }
        }

        /// <summary>
        /// Each page's strokes are transcribed to text in the order the page list's Values yield
        /// them, one line per page. An empty list puts an empty string on the clipboard.
        /// </summary>
        public ViewCommand CopyToClipboardCommand
        {
            get
            {
                return new ViewCommand(delegate (Object o)
                {
                    string strBodyMap = "";
                    foreach (HandwritingPageModel pageModel in _handwritingPages.Values)
                    {
                        strBodyMap += InkCanvas.TranscribeStrokes(pageModel.Strokes);
                        strBodyMap += "\r\n";
                    }
                    System.Windows.Forms.Clipboard.SetText(strBodyMap);
                });
            }
        }

        /// <summary>
        /// Marks the page dirty after drawing, because in-place stroke edits bypass the
        /// CurrentStrokes setter. Next is re-evaluated because a page that now has strokes can
        /// enable it.
        /// </summary>
        public ViewCommand WritingDoneCommand
        {
            get
            {
                return new ViewCommand(delegate (Object o)
                {
                    CurrentPage.IsDirty = true;
                    RaisePropertyChanged("IsNextButtonEnabled");
                });
            }
        }


        #region Drawing Pad Properties
        /// <summary>
        /// This property and CanvasEditControl share _canvasEditMode, and either setter raises
        /// notices for both, so a binding to the enum and a binding to its name stay in step.
        /// </summary>
        public System.Windows.Controls.InkCanvasEditingMode CanvasEditMode
        {
            get
            { return _canvasEditMode; }
            set
            {
                if (_canvasEditMode != value)
                {
                    _canvasEditMode = value;
                    RaisePropertyChanged("CanvasEditMode");
                    RaisePropertyChanged("CanvasEditControl");
                }
            }
        }

        public string CanvasEditControl
        {
            get { return _canvasEditMode.ToString(); }
            set
            {
                // Enum.Parse matches names case-sensitively, for example "EraseByStroke". A name
                // that is not in the enum, or null, throws.
                System.Windows.Controls.InkCanvasEditingMode mode = (System.Windows.Controls.InkCanvasEditingMode)Enum.Parse(typeof(System.Windows.Controls.InkCanvasEditingMode), value);
                if (_canvasEditMode != mode)
                {
                    _canvasEditMode = mode;
                    RaisePropertyChanged("CanvasEditMode");
                    RaisePropertyChanged("CanvasEditControl");

                }
            }
        }

        /// <summary>
        /// Maps staff id to surveyor name for the current event.
        /// </summary>
        public Dictionary<string, string> AllStaff { get; set; }

        /// <summary>
        /// A different id reloads that staff member's pages and returns to page 1; setting the same
        /// id does nothing.
        /// </summary>
        public string SelectedSurveyor
        {
            get
            {
                return _currStaffID;
            }
            set
            {
                if (_currStaffID != value)
                {
                    _currStaffID = value;
                    _reloadMapsForStaff();
                    this.RaisePropertyChanged("SelectedSurveyor");
                    this.RaisePropertyChanged("CurrentStrokes");
                }
            }
        }

        public bool IsParentEditable { get; set; }

        public bool IsMapEditable
        {
            get { return _mapEditable; }
            set
            {
                if (_mapEditable != value)
                {
                    _mapEditable = value;
                    this.RaisePropertyChanged("IsMapEditable");
                }

            }
        }
        #endregion
        #endregion
        #region Private Methods
        /// <summary>
        /// Dictionary.Add throws if the team list repeats a StaffId.
        /// </summary>
        private void _buildAllStaff()
        {
            Dictionary<string, string> kvp = new Dictionary<string, string>();

            List<NgsSrvyTeamModel> teamsList = ServiceLocator.Current.GetInstance<INgsSrvyTeamService>()
                .GetNgsSrvyTeamForEventId(App.EventId);

            foreach (NgsSrvyTeamModel team in teamsList)
            {
                kvp.Add(team.StaffId, team.SurveyorName);
            }
            this.AllStaff = kvp;
        }
        /// <summary>
        /// Loads pages for _currStaffID the same way OnNavigateTo does.
        /// </summary>
        private void _reloadMapsForStaff()
        {
            UiServices.SetBusyState();
            // load the InvestigationBodySurveyorAssignment for the current resident
            if (_investigateId != null)
            {
                _handwritingPages = ServiceLocator.Current.GetInstance<IHandwritingService>().GetHandwritingDocs("NGS_INVST_SRVYRS", App.EventId, _currStaffID, this._investigateId + "||" + this._residentId);
            }
            else
            {
                _handwritingPages = ServiceLocator.Current.GetInstance<IHandwritingService>().GetHandwritingDocs("NGS_FACTSK_SRVYRS", App.EventId, _currStaffID, _facTaskId);
            }
            // The map is editable only when the parent is editable and the chosen surveyor is the
            // logged-in user. For example, with the parent editable, App.StaffId "A" and selection
            // "B", editing is off.
            IsMapEditable = this.IsParentEditable && (App.StaffId == this._currStaffID) ? true : false;
            _currentPageNumber = 1;
            // These notices refresh every binding that depends on the replaced page list and the
            // reset page number.
            RaisePropertyChanged("CurrentStrokes");
            RaisePropertyChanged("CurrentPageNumber");
            RaisePropertyChanged("IsPreviousButtonEnabled");
            RaisePropertyChanged("IsNextButtonEnabled");
        }
        #endregion
    } //Main Class ends.
}
