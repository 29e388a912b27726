using System.ComponentModel;
using Infragistics.Win.UltraWinCalcManager;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Contains and maintains calculation related infragistics controls
    /// </summary>
    public class CalculatorManager : UltraCalcManager
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CalculatorManager()
            : base()
        {
        }

        /// <summary>
        /// Constuctor
        /// </summary>
        /// <param name="container"></param>
        public CalculatorManager(IContainer container)
            : base(container)
        {
        }
    }
}
