using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.Model;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Closed record candidates: selection (with a rationale for deselecting system-selected
    /// ones), area of investigation, finalization (ClosedRecordViewModel).
    /// </summary>
    public partial class ClosedRecordView : UserControl
    {
        public ClosedRecordView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The command selects or deselects the resident (a cancelled rationale keeps it selected):
        /// the box then shows what was saved.
        /// </summary>
        private void Selected_Click(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            var resident = box.DataContext as ClosedRecordResidentModel;
            var vm = DataContext as ClosedRecordViewModel;
            if (resident == null || vm == null)
                return;
            vm.CRRSelectionCommand.Execute(resident);
            box.IsChecked = resident.ClosedRecordSelectedSwitch == 1;
        }

        /// <summary>An area chosen by the user is saved (the command reads the combo box).</summary>
        private void Area_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var combo = (ComboBox)sender;
            if (combo.IsDropDownOpen || combo.IsKeyboardFocusWithin)
                (DataContext as ClosedRecordViewModel)?.AreaValidateCommand.Execute(combo);
        }
    }
}
