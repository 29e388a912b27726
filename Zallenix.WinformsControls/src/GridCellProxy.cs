using Infragistics.Win.UltraWinGrid;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Grid Cell Proxy
    /// </summary>
    public class GridCellProxy : UltraGridCellProxy
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GridCellProxy()
            : base()
        {
        }
    }
}
