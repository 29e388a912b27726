namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Tree control
    /// </summary>
    public class Tree : Infragistics.Win.UltraWinTree.UltraTree
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Tree()
        {
        }
    }
}
