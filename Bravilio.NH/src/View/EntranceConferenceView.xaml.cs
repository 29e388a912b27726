using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Bravilio.NH.ViewModel;
using Bravilio.NH.Window;
using Bravilio.Common;
using Bravilio.Common.Controls;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight.Messaging;
using Bravilio.NH.Model;
using Microsoft.Practices.ServiceLocation;
using static Bravilio.NH.Model.NgsLogging;
using RichTextBox = Bravilio.Common.Controls.RichTextBox;

namespace Bravilio.NH.View
{
    public partial class EntranceConferenceView : UserControl
    {
        private object _m_insSplitterHT;
        private GridLengthConverter _m_gridLengthConverter = new GridLengthConverter();

        public EntranceConferenceView()
        {
            InitializeComponent();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            EntranceConferenceViewModel viewModel = ((EntranceConferenceView)sender).DataContext as EntranceConferenceViewModel;
            double totalSectionHeight = this.MainSection.ActualHeight;
            double splitterHeightPercent = -1;
            splitterHeightPercent = viewModel.getInsSplitterSettingHT();      
            // The saved setting is a fraction of the section height. For example, 0.4 of 500 px
            // gives a 200 px notes row.
            viewModel.InsSplitterHT = _m_gridLengthConverter.ConvertFrom(totalSectionHeight * splitterHeightPercent);
            this.DocRow.Height = (GridLength)_m_gridLengthConverter.ConvertFrom("*");
            
            //Place focus on session start for reader access.
            this.MainViewGrid.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
            ServiceLocator.Current.GetInstance<INgsLogService>().serverFileLog(LogLevel.INFO, "Entrance Conference Loaded");
            // Queued at ContextIdle, so the message is logged only after pending layout and render
            // work has run.
            this.Dispatcher.Invoke(() => {
                ServiceLocator.Current.GetInstance<INgsLogService>().serverFileLog(LogLevel.INFO, "Entrance Conference Rendered - 1st attempt");
            }, System.Windows.Threading.DispatcherPriority.ContextIdle);
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            //remember scroller positions if view unloads
            double totalSectionHeight = this.MainSection.ActualHeight;          
            EntranceConferenceViewModel viewModel = this.DataContext as EntranceConferenceViewModel;
            // The notes row is saved as a fraction of the section so that it scales when the view
            // is next loaded at another size. A zero section height would divide by zero here.
            viewModel.SaveScrollerPositions(InsRow.ActualHeight / totalSectionHeight);
        }

