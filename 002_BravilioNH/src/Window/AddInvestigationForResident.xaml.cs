namespace Bravilio.NH.Window
{
    /// <summary>
    /// Add investigations for a chosen resident (AddInvestigationForResidentViewModel).
    /// </summary>
    public partial class AddInvestigationForResident : BaseWindow
    {
        public AddInvestigationForResident()
        {
            InitializeComponent();
        }
    }
}
