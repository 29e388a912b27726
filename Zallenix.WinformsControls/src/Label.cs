using Infragistics.Win.Misc;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// label
    /// </summary>
    public class Label : UltraLabel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Label()
            : base()
        {
        }
    }
}
