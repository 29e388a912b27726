/*
 * Declares an empty internal class with no members or behavior.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;

namespace Zallenix.WinformsControls
{
    class Common
    {
    }
}
