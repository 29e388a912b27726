/*
 * Wraps the Infragistics UltraButton with a default size of 90 by 30 and a ButtonType setting.
 * ButtonType starts at Standard and can be set at construction or in the designer, where it
 * appears under the Zallenix category. The value is only stored and returned.
 */
using Infragistics.Win.Misc;
using System.ComponentModel;

namespace Zallenix.WinformsControls
{
    public class Button : UltraButton 
    {
        private ButtonsTypes _buttonType;

        public Button()
        {
            this.Height = 30;
            this.Width = 90;
            _buttonType = ButtonsTypes.Standard;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the default size is applied before the
        /// given type replaces Standard.
        /// </summary>
        public Button(ButtonsTypes NewButtonType)
            : this()
        {
            ButtonType = NewButtonType;
        }

        [
            Description("Sets the button to a Predefined button style with icon.")
        ]
        [
            System.ComponentModel.Category("Zallenix Custom Properties")
        ]
        public ButtonsTypes ButtonType
        {
            get
            {
                return _buttonType;
            }
            set
            {
                _buttonType = value;
            }
        }

        /// <summary>
        /// Members after Standard count upward from 0 in order, so Add is 1 and Save is 22.
        /// </summary>
        public enum ButtonsTypes
        {
            Standard = 0,
            Add,
            Apply,
            Cancel,
            Close,
            Delete,
            Exit,
            First,
            Help,
            Info,
            Last,
            Next,
            OK,
            Previous,
            Refresh,
            None,
            Default,
            ToolButton,
            Generic,
            AcceptButton,
            CancelButton,
            Continue,
            Save
        }

    }
}
