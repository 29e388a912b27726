namespace Bravilio.NH.Window
{
    /// <summary>
    /// Care areas of a resident (AddUpdateResidentCareAreasViewModel).
    /// </summary>
    public partial class AddUpdateResidentCareAreas : BaseWindow
    {
        public AddUpdateResidentCareAreas()
        {
            InitializeComponent();
        }
    }
}
