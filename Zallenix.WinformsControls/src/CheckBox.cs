using Infragistics.Win.UltraWinEditors;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Check Box
    /// </summary>
    public class CheckBox : UltraCheckEditor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CheckBox()
            : base()
        {
        }
    }
}
