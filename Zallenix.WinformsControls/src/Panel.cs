namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Panel
    /// </summary>
    public class Panel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Panel()
            : base()
        {
        }
    }
}
