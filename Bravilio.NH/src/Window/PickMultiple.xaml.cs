namespace Bravilio.NH.Window
{
    /// <summary>
    /// Pick several items of a list (PickMultipleViewModel).
    /// </summary>
    public partial class PickMultiple : BaseWindow
    {
        public PickMultiple()
        {
            InitializeComponent();
        }
    }
}
