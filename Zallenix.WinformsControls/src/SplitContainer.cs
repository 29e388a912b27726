namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Container that divides its display area with a movable divider
    /// </summary>
    public class SplitContainer : System.Windows.Forms.SplitContainer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public SplitContainer()
            : base()
        {
        }
    }
}
