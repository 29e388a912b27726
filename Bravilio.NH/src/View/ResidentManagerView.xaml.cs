using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// The residents of the survey in a grid (ResidentManagerViewModel).
    /// </summary>
    public partial class ResidentManagerView : UserControl
    {
        public ResidentManagerView()
        {
            InitializeComponent();
        }

        /// <summary>Shows again the resident last opened from this list.</summary>
        private void ResidentManagerView_Loaded(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as ResidentManagerViewModel;
            if (viewModel == null)
                return;
            int index = viewModel.getLastSelectedResidentIndex();
            if (index >= 0 && index < residentGrid.Items.Count)
            {
                residentGrid.SelectedIndex = index;
                residentGrid.ScrollIntoView(residentGrid.Items[index]);
            }
        }

        /// <summary>The surveyor command reads the combo box and its row from the event.</summary>
        private void Surveyor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as ResidentManagerViewModel;
            if (viewModel != null && viewModel.SurveyorChangedCommand.CanExecute(e))
                viewModel.SurveyorChangedCommand.Execute(e);
        }
    }
}
