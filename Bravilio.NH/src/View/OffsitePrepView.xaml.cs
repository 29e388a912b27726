using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Offsite preparation (OffsitePrepViewModel): survey information, staffing concerns,
    /// complaint residents and the initial pool.
    /// </summary>
    public partial class OffsitePrepView : UserControl
    {
        public OffsitePrepView()
        {
            InitializeComponent();
        }

        /// <summary>The quarter and year combo boxes: the command reads the combo box (by name) and its row from the event.</summary>
        private void Detail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as OffsitePrepViewModel;
            if (viewModel != null && viewModel.DetailChangedCommand.CanExecute(e))
                viewModel.DetailChangedCommand.Execute(e);
        }
    }
}