        //use recalculation of height of ECUC to share the amount of vertical space between the ECNotes/ArbNotes section and the 
        //NOIP generated document section.
        private void ECUC_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // A zero previous height is the first layout pass; it is skipped because the fraction
            // below would divide by zero.
            if(0d != e.PreviousSize.Height)
            {
                // Fraction of the old height that was lost, plus one pixel. Example: 600 to 540
                // gives (600-540+1)/600 ≈ 0.1017, so a 300 px InsRow becomes about 269.5 px. A
                // growing control gives a negative fraction and InsRow grows by the same share.
                double deltaHeight = (e.PreviousSize.Height - e.NewSize.Height + 1) / e.PreviousSize.Height;
                double newInsHeight = this.InsRow.ActualHeight - (this.InsRow.ActualHeight * deltaHeight);
                InsRow.Height = (GridLength)_m_gridLengthConverter.ConvertFrom(newInsHeight);
                // MainSection tracks the control's new height less 33 px, which is kept for the
                // header row above it.
                MainSection.Height = e.NewSize.Height - 33;                
            }
        }
        private void InsertResidentInfo_Executed(object target, ExecutedRoutedEventArgs e)
        {
            // Only runs when a rich text box has keyboard focus and the user is a team leader;
            // otherwise the command does nothing.
            if (Keyboard.FocusedElement is RichTextBox && App.IsLeader)
            {
                ResidentPicker resPicker = new ResidentPicker();
                resPicker.Owner = Application.Current.MainWindow;
                bool? dr = resPicker.ShowDialog();
                if (dr.HasValue && dr.Value)
                {
                    ((RichTextBox)Keyboard.FocusedElement).InsertText(" Resident # " + resPicker.SelectedResident.SurveyResidentNum + " ");
                    // The picked resident is flagged for the report as well as being named in the
                    // text.
                    ResidentPickerViewModel.SetOnReportFlag(new ResidentModel[] { resPicker.SelectedResident });

                    // Confirmation dialogs are shown only when accessibility mode is on.
                    if (App.IsAccessibilityEnabled)
                    {
                        MessageBox.Show("Resident text has been inserted.", "Information");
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
        }

        /// <summary>
        /// The entrance conference notes are bound to the rich text editor. If the user clicks
        /// on a control and the notes are updated, then the source updated event is raised and
        /// the notes are saved. Note that UI Lock issues were ignored since the entrance conference
        /// is held after the inservice.
        /// </summary>
        private void ECNotes_SourceUpdated( object sender, DataTransferEventArgs e )
        {
            RichTextEditor control = sender as RichTextEditor;

            // Don't save the notes from the window unload source update if we are exiting the
            // application. Causes problem when saving notes legal notes in key rooms
            if ( control.IsLoaded || ( control.IsInitialized && App.IsClosing ) )
            {
                BindingExpression bindingExpression = control.GetBindingExpression( RichTextEditor.RtfTextProperty );
                EntranceConferenceViewModel viewModel = this.DataContext as EntranceConferenceViewModel;
                // DataItem is the object bound to the editor's RTF text, and it is passed to the
                // save command as its parameter.
                if (viewModel.SaveNotesCommand.CanExecute(bindingExpression.DataItem))
                {
                    viewModel.SaveNotesCommand.Execute(bindingExpression.DataItem);
                }
            }
        }

        //Handle click on icon to minimize end of room split screen
         private void GridSplitterIcon_Click(object sender, RoutedEventArgs e)
        {
            // The icon shares the double-click toggle. It passes null event args, which that
            // handler never reads.
            GridSplitter_MouseDoubleClick(GridSplitter, null);
        }

        /// <summary>
        /// Event handler to switch between the resident/exit documents and the entrance documents.
        /// </summary>
        private void GridSplitter_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            //minimize or restore space of the section of EC Notes/Arb notes with GridSplitter       
            Grid mainGrid = this.GridSplitter.Parent as Grid;
            // A null value means the notes row is expanded. Collapsing stores the current InsRow
            // height here, and restoring reads it back and clears it, so the field doubles as the
            // toggle state.
            if (null == this._m_insSplitterHT)
            {
                //InsRow represents id of the containing row with GS for EcNotes + Attendees and ArbNotes.
                if (InsRow.Height.IsStar)
                {
                    // A star value above 1 is turned into a fixed pixel length for the restore. A
                    // star of 1 or less is kept as it is.
                    if (InsRow.Height.Value > 1)
                    {
                        _m_insSplitterHT = this._m_gridLengthConverter.ConvertFrom(InsRow.Height.Value);
                    }
                    else
                    {
                        _m_insSplitterHT = InsRow.Height;
                    }
                }
                else
                {
                    _m_insSplitterHT = InsRow.Height;
                }
                InsRow.Height = (GridLength)_m_gridLengthConverter.ConvertFrom(0);
                // With the notes row at zero, the documents get the grid height less 30 px, which
                // leaves room for the splitter row.
                this.DocRow.Height = (GridLength)_m_gridLengthConverter.ConvertFrom(mainGrid.ActualHeight - 30);
            }
            else
            {
                InsRow.Height = (GridLength)_m_insSplitterHT;
                _m_insSplitterHT = null;
                // The documents row goes back to star so it again shares the space with the
                // restored notes row.
                this.DocRow.Height = (GridLength)_m_gridLengthConverter.ConvertFrom("*");
            }
        }

        private void GridSplitter_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // While dragging, the move is swallowed once the pointer passes the bottom of
                // MainSection less the splitter row's height. This stops the splitter from being
                // dragged past the documents.
                if (e.GetPosition(this.InsRow).Y  > ((this.MainSection.ActualHeight) - (this.SplitterRow.ActualHeight)))
                {
                    e.Handled = true;
                    return;
                }
            }
            e.Handled = false;
        }

        /// <summary>
        /// Handles the pasting of an image by calling a local service method to save
        /// the image in a temporary location for UI display and then it is finally
        /// saved in the database if the parent document is not generated or if the 
        /// parent document is generated then the attachment will be deleted only when
        /// the generated document is saved.
        /// </summary>
        private void RichTextEditor_Pasting( object sender, DataObjectPastingEventArgs e )
        {
            DataObject pastingObject = e.DataObject as DataObject;
            // Non-DataObject pastes are left to the default paste.
            if ( null == pastingObject ) { return; }
            if ( pastingObject.ContainsImage() )
            {
                // The image is handled later through the dispatcher. The default paste is
                // cancelled so the image is not also inserted inline.
                this.Dispatcher.BeginInvoke( AttachmentService.PasteImageAction, pastingObject );
                e.CancelCommand();
            }
        }
        
    }
}
