using Infragistics.Win.Misc;
using System.ComponentModel;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Iteratable Popup control for holding other controls
    /// </summary>
    public class PopupControlContainer : UltraPopupControlContainer
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public PopupControlContainer()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container">Containining Control</param>
        public PopupControlContainer(IContainer container)
            : base(container)
        {
        }
    }
}
