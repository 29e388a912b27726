/*
 * Shared base for the validator labels. It attaches to the Validating event of the control
 * assigned to ControlToValidate and forwards that event to ControlValidatingEvent, so a subclass
 * can test the value. It paints the error message while IsInvalid is true. Subclasses set
 * _defaultErrorMessage in their constructor, subscribe to ControlValidatingEvent, and set
 * IsInvalid and e.Cancel from their check. Each appearance setter calls Invalidate so OnPaint
 * redraws with the new value, and OnPaint also resizes the control's width to fit the text it
 * draws.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

#region Namespace Declaration

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Base class for all validating controls
    /// </summary>
    public class ValidatorBase : UserControl
    {
        #region Private Members

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Text painted when ErrorMessage is null or empty; each subclass assigns it in its
        /// constructor, before any paint can happen.
        /// </summary>
        protected string _defaultErrorMessage;

        #region ControlValidatingevent Event Handler

        /// <summary>
        /// Event for control to validate
        /// </summary>
        protected event CancelEventHandler ControlValidatingEvent;

        #endregion

       
        private Color _errorColor;
        private Brush _errorBrush;
        private Font _errorFont;
        private Brush _defaultErrorBrush;
        private Font _defaultErrorFont;
        private string _errorMessage;
        /// <summary>
        /// Protected so subclasses can read it; writing the field directly skips the repaint that
        /// the IsInvalid setter triggers.
        /// </summary>
        protected bool _isInvalid;
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose, not from a finalizer call,
            // where managed objects may already be gone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (disposing && _defaultErrorBrush != null)
            {
                _defaultErrorBrush.Dispose();
                _defaultErrorFont.Dispose();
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
            this.SuspendLayout();
            // 
            // ValidatorBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ValidatorBase";
            this.ResumeLayout(false);
            

        }

        #endregion

        #region Properties

        /// <summary>
        /// Font Color of the message
        /// </summary>
        [Category("Custom Properties"), Description("Font Color of the error message")]
        public Color ErrorColor
        {
            get 
            { 
                return _errorColor; 
            }
            set 
            {
                _errorColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Brush of the error message
        /// </summary>
        [Category("Custom Properties"), Description("Brush of the error message")]
        public Brush ErrorBrush
        {
            get 
            {
                return _errorBrush; 
            }
            set 
            {
                _errorBrush = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Font of the error message
        /// </summary>
        [Category("Custom Properties"), Description("Font of the error message")]
        public Font ErrorFont
        {
            get 
            { 
                return _errorFont; 
            }
            set 
            {
                _errorFont = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Error message to display
        /// </summary>
        [Category("Custom Properties"), Description("Error message to display if error occurs")]
        public string ErrorMessage
        {
            get 
            { 
                return _errorMessage; 
            }
            set 
            {
                _errorMessage = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// To determine whether input is invalid
        /// </summary>
        [DefaultValue(false)]
        public bool IsInvalid
        {
            get 
            { 
                return _isInvalid; 
            }
            set 
            {
                // The repaint makes the message appear or disappear as soon as the validation
                // state changes.
                _isInvalid = value;
                this.Invalidate();
            }
        }

        private Control _controlToValidate;
        /// <summary>
        /// Control to validate
        /// </summary>
        [Category("Custom Properties"), Description("Control to validate")]
        public Control ControlToValidate
        {
            get { return _controlToValidate; }
            set 
            { 
                if (_controlToValidate != null)
                {
                    _controlToValidate.Validating -= new CancelEventHandler(ValidatorBase_Validating);
                }
                _controlToValidate = value;
                // Removing the handler before adding it keeps a single subscription when the same
                // control is assigned again, because delegates for the same target and method
                // compare equal. A control of a type not tested in this chain gets no handler, so
                // no validation runs for it.
                if (_controlToValidate is TextBox)
                {
                    (_controlToValidate as TextBox).Validating -= new CancelEventHandler(ValidatorBase_Validating);
                    (_controlToValidate as TextBox).Validating += new CancelEventHandler(ValidatorBase_Validating);
                }
                else if (_controlToValidate is System.Windows.Forms.TextBox)
                {
                    (_controlToValidate as System.Windows.Forms.TextBox).Validating -= new CancelEventHandler(ValidatorBase_Validating);
                    (_controlToValidate as System.Windows.Forms.TextBox).Validating += new CancelEventHandler(ValidatorBase_Validating);
                }
                else if (_controlToValidate is ComboBox)
                {
                    (_controlToValidate as ComboBox).Validating -= new CancelEventHandler(ValidatorBase_Validating);
                    (_controlToValidate as ComboBox).Validating += new CancelEventHandler(ValidatorBase_Validating);
                }
                else if (_controlToValidate is System.Windows.Forms.ComboBox)
                {
                    (_controlToValidate as System.Windows.Forms.ComboBox).Validating -= new CancelEventHandler(ValidatorBase_Validating);
                    (_controlToValidate as System.Windows.Forms.ComboBox).Validating += new CancelEventHandler(ValidatorBase_Validating);
                }
                else if (_controlToValidate is CurrencyTextBox)
                {
                    (_controlToValidate as CurrencyTextBox).Validating -= new CancelEventHandler(ValidatorBase_Validating);
                    (_controlToValidate as CurrencyTextBox).Validating += new CancelEventHandler(ValidatorBase_Validating);
                }
                else if (_controlToValidate is NumberTextBox)
                {
                    (_controlToValidate as NumberTextBox).Validating -= new CancelEventHandler(ValidatorBase_Validating);
                    (_controlToValidate as NumberTextBox).Validating += new CancelEventHandler(ValidatorBase_Validating);
                }
            }
        }

        private void ValidatorBase_Validating(object sender, CancelEventArgs e)
        {
            // Without subscribers the Validating event passes through unchanged and the focus
            // leaves normally.
            if (ControlValidatingEvent != null)
            {
                ControlValidatingEvent(sender, e);
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ValidatorBase()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Initial graphical elements.
            _errorBrush = _defaultErrorBrush = new SolidBrush(Color.Red);
            // Red bold text by default; ErrorBrush and ErrorFont can replace the brush and font
            // afterwards.
            _errorFont = _defaultErrorFont = new Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(178)));
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Default Size of the control
        /// </summary>
        protected override Size DefaultSize
        {
            get
            {
                // Starting size only; OnPaint sets the width to the measured message width
                // whenever the message is shown.
                return new Size(100, 13);
            }
        }

        /// <summary>
        /// To determine whether the control is in design mode
        /// </summary>
        private bool IsDesignMode
        {
            get
            {
                // True when the host process is named devenv, so the message stays visible while
                // the form is being edited even though nothing is invalid.
                return (Process.GetCurrentProcess().ProcessName == "devenv");
            }
        }

        /// <summary>
        /// OnPaint method for the control
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            Rectangle r = this.ClientRectangle;
            string errorMsg = "";
            // A null or empty ErrorMessage falls back to the subclass default, for example Invalid
            // Value for the regular-expression validator.
            if (_errorMessage == null || _errorMessage == string.Empty)
            {
                errorMsg = _defaultErrorMessage;
            }
            else
            {
                errorMsg = _errorMessage;
            }
            // Outside that process a valid state draws nothing, leaving the label blank at its
            // last width.
            if (_isInvalid || IsDesignMode)
            {
                // To ensure that the control expands based on message size
                int lUsedWidth = (int)e.Graphics.MeasureString(errorMsg, _errorFont).Width + 2;
                // MeasureString returns a float, the cast truncates it, and two pixels are added,
                // so a message measuring 80.6 gives a width of 82. When the width changes, this
                // pass draws nothing and Invalidate queues a second paint at the new size, which
                // then matches and draws.
                if (this.Width != lUsedWidth)
                {
                    this.Width = lUsedWidth;
                    this.Invalidate();
                    format.Dispose();
                    return;
                }
                // Draws into the client rectangle with near alignment, so the text starts at the
                // left edge of the control.
                e.Graphics.DrawString(errorMsg, _errorFont, _errorBrush, r, format);
            }
            format.Dispose();


        }

        #endregion

    }
}

#endregion
