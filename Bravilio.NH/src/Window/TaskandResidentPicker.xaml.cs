using System;
using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.Model;
using Bravilio.NH.ViewModel;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Pick a facility task and residents to add to it (TaskandResidentPickerViewModel).
    /// </summary>
    public partial class TaskandResidentPicker : BaseWindow
    {
        public TaskandResidentPicker()
        {
            InitializeComponent();
        }

        /// <summary>Selection mode of the resident list: Extended, Single or Multiple.</summary>
        public string SelectionMode { get; set; }

        /// <summary>Task chosen.</summary>
        public string SelectedTaskId { get; set; }

        /// <summary>Residents chosen.</summary>
        public ResidentModel[] SelectedResidents { get; set; } = new ResidentModel[0];

        private void BaseWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (!string.IsNullOrEmpty(SelectionMode))
                residentGrid.SelectionMode = (DataGridSelectionMode)Enum.Parse(typeof(DataGridSelectionMode), SelectionMode);
        }

        /// <summary>
        /// Keeps the task and residents chosen, saves the changed On Report flags and, when asked,
        /// adds the surveyor to the task's surveyors.
        /// </summary>
        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            var vm = (TaskandResidentPickerViewModel)DataContext;
            if (string.IsNullOrEmpty(vm.SelectedTaskId))
            {
                MessageBox.Show(this, "A facility task must be selected.", Title);
                return;
            }
            SelectedTaskId = vm.SelectedTaskId;
            SelectedResidents = new ResidentModel[residentGrid.SelectedItems.Count];
            residentGrid.SelectedItems.CopyTo(SelectedResidents, 0);
            vm.changeOnRptFlg();
            if (assignMe.IsChecked == true)
                vm._addSurveyorAssignment();
            DialogResult = true;
        }
    }
}
