using Infragistics.Win.Misc;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Group Box Control
    /// </summary>
    public class GroupBox : UltraGroupBox
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public GroupBox()
            : base()
        {
        }
    }
}
