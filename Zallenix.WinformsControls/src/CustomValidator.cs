/*
 * Lets the host form run its own check: the base class's validating event is passed on unchanged
 * to CustomValidatingEvent, whose handlers decide validity by setting e.Cancel.
 */
using System.ComponentModel;
using Infragistics.Win.Misc;
using System.Windows.Forms;

namespace Zallenix.WinformsControls
{
    public partial class CustomValidator : ValidatorBase
    {
        public CustomValidator()
        {
            _defaultErrorMessage = "Error";
            InitializeComponent();
            ControlValidatingEvent += new CancelEventHandler(CustomValidator_ControlValidatingEvent);
        }

        /// <summary>
        /// With no subscriber, nothing sets e.Cancel.
        /// </summary>
        void CustomValidator_ControlValidatingEvent(object sender, CancelEventArgs e)
        {
            if (CustomValidatingEvent != null)
                CustomValidatingEvent(sender, e);
        }

        public event CancelEventHandler CustomValidatingEvent;
    }
}
