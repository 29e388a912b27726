/*
 * Checks that the number in the validated TextBox or NumericUpDown lies within optional bounds,
 * where decimal.MinValue in Min or Max means that bound is unset. The base class's validating
 * event drives the check, which sets IsInvalid and cancels validation when the value is out of
 * range; Min and Max also copy themselves onto a NumericUpDown target.
 */
using System.ComponentModel;
using Infragistics.Win.Misc;
using System.Windows.Forms;

namespace Zallenix.WinformsControls
{
    public partial class NumberRangeValidator : ValidatorBase
    {
        public NumberRangeValidator()
        {
            _defaultErrorMessage = "Value is out of range";
            InitializeComponent();
            ControlValidatingEvent += new CancelEventHandler(NumberRangeValidator_ControlValidatingEvent);
        }

        void NumberRangeValidator_ControlValidatingEvent(object sender, CancelEventArgs e)
        {
            bool isValid = true;
            this.Invalidate();

            // No control or empty text counts as valid.
            if (ControlToValidate != null && ControlToValidate.Text != string.Empty)           
            {
                decimal? value = null;
                                
                try
                {
                    // Text is parsed with the current culture, and a failed parse lands in the
                    // catch. Other control types leave value null, so any active bound comparison
                    // is false.
                    if(ControlToValidate is TextBox)
                    {
                        value = decimal.Parse(ControlToValidate.Text);
                    }
                    else if(ControlToValidate is NumericUpDown)
                    {
                        value = (ControlToValidate as NumericUpDown).Value;
                    }
                }
                catch 
                {
                    // Text that does not parse counts as invalid.
                    isValid = false;
                }

                if(isValid)
                {
                    // Example: with Min 5, Max decimal.MinValue and value 3, only the lower check
                    // runs, 3 >= 5 fails, and the input is flagged; with both bounds unset no
                    // branch runs and it stays valid.
                    if(_min != decimal.MinValue && _max == decimal.MinValue)
                    {
                        isValid = value >= _min;
                    }
                    else if(_min == decimal.MinValue && _max != decimal.MinValue)
                    {
                        isValid = value <= _max;
                    }
                    else if(_min != decimal.MinValue && _max != decimal.MinValue)
                    {
                        isValid = _min <= value && value <= _max;
                    }
                }
            }

            IsInvalid = !isValid;
            e.Cancel = IsInvalid;
        }

        [Category("Custom Properties")]
        [Description("Mininmum number in range")]
        public decimal Min
        {
            get
            {
                return _min;
            }
            set
            {
                _min = value;

                // Only copies onto a control already assigned as ControlToValidate.
                if (ControlToValidate is NumericUpDown)
                {
                    (ControlToValidate as NumericUpDown).Minimum = value;
                }
            }
        }

        [Category("Custom Properties")]
        [Description("Maximum number in range")]
        public decimal Max
        {
            get
            {
                return _max;
            }
            set
            {
                _max = value;

                if (ControlToValidate is NumericUpDown)
                {
                    (ControlToValidate as NumericUpDown).Maximum = value;
                }
            }
        }

        decimal _min = decimal.MinValue;
        decimal _max = decimal.MinValue;
    }
}
