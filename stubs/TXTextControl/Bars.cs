// Stand-in for the TX Text Control library: the ruler bars and status bar are plain controls that
// the text control is linked to; they draw nothing of their own.
using System.Windows.Forms;

namespace TXTextControl
{
    public class RulerBar : Control
    {
        public RulerBarAlignment Alignment { get; set; }
    }

    public class StatusBar : Control
    {
    }
}
