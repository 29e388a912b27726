namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Number TextBox
    /// </summary>
    public class NumberTextBox : Infragistics.Win.UltraWinEditors.UltraNumericEditor
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NumberTextBox()
        {
        }
    }
}
