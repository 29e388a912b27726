using Infragistics.Win.UltraWinEditors; 

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// ComboBox
    /// </summary>
    public class ComboBox : UltraComboEditor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ComboBox()
            : base()
        {
        }
    }
}
