using Infragistics.Win.UltraWinGrid;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// UltraDropDown
    /// </summary>
    public class DropDown : UltraDropDown
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DropDown()
            : base()
        {
        }
    }
}
