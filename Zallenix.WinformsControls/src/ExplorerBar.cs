using Infragistics.Win.UltraWinExplorerBar;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// UltraExplorerBar
    /// </summary>
    public class ExplorerBar : UltraExplorerBar
    {
        /// <summary>
        /// Consctructor
        /// </summary>
        public ExplorerBar()
            : base()
        {
        }
    }
}
