using System.Windows;
using System.Windows.Controls;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Task matrix of a facility task (TaskMatrixPickerViewModel): the rows the surveyor checks are
    /// saved on OK, and the caller reloads the task's critical elements.
    /// </summary>
    public partial class TaskMatrixPicker : BaseWindow
    {
        public TaskMatrixPicker()
        {
            InitializeComponent();
        }

        private void Row_Click(object sender, RoutedEventArgs e)
        {
            var box = (CheckBox)sender;
            ((FacilityTaskModel.TaskMatrix)box.DataContext).SelectSwitch = box.IsChecked == true ? 1 : 0;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            var service = ServiceLocator.Current.GetInstance<IFacilityTaskService>();
            foreach (FacilityTaskModel.TaskMatrix row in matrixList.Items)
            {
                service.SaveFacilityTaskMatrix(row);
            }
            DialogResult = true;
        }
    }
}
