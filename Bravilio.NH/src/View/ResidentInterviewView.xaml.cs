/*
 * Runs a resident interview screen with a pull-out panel, expandable care areas and rich text
 * editors. Clicking the pull-out, or starting a touch drag on it, runs a storyboard chosen by the
 * panel's right margin. During the drag the latest translation and velocity are stored in fields,
 * and inertia settings slow the panel down. Buttons jump to a care area by expanding its matching
 * expander. Each editor source update saves the bound care area through the view model's command.
 * Other handlers insert the current resident's number, reroute image pastes, move focus to the
 * weight field and scroll the care areas back to the top.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Bravilio.Common.Controls;
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.ViewModel;
using Bravilio.NH.Window;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Interaction logic for ResidentInterviewView.xaml
    /// </summary>
    public partial class ResidentInterviewView
    {
        /// <summary>
        /// Cumulative drag offsets and horizontal velocity, overwritten on each ManipulationDelta
        /// event.
        /// </summary>
        double cumulativeDeltaX;
        double cumulativeDeltaY;
        double linearVelocity;

        public ResidentInterviewView()
        {
            InitializeComponent();
        }

        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
        }

        private void Pullout_Click(object sender, RoutedEventArgs e)
        {
            // Pullout has been clicked (as opppose to manipulated). Start our "pull" or "hide" 
            // animation
            ((Storyboard)Resources[Pullout.Margin.Right < 0 ? "ShowPullout" : "HidePullout"]).Begin();
        }
   
        /// <summary>
        /// A touch drag toggles the panel just as a click does.
        /// </summary>
        private void Pullout_ManipulationStarting(object sender, ManipulationStartingEventArgs e)
        {
            ((Storyboard)Resources[Pullout.Margin.Right < 0 ? "ShowPullout" : "HidePullout"]).Begin();
            // Manipulation coordinates are measured against the whole view, and marking the event
            // handled stops it from bubbling further.
            e.ManipulationContainer = this;
            e.Handled = true;
        }

        private void Pullout_ManipulationCompleted(object sender, ManipulationCompletedEventArgs e)
        {
            
        }

        /// <summary>
        /// Stores cumulative values rather than per-event ones, so the fields always hold the total
        /// movement since the drag began.
        /// </summary>
        private void Pullout_ManipulationDelta(object sender, ManipulationDeltaEventArgs e)
        {
            cumulativeDeltaX = e.CumulativeManipulation.Translation.X;
            cumulativeDeltaY = e.CumulativeManipulation.Translation.Y;

            linearVelocity = e.Velocities.LinearVelocity.X;
        }

        private void Pullout_ManipulationInertiaStarting(object sender, ManipulationInertiaStartingEventArgs e)
        {
            // Decrease the velocity of the object.
            e.TranslationBehavior.DesiredDeceleration = 10.0 * 96.0 / (1000.0 * 1000.0);
            // Each value converts a rate per second squared into the units WPF uses per
            // millisecond squared. For example, 10 inches/s² × 96 DIP per inch ÷ 1,000,000 =
            // 0.00096 DIP/ms², and 0.1 inch/s² gives 0.0000096.
            e.ExpansionBehavior.DesiredDeceleration = 0.1 * 96 / (1000.0 * 1000.0);
            // 720 degrees/s² ÷ 1,000,000 = 0.00072 degrees/ms².
            e.RotationBehavior.DesiredDeceleration = 720 / (1000.0 * 1000.0);
            e.Handled = true;
        }

        private void JumpToCareArea(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is the care area it points to.
            var careArea = (CareAreaResponseModel)((Button)sender).DataContext;

            // jump to care area
            var itemsControl = (ItemsControl)FindName("CareAreas");
            // Items are matched by CareAreaId, not by reference. An item that is not a
            // CareAreaResponseModel makes the cast in the loop throw.
            foreach (CareAreaResponseModel item in itemsControl.ItemContainerGenerator.Items)
            {
                if (item.CareAreaId == careArea.CareAreaId)
                {
                    var presenter = itemsControl.ItemContainerGenerator.ContainerFromItem(item) as ContentPresenter;
                    // The container is null if it has not been generated yet, and the jump then
                    // stops.
                    if (presenter == null)
                        return;

                    // Assumes the item template's first visual child is the Expander.
                    var expander = VisualTreeHelper.GetChild(presenter, 0) as Expander;
                    if (expander == null)
                        return;

                    expander.IsExpanded = true;
                    expander.BringIntoView();
                }
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "The explicit cast to our view model will test the argument")]
        private void RichTextEditor_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var editor = sender as RichTextEditor;
            // I don't know why, but RTE notify something that it updated the source of resident with null data item
            if (!editor.IsLoaded)
            {
                return;
            }

            // DataItem is the object whose property RtfText is bound to; that object is what gets
            // saved.
            var binding = editor.GetBindingExpression(RichTextEditor.RtfTextProperty);
            var viewModel = DataContext as ResidentInterviewViewModel;
            // Saves only when the command allows it for that item, so each edit pushed to the
            // source may trigger one save.
            if (viewModel.SaveCareAreaCommand.CanExecute(binding.DataItem))
            {
                viewModel.SaveCareAreaCommand.Execute(binding.DataItem);
            }
        }

        /// <summary>
        /// Inserts the current resident's number at the caret of whichever Bravilio rich text box
        /// has focus. For example, number 12 gives " Resident # 12 ".
        /// </summary>
        private void InsertResidentInfo_Executed(object target, ExecutedRoutedEventArgs e)
        {
            if (Keyboard.FocusedElement is Bravilio.Common.Controls.RichTextBox)
            {
                ((Bravilio.Common.Controls.RichTextBox)Keyboard.FocusedElement ).InsertText(" " + "Resident # " + ((ResidentInterviewViewModel)DataContext).CurrentResident.SurveyResidentNum + " ");
            }
        }

        /// <summary>
        /// Same image-paste rerouting as in the citations view: images go to the attachment service
        /// and the default paste is cancelled.
        /// </summary>
        private void RichTextEditor_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            var dataObject = e.DataObject as DataObject;
            if (dataObject == null)
            {
                return;
            }
            if (dataObject.ContainsImage())
            {
                Dispatcher.BeginInvoke(AttachmentService.PasteImageAction, dataObject);
                e.CancelCommand();
            }
        }

        /// <summary>
        /// The skip command moves keyboard focus straight to the weight field.
        /// </summary>
        private void SkipMenuCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            WeightCalc.Focus();
        }

        private void CareAreas_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            // After we're done updating the source we scroll to the top
            CareAreasScroller.ScrollToTop();
        }
    }
}
