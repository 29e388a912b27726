using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.Model;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// One facility task: matrix, residents, critical elements with answers, severity, tags and
    /// notes, medication storage and administration (FacilityTaskViewModel). The heights of the
    /// resident and critical-element rows are kept per task as fractions of the page.
    /// </summary>
    public partial class FacilityTaskView : UserControl
    {
        public FacilityTaskView()
        {
            InitializeComponent();
        }

        private void FacilityTaskView_Loaded(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as FacilityTaskViewModel;
            if (vm?.Task == null)
                return;
            // The view model selects the residents it adds in this grid.
            vm.ResidentDataGrid = residentGrid;

            double resident = vm.Task.ShowResidentList ? vm.getResidentSplitterSettingHT() : 0;
            double probe = vm.getInvestDocSplitterSettingHT();
            if (resident < 0 || resident >= 1)
                resident = vm.Task.ShowResidentList ? 0.25 : 0;
            if (probe <= 0 || probe >= 1)
                return;
            ResidentRow.Height = new GridLength(resident, GridUnitType.Star);
            ProbeRow.Height = new GridLength((1 - resident) * probe, GridUnitType.Star);
            NotesRow.Height = new GridLength((1 - resident) * (1 - probe), GridUnitType.Star);
        }

        private void FacilityTaskView_Unloaded(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as FacilityTaskViewModel;
            double total = ResidentRow.ActualHeight + ProbeRow.ActualHeight + NotesRow.ActualHeight;
            double lower = ProbeRow.ActualHeight + NotesRow.ActualHeight;
            if (vm?.Task == null || total <= 0 || lower <= 0)
                return;
            vm.SaveScrollerPositions(ResidentRow.ActualHeight / total, ProbeRow.ActualHeight / lower);
        }

        /// <summary>The view model reloads the answers of the surveyor type the user picked.</summary>
        private void SurveyorType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var vm = DataContext as FacilityTaskViewModel;
            if (vm != null && surveyorType.SelectedItem != null && (surveyorType.IsDropDownOpen || surveyorType.IsKeyboardFocusWithin))
                vm.ChangeSurveyorCommand.Execute(surveyorType);
        }

        /// <summary>A resident's type chosen by the user is saved (the command finds the row from the control).</summary>
        private void ResidentInfo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combo = (ComboBox)sender;
            if (combo.IsDropDownOpen || combo.IsKeyboardFocusWithin)
                (DataContext as FacilityTaskViewModel)?.SaveResidentInfoCommand.Execute(combo);
        }

        /// <summary>A resident's details are saved when the user leaves them.</summary>
        private void ResidentInfo_LostFocus(object sender, RoutedEventArgs e)
        {
            (DataContext as FacilityTaskViewModel)?.SaveResidentInfoCommand.Execute(sender);
        }

        /// <summary>A critical element's notes are saved when the user leaves them.</summary>
        private void ProbeNotes_LostFocus(object sender, RoutedEventArgs e)
        {
            var vm = DataContext as FacilityTaskViewModel;
            var probe = (sender as FrameworkElement)?.DataContext as FacilityTaskModel.Probe;
            if (vm != null && probe != null)
                vm.SaveProbeNotesCommand.Execute(probe);
        }
    }
}
