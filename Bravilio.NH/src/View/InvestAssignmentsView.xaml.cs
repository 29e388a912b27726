using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.View
{
    /// <summary>
    /// Investigations and facility tasks by surveyor, name or area; surveyor assignment
    /// (InvestAssignmentsViewModel).
    /// </summary>
    public partial class InvestAssignmentsView : UserControl
    {
        public InvestAssignmentsView()
        {
            InitializeComponent();
        }

        /// <summary>The tree's selection picks the node whose investigations the grid shows.</summary>
        private void LevelTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var vm = DataContext as InvestAssignmentsViewModel;
            if (vm != null)
                vm.SelectedLevel = e.NewValue as InvestAssignmentsViewModel.Level;
        }
    }
}
