namespace Bravilio.NH.Window
{
    /// <summary>
    /// Add, update or delete a resident (AddUpdateResidentViewModel).
    /// </summary>
    public partial class AddUpdateResident : BaseWindow
    {
        public AddUpdateResident()
        {
            InitializeComponent();
        }
    }
}
