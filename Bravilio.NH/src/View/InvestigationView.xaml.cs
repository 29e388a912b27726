using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.Model;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// One investigation: instructions, critical elements with own or all surveyors' answers,
    /// severity, tags and notes (InvestigationViewModel). The heights of the instructions and
    /// critical-element rows are kept per investigation as fractions of the page.
    /// </summary>
    public partial class InvestigationView : UserControl
    {
        public InvestigationView()
        {
            InitializeComponent();
        }

        private void InvestigationView_Loaded(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as InvestigationViewModel;
            if (vm?.CurrentInvestigation == null)
                return;
            double ins = vm.getCESplitterSettingHT();
            double probe = vm.getInvestDocSplitterSettingHT();
            if (ins <= 0 || ins >= 1 || probe <= 0 || probe >= 1)
                return;
            InsRow.Height = new GridLength(ins, GridUnitType.Star);
            ProbeRow.Height = new GridLength((1 - ins) * probe, GridUnitType.Star);
            NotesRow.Height = new GridLength((1 - ins) * (1 - probe), GridUnitType.Star);
        }

        private void InvestigationView_Unloaded(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as InvestigationViewModel;
            double total = InsRow.ActualHeight + ProbeRow.ActualHeight + NotesRow.ActualHeight;
            double lower = ProbeRow.ActualHeight + NotesRow.ActualHeight;
            if (vm?.CurrentInvestigation == null || total <= 0 || lower <= 0)
                return;
            vm.SaveScrollerPositions(InsRow.ActualHeight / total, ProbeRow.ActualHeight / lower);
        }

        /// <summary>The view model reloads the answers of the surveyor type the user picked.</summary>
        private void SurveyorType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var vm = DataContext as InvestigationViewModel;
            if (vm != null && surveyorType.SelectedItem != null && (surveyorType.IsDropDownOpen || surveyorType.IsKeyboardFocusWithin))
                vm.ChangeSurveyorCommand.Execute(surveyorType);
        }

        /// <summary>A critical element's notes are saved when the user leaves them.</summary>
        private void ProbeNotes_LostFocus(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as InvestigationViewModel;
            var probe = (sender as FrameworkElement)?.DataContext as InvestigateModel.Probe;
            if (vm != null && probe != null)
                vm.SaveProbeNotesCommand.Execute(probe);
        }
    }
}
