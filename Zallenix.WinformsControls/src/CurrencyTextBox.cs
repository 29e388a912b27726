using Infragistics.Win.UltraWinEditors;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Currency TextBox
    /// </summary>
    public class CurrencyTextBox : UltraCurrencyEditor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CurrencyTextBox()
        {
        }
    }
}
