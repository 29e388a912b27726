using System;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinEditors.UltraWinCalc;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// DateTime Picker
    /// </summary>
    public class DateTimePicker : UltraDateTimeEditor
    {
        /// <summary>
        /// Consctructor
        /// </summary>
        public DateTimePicker()
            : base()
        {
        }
    }
}
