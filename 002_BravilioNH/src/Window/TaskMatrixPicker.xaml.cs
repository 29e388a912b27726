namespace Bravilio.NH.Window
{
    /// <summary>
    /// Task matrix of a facility task (TaskMatrixPickerViewModel).
    /// </summary>
    public partial class TaskMatrixPicker : BaseWindow
    {
        public TaskMatrixPicker()
        {
            InitializeComponent();
        }
    }
}
