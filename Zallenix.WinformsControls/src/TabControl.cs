using Infragistics.Win.UltraWinTabControl;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Tab control
    /// </summary>
    public class TabControl : UltraTabControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TabControl()
            : base()
        {
        }
    }
}
