using Infragistics.Win.Misc;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// DropDown Button Control
    /// </summary>
    public class DropDownButton : UltraDropDownButton
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DropDownButton()
            : base()
        {
        }
    }
}
