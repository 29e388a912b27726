using Infragistics.Win.UltraWinEditors;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// FontName Editor
    /// </summary>
    public class FontNamePicker : UltraFontNameEditor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FontNamePicker()
            : base()
        {
        }
    }
}
