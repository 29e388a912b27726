// Stand-ins for the smaller Infragistics types the repository names (calculation manager, dock
// manager, chart, formatted link label, list view, scroll bar element), written from the callers.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinCalcManager
{
    public partial class UltraCalcManager : Component
    {
        public UltraCalcManager() { }
        public UltraCalcManager(IContainer container) { if (container != null) container.Add(this); }
    }
}

namespace Infragistics.Win.UltraWinDock
{
    /// <summary>Dock manager component; the repository only creates it (no pane is given to it).</summary>
    public partial class UltraDockManager : Component
    {
        public UltraDockManager() { }
        public UltraDockManager(IContainer container) { if (container != null) container.Add(this); }
    }
}

namespace Infragistics.Win.UltraWinChart
{
    public partial class UltraChart : Control
    {
        public UltraChart() { }
    }
}

namespace Infragistics.Win.FormattedLinkLabel
{
    public partial class UltraFormattedLinkLabel : LinkLabel
    {
        public UltraFormattedLinkLabel() { }
    }
}

namespace Infragistics.Win.UltraWinListView
{
    public partial class UltraListView : System.Windows.Forms.ListView
    {
        public UltraListView() { View = System.Windows.Forms.View.Details; }
    }
}

namespace Infragistics.Win.UltraWinScrollBar
{
    /// <summary>The element of a scroll bar shown in a control.</summary>
    public partial class ScrollBarUIElement : UIElement
    {
        public ScrollBarUIElement(Orientation orientation) { Orientation = orientation; }
        public Orientation Orientation { get; private set; }
    }
}
