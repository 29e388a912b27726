using Bravilio.NH.Model;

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
    }
}
