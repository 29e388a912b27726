namespace Bravilio.NH.Window
{
    /// <summary>
    /// Complaint records of a resident (ComplaintDetailsViewModel).
    /// </summary>
    public partial class ComplaintDetails : BaseWindow
    {
        public ComplaintDetails()
        {
            InitializeComponent();
        }
    }
}
