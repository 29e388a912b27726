using Infragistics.Win.UltraWinGrid;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Grid Control
    /// </summary>
    public class Grid : UltraGrid
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Grid()
            : base()
        {
        }
    }
}
