namespace Bravilio.NH.Window
{
    /// <summary>
    /// Add investigations for a resident (AddInvestigationViewModel).
    /// </summary>
    public partial class AddInvestigation : BaseWindow
    {
        public AddInvestigation()
        {
            InitializeComponent();
        }
    }
}
