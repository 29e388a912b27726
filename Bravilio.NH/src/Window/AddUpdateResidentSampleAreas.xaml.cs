namespace Bravilio.NH.Window
{
    /// <summary>
    /// Sample areas of a resident (AddUpdateResidentSampleAreasViewModel).
    /// </summary>
    public partial class AddUpdateResidentSampleAreas : BaseWindow
    {
        public AddUpdateResidentSampleAreas()
        {
            InitializeComponent();
        }
    }
}
