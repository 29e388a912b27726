using Infragistics.Win.UltraWinEditors;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Color Picker
    /// </summary>
    public class ColorPicker : UltraColorPicker
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ColorPicker()
            : base()
        {
        }
    }
}
