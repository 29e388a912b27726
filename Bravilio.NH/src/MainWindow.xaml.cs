/*
 * Runs the main shell window, which holds a navigation frame, a pull-out main menu, a zoom slider
 * and a surveyor notes panel under the frame. Another process can send an event id and a staff id
 * in a window message; when either differs from the current values, the window closes the notepad,
 * reloads the survey data and view models, and goes to the Home page. The heights of the frame row
 * and the notes row are saved in two fields and later restored as star ratios. A flag set when the
 * notes are hidden makes them visible again on the next activation, and the view model in DC
 * drives most of the other handlers.
 */
using System.Windows.Input;
using Bravilio.Common;
using Bravilio.NH.ViewModel;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Bravilio.NH.Service;
using System.Windows;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Collections.Generic;using System.Windows.Navigation;
using System.Windows.Interop;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Data;

namespace Bravilio.NH
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Layout the sender must use for the message payload: two fixed-length character buffers,
        /// marshalled with the platform's default character set.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct BravilioInfaceRecord
        {
            /// <summary>
            /// Fixed buffer of 7 characters, so the payload size depends on both SizeConst values
            /// and on the character width.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 7)]
            public string eventId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string staffId;
        }

        /// <summary>
        /// Managed mirror of the header passed in the message's lParam: a tag, a byte count and a
        /// pointer to the payload.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CopyDataStruct
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        /// <summary>
        /// The window's view model, read from DataContext; it is fetched again on each activation.
        /// </summary>
        private MainViewModel DC;
        private bool _rollSVNvisitility;

        public MainWindow()
        {
            InitializeComponent();
            
            DC = DataContext as MainViewModel;

            // Implicit styles keyed by Window do not apply to a derived window type, so the style
            // is looked up and assigned here.
            Style = (Style)FindResource(typeof(System.Windows.Window));

            WindowState = WindowState.Maximized;

            this.Closing += (s, e) =>
            {
                // Sets the app-wide closing flag and then shuts down the whole application, so
                // closing this window ends the program.
                App.IsClosing = true;
                Application.Current.Shutdown();
            };
            
            // reset the visibility of our expanders.
            InitialSurveyMenu.Visibility = Visibility.Visible;
            RevisitSurveyMenu.Visibility = Visibility.Collapsed;
            ROComparativeSurveyMenu.Visibility = Visibility.Collapsed;

            // hided closed record for ro comparative
            btnClosedRecord.Visibility = App.IsROComparativeSurvey ? Visibility.Collapsed : Visibility.Visible;
        }
        
        /// <summary>
        /// Treats a negative left margin on the pull-out as hidden: it shows the menu and focuses
        /// it, and otherwise hides it.
        /// </summary>
        private void ToggleNavigationMenuCommand_Executed(Object target, ExecutedRoutedEventArgs e)
        {
            // TOGGLE Main menu visibility
            if (MainMenuPullout.Margin.Left < 0)
            {
                (Resources["ShowMainMenu"] as Storyboard).Begin();
                MainMenu.Focus();
            }
            else
            {
                (Resources["HideMainMenu"] as Storyboard).Begin();
            }
        }

        public void ShowMenu()
        {
            (Resources["ShowMainMenu"] as Storyboard).Begin();
        }

        /// <summary>
        /// Hides an open menu on any navigation and cancels all Forward and Back navigation on the
        /// frame. Back is instead sent to the navigation service, and only when the current page
        /// has an element named "Back".
        /// </summary>
        private void MainFrame_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            // if the main menu isn't hidden .. hide it
            if (MainMenuPullout.Margin.Left >= 0)
            {
                (Resources["HideMainMenu"] as Storyboard).Begin();
            }

            // and cancel the default back behavios on the Frame
            if (e.NavigationMode == NavigationMode.Forward)
            {
                e.Cancel = true;
            }
            if (e.NavigationMode == NavigationMode.Back)
            {
                e.Cancel = true;
                var frame = (sender as ContentControl).Content as UserControl;

                // if we are going to navigate back -> back to library then let's do it.
                if (frame.FindName("Back") != null)
                {
                    ServiceLocator.Current.GetInstance<IFrameNavigationService>().GoBack();
                }
            }


        }

        private void LayoutSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Scales the whole layout by the slider value; for example, 1.25 enlarges by a quarter
            // and shows "125%".
            ScaleTransformRoot.ScaleX = LayoutSlider.Value;
            ScaleTransformRoot.ScaleY = LayoutSlider.Value;
            // ZoomLevel can be null here, so the label update is then skipped.
            if (ZoomLevel != null)
            {
                ZoomLevel.Text = string.Format("{0}%", (int)(LayoutSlider.Value * 100));
            }
        }

        private void ZoomInCommand_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ZoomInCommand_Executed(Object target, ExecutedRoutedEventArgs e)
        {
            ZoomIn(target, e);
        }

        private void ZoomIn(Object target, RoutedEventArgs args)
        {
            // The slider clamps Value to its Maximum, so repeated zooming stops at the limit;
            // ZoomOut is likewise held at Minimum.
            LayoutSlider.Value += LayoutSlider.SmallChange;
        }

        private void ZoomOutCommand_CanExecute(Object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void ZoomOutCommand_Executed(Object target, ExecutedRoutedEventArgs e)
        {
            ZoomOut(target, e);
        }

        private void ZoomOut(Object target, RoutedEventArgs args)
        {
            LayoutSlider.Value -= LayoutSlider.SmallChange;
        }

        /// <summary>
        /// Walks the visual tree depth first in pre-order, yielding every descendant of type T at
        /// any depth but never the parent itself. The walk is lazy and does nothing for a null
        /// parent.
        /// </summary>
        public static IEnumerable<T> FindChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent != null)
            {
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    foreach (T childOfChild in FindChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
            }
        }

        /// <summary>
        /// Gathers logical-tree descendants of type T into a list in pre-order; nodes that are not
        /// DependencyObjects are skipped along with their subtrees.
        /// </summary>
        public static List<T> GetLogicalChildCollection<T>(object parent) where T : DependencyObject
        {
            List<T> logicalCollection = new List<T>();
            GetLogicalChildCollection<T>(parent as DependencyObject, logicalCollection);
            return logicalCollection;
        }

        private static void GetLogicalChildCollection<T>(DependencyObject parent, List<T> logicalCollection) where T : DependencyObject
        {
            System.Collections.IEnumerable children = LogicalTreeHelper.GetChildren(parent);
            foreach (object child in children)
            {
                if (child is DependencyObject)
                {
                    DependencyObject depChild = child as DependencyObject;
                    if (child is T)
                    {
                        logicalCollection.Add(child as T);
                    }
                    GetLogicalChildCollection(depChild, logicalCollection);
                }
            }
        }

        /// <summary>
        /// The window handle exists only from this point, so the message hook is attached here.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);

            var source = PresentationSource.FromVisual(this) as HwndSource;
            source.AddHook(WndProc);
        }

        private IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Only message 74 is handled, and its lParam is read as a CopyDataStruct. While a
            // modal dialog such as the resident picker is open, the message is ignored but still
            // marked handled.
            if (msg == 74)
            {
                if (!ComponentDispatcher.IsThreadModal)
                {
                    try
                    {
                        CopyDataStruct copyData = (CopyDataStruct)Marshal.PtrToStructure(lParam, typeof(CopyDataStruct));
                        BravilioInfaceRecord newVals = new BravilioInfaceRecord();
                        // Unpacks the payload only when the byte count matches the record size
                        // exactly; any other size is dropped silently.
                        if (copyData.cbData == Marshal.SizeOf(newVals))
                        {
                            newVals = (BravilioInfaceRecord)Marshal.PtrToStructure(copyData.lpData, typeof(BravilioInfaceRecord));

                            // Reloads only when the event id or staff id has changed, so resending
                            // the same pair does nothing.
                            if (App.EventId != newVals.eventId || App.StaffId != newVals.staffId)
                            {
                                DC.CloseNotepad();

                                App.InitSurveyData(newVals.eventId, newVals.staffId);
                                ViewModelLocator.Init();
                                ServiceLocator.Current.GetInstance<IFrameNavigationService>().NavigateTo("Home");
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Queues the error box on the dispatcher, so the hook returns to the
                        // sender without waiting on a modal box.
                        Dispatcher.BeginInvoke(new Action(() => MessageBox.Show(this, ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Error)));
                    }
                }
                handled = true;
            }

            return IntPtr.Zero;
        }
        
        private void Window_Initialized(object sender, EventArgs e)
        {
            // Closes the splash screen at once, with no fade, when the window is initialized.
            App.SplashScreen.Close(new TimeSpan(0));
        }

        private void MainFrame_Navigated(object sender, NavigationEventArgs e)
        {
            // After each page load, refreshes the reports and restores the notes split.
            DC.RefreshReports();
            _resetSNheights();
        }

        private void Window_KeyEvent(object sender, KeyEventArgs e)
        {
            // Re-raises key events from elsewhere in the window on the frame, so its pages see
            // those keys too.
            if (e.Source != MainFrame)
            {
                MainFrame.RaiseEvent(e);
            }
        }

        /// <summary>
        /// Runs whenever the notes binding writes RtfText back to its source, saving the notes
        /// through the command with the bound item.
        /// </summary>
        private void editor_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            BindingExpression exp = editorSvrNotes.GetBindingExpression(Common.Controls.RichTextEditor.RtfTextProperty);
            if (DC.SaveSurveyorNotesCommand.CanExecute(exp.DataItem))
            {
                DC.SaveSurveyorNotesCommand.Execute(exp.DataItem);
            }
        }

        private void RichTextEditor_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            var dataObject = e.DataObject as DataObject;
            if (dataObject == null)
            {
                return;
            }
            // Image pastes are sent to the attachment service on a later dispatcher pass and the
            // default paste is cancelled. Other pastes, or data that is not a DataObject, go
            // through unchanged.
            if (dataObject.ContainsImage())
            {
                //current dispatcher messages have processed
                Dispatcher.BeginInvoke(AttachmentService.PasteImageAction, dataObject);
                //cancel the command
                e.CancelCommand();
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Reads DataContext again so that later calls use the current view model.
            DC = DataContext as MainViewModel;
            DC.RefreshSurveyorNotes();
            // The flag set by the sryrNotes2 click is consumed here, once: the notes become
            // visible and the saved split is restored below.
            if (_rollSVNvisitility)
            {
                if (!DC.SrvyrNotesVisible)
                {
                    DC.SrvyrNotesVisible = true;
                }
                _rollSVNvisitility = false;
            }
            _resetSNheights();
        }

        private void sryrNotes2_Click(object sender, RoutedEventArgs e)
        {
            _prevFrameRow = frameRow.ActualHeight;
            _prevNotesRow = srvrNoteRow.ActualHeight;
            // Saves the current heights, then sizes the frame row to the full layout height in
            // pixels, with no star suffix.
            frameRow.Height = (GridLength)_m_gridLengthConverter.ConvertFrom(LayoutRoot.ActualHeight);
     
            DC.SrvyrNotesVisible = false;
            _rollSVNvisitility = true;
        }

        private void snHideBtn_Click(object sender, RoutedEventArgs e)
        {
            ShutDownSurveyorNotes();
        }
        public void RestoreSVnotes()
        {
            DC.SrvyrNotesVisible = true;
            _resetSNheights();
        }

        public void ShutDownSurveyorNotes()
        {
            _prevFrameRow = frameRow.ActualHeight;
            _prevNotesRow = srvrNoteRow.ActualHeight;
            // Gives the frame a star height and the notes row 0 pixels, so the frame takes all the
            // space.
            frameRow.Height = (GridLength)_m_gridLengthConverter.ConvertFrom(LayoutRoot.ActualHeight + "*");
            srvrNoteRow.Height = (GridLength)_m_gridLengthConverter.ConvertFrom(0);
            DC.SrvyrNotesVisible = false;
        }

        /// <summary>
        /// Restores the saved split only when the notes are shown and the notepad is not. For
        /// example, saved heights of 600 and 200 become 600* and 200*, a 3:1 split.
        /// </summary>
        private void _resetSNheights()
        {
            if (DC.SrvyrNotesVisible && !DC.NotePadVisible)
            {
                // -1 means no heights have been saved yet, so the rows are left as they are.
                if (-1 != _prevFrameRow)
                {
                    frameRow.Height = (GridLength)_m_gridLengthConverter.ConvertFromString(_prevFrameRow + "*");
                    srvrNoteRow.Height = (GridLength)_m_gridLengthConverter.ConvertFromString(_prevNotesRow + "*");
                }
            }
        }
       
        private void InsertResidentInfo_Executed(Object target, ExecutedRoutedEventArgs e)
        {
            // Acts only when a RichTextBox has keyboard focus, but the text always goes into the
            // surveyor notes editor.
            if (Keyboard.FocusedElement is Common.Controls.RichTextBox)
            {
                Window.ResidentPicker picker = new Window.ResidentPicker();
                picker.Owner = this;
                var res = picker.ShowDialog();
                if (res.HasValue && res.Value == true)
                {
                    // For resident number 12, inserts " Resident # 12 " and flags that resident to
                    // appear on the report.
                    editorSvrNotes.InsertText(" Resident # " + picker.SelectedResident.SurveyResidentNum + " ");
                    ResidentPickerViewModel.SetOnReportFlag(new[] { picker.SelectedResident });
                }
            }
        }
        
        /// <summary>
        /// Starts at -1 so that _resetSNheights does nothing until a hide has saved real heights.
        /// </summary>
        private double _prevFrameRow = -1;
        private double _prevNotesRow = -1;
        private GridLengthConverter _m_gridLengthConverter = new GridLengthConverter();
    }
}
