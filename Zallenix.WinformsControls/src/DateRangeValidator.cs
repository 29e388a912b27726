/*
 * Validator that reads a date from the watched control when it loses focus and checks it against
 * MinDate and MaxDate. A bound still at DateTime.MinValue counts as unset. When the watched
 * control is a DateTimePicker, setting either bound also limits the picker itself. A date outside
 * the range sets IsInvalid and cancels the Validating event, so the focus stays in the control.
 */
using System;
using System.ComponentModel;



namespace Zallenix.WinformsControls
{
    public class DateRangeValidator : ValidatorBase
    {
        
        #region Private Members

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Both bounds start at DateTime.MinValue, which the check reads as no limit.
        /// </summary>
        private System.DateTime _minDate;
        private System.DateTime _maxDate;


        #endregion

        #region Constructor and Destructor



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

        }

        #endregion
        #region Properties

        /// <summary>
        /// Mininmum Date in range
        /// </summary>
        [Category("Custom Properties"), Description("Mininmum Date in range")]
        public System.DateTime MinDate
        {
            get
            {
                return _minDate;
            }
            set
            {
                _minDate = value;
                // The picker receives the bound only if ControlToValidate was assigned before this
                // property; if the control is assigned afterwards, the picker gets no limit.
                if (ControlToValidate is DateTimePicker)
                {
                    (ControlToValidate as DateTimePicker).MinDate = value;
                }
            }
        }

        /// <summary>
        /// Maximum Date in Range
        /// </summary>
        [Category("Custom Properties"), Description("Maximum Date in range")]
        public System.DateTime MaxDate
        {
            get
            {
                return _maxDate;
            }
            set
            {
                _maxDate = value;
                // Same ordering rule as MinDate: ControlToValidate must already be set for the
                // picker to receive the bound.
                if (ControlToValidate is DateTimePicker)
                {
                    (ControlToValidate as DateTimePicker).MaxDate = value;
                }
            }
        }

        #endregion



        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DateRangeValidator()
        {
            _defaultErrorMessage = "Date out of range";
            this.InitializeComponent();
            this.ControlValidatingEvent += new System.ComponentModel.CancelEventHandler(this.DateValidator_ControlValidatingEvent);
        }

      

        private void DateValidator_ControlValidatingEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool lRetVal = true;
            // No watched control or empty text counts as valid.
            if (ControlToValidate != null && ControlToValidate.Text != string.Empty)
            {
                System.DateTime lInDate; 
                lInDate = new System.DateTime();
                try
                {
                    if (ControlToValidate is TextBox)
                    {
                        // Parsing uses the current culture, so typed text must follow the local
                        // date format.
                        lInDate = System.DateTime.Parse(ControlToValidate.Text);
                    }
                    else if (ControlToValidate is DateTimePicker)
                    {
                        // The picker value is turned into its default string form and parsed back,
                        // which keeps the date and the time to the second.
                        lInDate = System.DateTime.Parse((ControlToValidate as DateTimePicker).Value.ToString());
                    }
                }
                catch
                {
                    // Text that does not parse counts as invalid, so IsInvalid is set and
                    // the focus stays in the control.
                    lRetVal = false;
                }
                if (lRetVal)
                {
                    // Four cases: only MinDate set, only MaxDate set, both set, or neither, in
                    // which case every parsed date passes. Bounds are inclusive, so a date equal
                    // to a bound is accepted.
                    if (_minDate != System.DateTime.MinValue && _maxDate == System.DateTime.MinValue)
                    {
                        lRetVal = lInDate >= _minDate;
                    }
                    else if (_minDate == System.DateTime.MinValue && _maxDate != System.DateTime.MinValue)
                    {
                        lRetVal = lInDate <= _maxDate;
                    }
                    else if (_minDate != System.DateTime.MinValue && _maxDate != System.DateTime.MinValue)
                    {
                        lRetVal = (_minDate <= lInDate && lInDate <= _maxDate);
                    }
                }
            }
            // The painted state and the cancel flag come from the same result, so the message
            // shows exactly when the focus is held.
            IsInvalid = !lRetVal;
            e.Cancel = IsInvalid;
        }



        #endregion


    }
}
