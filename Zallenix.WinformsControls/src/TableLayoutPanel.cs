namespace Zallenix.WinformsControls
{
    /// <summary>
    /// TableLayoutPanel
    /// </summary>
    public class TableLayoutPanel : System.Windows.Forms.TableLayoutPanel
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public TableLayoutPanel()
            : base()
        {
        }
    }
}
