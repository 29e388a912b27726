/*
 * Exposes the Infragistics UltraChart in this library's namespace with no added behaviour.
 */
using Infragistics.Win.UltraWinChart;

namespace Zallenix.WinformsControls
{
    public class Chart : Infragistics.Win.UltraWinChart.UltraChart
    {
        public Chart()
        {

        }
    }
}
