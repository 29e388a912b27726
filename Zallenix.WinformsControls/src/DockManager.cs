using System.ComponentModel;
using Infragistics.Win.UltraWinDock;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// DockManager
    /// </summary>
    public class DockManager : UltraDockManager
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DockManager()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Containing Control</param>
        public DockManager(IContainer container)
            : base(container)
        {
        }
    }
}
