using Infragistics.Win.Misc;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// GirdBagLayoutPanel
    /// </summary>
    public class GridBagLayoutPanel : UltraGridBagLayoutPanel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GridBagLayoutPanel()
            : base()
        {
        }
    }
}
