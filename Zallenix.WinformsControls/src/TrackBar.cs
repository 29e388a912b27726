/*
 * Exposes the Infragistics track bar in this library's namespace unchanged.
 */
using Infragistics.Win.UltraWinEditors;

namespace Zallenix.WinformsControls
{
    public class TrackBar : Infragistics.Win.UltraWinEditors.UltraTrackBar
    {
        public TrackBar()
        {
        }
    }
}
