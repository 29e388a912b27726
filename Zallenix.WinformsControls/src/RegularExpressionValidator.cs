/*
 * Validator that tests the watched control's text against the RegExpression pattern when the
 * control loses focus. If the text does not match, it marks itself invalid and keeps the focus in
 * the control.
 */
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace Zallenix.WinformsControls
{
    public class RegularExpressionValidator : ValidatorBase
    {
        #region Private Members

        private System.ComponentModel.IContainer components;
        private string _regExpression;
 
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
        /// Regular Expression to validate
        /// </summary>
        [Category("Custom Properties"), Description("Regular Expression to validate")]
        public string RegExpression
        {
            get { return _regExpression; }
            set { _regExpression = value; }
        }

        #endregion



        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public RegularExpressionValidator()
        {
            _defaultErrorMessage = "Invalid Value";
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Hooks the check into the Validating forwarding that ValidatorBase sets up when
            // ControlToValidate is assigned.
            this.ControlValidatingEvent += new System.ComponentModel.CancelEventHandler(RegularExpressionValidator_ControlValidatingEvent);
        }

        private void RegularExpressionValidator_ControlValidatingEvent(object sender, System.ComponentModel.CancelEventArgs e)
        {
            bool lRetVal = true;
            // No watched control, empty text or no pattern all count as valid, so an optional
            // field left blank passes.
            if (ControlToValidate != null && ControlToValidate.Text != string.Empty && RegExpression != null)
            {
                try
                {
                    Regex setRegExpr = new Regex(_regExpression);
                    // IsMatch looks for a match anywhere in the text, so a pattern such as \d+
                    // accepts abc1 unless it is anchored with ^ and $.
                    lRetVal = setRegExpr.IsMatch(ControlToValidate.Text);

                }
                catch
                {
                    // A pattern that fails to compile ends the check here without changing
                    // IsInvalid or e.Cancel, so the previous state stays on screen and the focus
                    // moves on.
                    return;
                }
            }
            IsInvalid = !lRetVal;
            e.Cancel = IsInvalid;
        }



        #endregion

      
    }
}
