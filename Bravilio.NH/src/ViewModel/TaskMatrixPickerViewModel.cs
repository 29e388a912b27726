/*
 * Supplies the matrix rows for one task. TaskId is set first, then each read of TaskMatrixRows
 * asks the facility task service for the rows of the current event, that task id and the current
 * staff id, and wraps them in a new collection.
 */
using System.Collections.ObjectModel;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using GalaSoft.MvvmLight;
using Microsoft.Practices.ServiceLocation;

namespace Bravilio.NH.ViewModel
{
    public class TaskMatrixPickerViewModel : ViewModelBase
    {
        private ObservableCollection<FacilityTaskModel.TaskMatrix> _currMatrixRows = null;

        private string _taskId = "";


        public TaskMatrixPickerViewModel()
        {

        }

        public ObservableCollection<FacilityTaskModel.TaskMatrix> TaskMatrixRows
        {
            get
            {
                var service = ServiceLocator.Current.GetInstance<IFacilityTaskService>();

                var matrixRows = service.GetTaskMatrix(App.EventId, _taskId, App.StaffId);
                _currMatrixRows = new ObservableCollection<FacilityTaskModel.TaskMatrix>(matrixRows);

                return _currMatrixRows;
            }
        }

        public string TaskId {
            get
            {
                return _taskId;
            }
            set
            {
                // Assigning the same id again does nothing. No change notification is raised in
                // either case, so a bound view uses a new id only when it next reads
                // TaskMatrixRows.
                if (_taskId == value)
                {
                    return;
                }
                _taskId = value;
            }
        }      

    }
}
