using Infragistics.Win.UltraWinEditors.UltraWinCalc;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// DropDown Calulator Control
    /// </summary>
    public class DropDownCalculator : UltraCalculatorDropDown
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public DropDownCalculator()
            : base()
        {
        }
    }
}
