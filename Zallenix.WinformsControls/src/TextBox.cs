using Infragistics.Win.UltraWinEditors;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Wraps UltraTextEditor for backward compatibility
    /// </summary>
    public class TextBox : UltraTextEditor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TextBox()
            : base()
        {
            // Keeps the editor in edit mode at all times so it behaves like a standard text box.
            base.AlwaysInEditMode = true;
        }
    }
}
