/*
 * Code-behind for a user control that shows or hides a DataGrid row's details when an expander
 * inside that row changes, and records which column the user sorted by. Both expander handlers
 * climb the visual tree from the expander to its nearest DataGridRow and flip that row's
 * DetailsVisibility. The sorting handler stores the clicked column's header text in the field that
 * SortBy exposes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

using Bravilio.NH.Model;


namespace Bravilio.NH.View
{
    /// <summary>
    /// Interaction logic for WorkloadView.xaml
    /// </summary>
    public partial class WorkloadView : UserControl
    {
        string sortby = "Resident";
        public WorkloadView()
        {
            InitializeComponent();
        }

        private void Expander_Expanded(object sender, RoutedEventArgs e)
        {
            // Walks up through parent visuals until a DataGridRow is found; with no such ancestor
            // the loop ends at null and no row changes.
            for (Visual child = sender as Visual; child != null; child = VisualTreeHelper.GetParent(child) as Visual)
            {
                if (child is DataGridRow)
                {
                    DataGridRow row = (DataGridRow)child;
                    // Flips the row details rather than setting them visible, so each expand event
                    // reverses whatever state the row had.
                    row.DetailsVisibility = row.DetailsVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
                    return;
                }
            }
        }

        private void Expander_Collapsed(object sender, RoutedEventArgs e)
        {
            for (Visual child = sender as Visual; child != null; child = VisualTreeHelper.GetParent(child) as Visual)
            {
                if (child is DataGridRow)
                {
                    DataGridRow row = (DataGridRow)child;
                    // This is the same flip as on expand, so each collapse event also reverses the
                    // current state.
                    row.DetailsVisibility = row.DetailsVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
                    return;
                }
            }
        }

        private void InvestGrid_Sorting(object sender, DataGridSortingEventArgs e)
        {
            // Only the header text is recorded; e.Handled is left unset, so the grid still applies
            // its own sort.
            sortby = e.Column.Header.ToString();
        }
        public string SortBy
        {
            get { return this.sortby; }
            set
            {
                // No change notification is raised here, so bindings on SortBy do not see updates
                // made through this setter.
                if (this.sortby != value)
                {
                    this.sortby = value;
                }
            }
        }
    }
}
