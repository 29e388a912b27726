namespace Bravilio.NH.Window
{
    /// <summary>
    /// Payroll-based journal details.
    /// </summary>
    public partial class PBJDetails : BaseWindow
    {
        public PBJDetails()
        {
            InitializeComponent();
        }
    }
}
