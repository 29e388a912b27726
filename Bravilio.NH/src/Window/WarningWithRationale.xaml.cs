namespace Bravilio.NH.Window
{
    /// <summary>
    /// Warning with a rationale to enter (WarningWithRationaleViewModel).
    /// </summary>
    public partial class WarningWithRationale : BaseWindow
    {
        public WarningWithRationale()
        {
            InitializeComponent();
        }
    }
}
