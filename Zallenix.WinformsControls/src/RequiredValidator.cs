/*
 * Flags a bound control as invalid when its Text is empty. It does this by subscribing to
 * ControlValidatingEvent and setting both IsInvalid and the event's Cancel flag from that one
 * test.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Win;

namespace Zallenix.WinformsControls
{
    public class RequiredValidator : ValidatorBase
    {
        #region PRIVATE VARIABLES

        private System.ComponentModel.IContainer components;

        #endregion


        #region PUBLIC METHODS

        public RequiredValidator()
        {
            // Replaces the inherited default error message with this validator's own text before
            // designer setup runs.
            _defaultErrorMessage = "Value required";

            InitializeComponent();
            this.ControlValidatingEvent +=new CancelEventHandler(RequiredValidator_ControlValidatingEvent);
        }

        private void RequiredValidator_ControlValidatingEvent(object sender, CancelEventArgs e)
        {
            // With no control assigned, IsInvalid and Cancel are left exactly as they were.
            if (ControlToValidate != null)
            {
                // Only an exactly empty string fails, so whitespace such as "  " counts as a
                // value, and a null Text compares unequal and passes.
                IsInvalid = ControlToValidate.Text == string.Empty;
                // Cancel is assigned, not combined, so a valid value sets it back to false.
                e.Cancel = IsInvalid;                
            }
        }

        #endregion

       #region PRIVATE METHODS

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // RequiredValidator
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Name = "RequiredValidator";
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
