using Bravilio.NH.Model;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Bravilio.NH.Window
{
    public partial class ResidentPicker
    {
        /// <summary>
        /// Set by the caller before the window loads; BaseWindow_Loaded reads it only once, to show
        /// or hide the On Report column.
        /// </summary>
        private bool _m_onRptVisible = false;

        /// <summary>
        /// SelectionMode must be set before InitializeComponent, because the double-click handler
        /// compares it against "Single".
        /// </summary>
        public ResidentPicker()
        {
            // Default SelectionMode is Single
            SelectionMode = DataGridSelectionMode.Single.ToString();

            // Load the ResidentGrid
            InitializeComponent();
        }

        private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Hidden rather than Collapsed, so the column keeps its slot in the grid even when the
            // On Report flag is off.
            this.onRptCol.Visibility = OnReportVisible ? Visibility.Visible : Visibility.Hidden;
        }

        // NOTE: this is necessary to be able to reset the value of the _m_onRptVisible in the DataContext container (i.e. the ResidentPickerViewModel)
        private void BaseWindow_Unloaded(object sender, RoutedEventArgs e)
        {
            ((ViewModel.ResidentPickerViewModel)DataContext).AddClosedRecordResidents = false;
        }

        #region Properties

        /// <summary>
        /// Defines how selection works in ResCareGrid. Valid values are Extended, Single, Multiple.
        /// Extended : Allow selecting multiple items and using SHIFT or CTRL to modify selection.
        /// Single   : Allow only one item to be selected.
        /// Multiple : Allow selecting multiple items, SHIFT and CTRL do not modify the selection.
        /// The default value is Single.
        /// </summary>
        public string SelectionMode { get; set; }

        /// <summary>
        /// Selected Resident
        /// </summary>
        public ResidentModel SelectedResident { get; set; }

        /// <summary>
        /// Selected Residents
        /// </summary>
        public ResidentModel[] SelectedResidents
        {
            get
            {
                // Copies the grid's current selection into a new array, so with
                // SelectionMode="Single" in the XAML this holds at most one resident.
                ResidentModel[] residents = new ResidentModel[residentGrid.SelectedItems.Count];
                residentGrid.SelectedItems.CopyTo(residents, 0);
                return residents;
            }
        }

        public bool OnReportVisible
        {
            get
            {
                return _m_onRptVisible;
            }
            set
            {
                if (_m_onRptVisible != value)
                {
                    _m_onRptVisible = value;
                    // Only turning the flag on reaches the view model; turning it off leaves
                    // AddClosedRecordResidents as it is until the window unloads.
                    if (value)
                    {
                        var vm = this.DataContext as ViewModel.ResidentPickerViewModel;
                        // The Residents binding is refreshed so that the grid picks up the
                        // residents added by this flag.
                        vm.AddClosedRecordResidents = true;
                        vm.RaisePropertyChanged("Residents");
                    }
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// Event for Ok button
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            // The OK button sets DialogResult before the on-report flags are saved, so
            // changeOnRptFlg runs while the window is closing.
            SelectedResident = (ResidentModel)residentGrid.SelectedItem;
            DialogResult = true;

            if (OnReportVisible)
            {
                ((ViewModel.ResidentPickerViewModel)DataContext).changeOnRptFlg();
            }
        }

        /// <summary>
        /// Event for double-click of a grid cell
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        private void residentGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            IInputElement directlyOver = e.MouseDevice.DirectlyOver;

            // Only a double-click on a cell's content closes the dialog; double-clicks on headers
            // or empty grid space are ignored.
            if ("Single".Equals(SelectionMode) && directlyOver != null
                && directlyOver is FrameworkElement && ((FrameworkElement)directlyOver).Parent is DataGridCell)
            {
                SelectedResident = (ResidentModel)residentGrid.SelectedItem;
                DialogResult = true;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event for Enter press on a grid cell
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        private void residentGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            var element = e.OriginalSource as UIElement;
            // Enter always closes the dialog with whatever row is selected, even when no row is
            // selected, so SelectedResident can be null.
            if (e.Key == Key.Return && element != null)
            {
                e.Handled = true;
                SelectedResident = (ResidentModel)residentGrid.SelectedItem;
                DialogResult = true;
            }
            else
            {
                base.OnKeyDown(e);
            }
        }

        /// <summary>
        /// Event for On Report filter check box
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">event argument</param>
        private void onRptChkBx_Loaded(object sender, RoutedEventArgs e)
        {
            var chkBx = (CheckBox)sender;

            // Only a team leader can clear a flag that is already set: for anyone else, a checkbox
            // that loads as checked is disabled.
            if (!App.IsLeader)
            {
                if (chkBx.IsChecked.HasValue)
                {
                    if (chkBx.IsChecked.Value)
                    {
                        chkBx.IsEnabled = false;
                    }
                }
            }
        }
    }
}
