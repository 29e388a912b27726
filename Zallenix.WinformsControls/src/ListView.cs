namespace Zallenix.WinformsControls
{
    /// <summary>
    /// ListView Control
    /// </summary>
    public class ListView : Infragistics.Win.UltraWinListView.UltraListView
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ListView()
        {
        }
    }
}
