/*
 * Wraps the Infragistics toolbars manager, with a parameterless constructor and one that hands its
 * IContainer to the base class.
 */
using Infragistics.Win.UltraWinToolbars;
using System.ComponentModel;

namespace Zallenix.WinformsControls
{
    public class ToolbarsManager : Infragistics.Win.UltraWinToolbars.UltraToolbarsManager
    {
        public ToolbarsManager()
        {

        }

        public ToolbarsManager(IContainer container)
            : base(container)
        {
        }
    }
}
