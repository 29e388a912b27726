namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Formatted Link Label Control
    /// </summary>
    public class FormattedLinkLabel : Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public FormattedLinkLabel()
            : base()
        {
        }
    }
}
