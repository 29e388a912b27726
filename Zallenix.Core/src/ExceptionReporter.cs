/*
 * Shows an exception's message and the messages of its whole InnerException chain in a read-only
 * text box. Show builds the form with a caption and runs it modally, the Load handler fills in the
 * short text, and the detail button swaps between short text and text with stack traces.
 */
using System;
using System.Windows.Forms;

namespace Zallenix.Core
{
    public class ExceptionReporter : Form
    {
        #region Design-time generated components
        private System.ComponentModel.IContainer components;

        private Panel exceptionInfoPanel;
        private Panel buttonPanel;

        private Button closeButton;
        private Button detailButton;
        private TextBox exceptionInfo;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support, don't modify
        /// </summary>
        private void InitializeComponent()
        {
            exceptionInfoPanel = new Panel();
            exceptionInfo = new TextBox();
            buttonPanel = new Panel();
            closeButton = new Button();
            detailButton = new Button();
            exceptionInfoPanel.SuspendLayout();
            buttonPanel.SuspendLayout();
            SuspendLayout();
            exceptionInfoPanel.AutoSize = true;
            exceptionInfoPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            exceptionInfoPanel.Controls.Add(exceptionInfo);
            exceptionInfoPanel.Dock = DockStyle.Fill;
            exceptionInfoPanel.Location = new System.Drawing.Point(0, 0);
            exceptionInfoPanel.Name = "exceptionInfoPanel";
            exceptionInfoPanel.Size = new System.Drawing.Size(349, 131);
            exceptionInfoPanel.TabIndex = 1;
            exceptionInfo.BorderStyle = BorderStyle.None;
            exceptionInfo.Dock = DockStyle.Fill;
            exceptionInfo.Location = new System.Drawing.Point(0, 0);
            exceptionInfo.Multiline = true;
            exceptionInfo.Name = "exceptionInfo";
            exceptionInfo.ReadOnly = true;
            exceptionInfo.ScrollBars = ScrollBars.Vertical;
            exceptionInfo.Size = new System.Drawing.Size(349, 131);
            exceptionInfo.TabIndex = 0;
            buttonPanel.Controls.Add(closeButton);
            buttonPanel.Controls.Add(detailButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Location = new System.Drawing.Point(0, 131);
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new System.Drawing.Size(349, 35);
            buttonPanel.TabIndex = 0;
            closeButton.Anchor = AnchorStyles.Bottom;
            closeButton.Location = new System.Drawing.Point(96, 9);
            closeButton.Name = "closeButton";
            closeButton.Size = new System.Drawing.Size(75, 23);
            closeButton.TabIndex = 0;
            closeButton.Text = "&Close";
            closeButton.UseVisualStyleBackColor = true;
            closeButton.Click += new EventHandler(closeButton_Click);
            detailButton.Anchor = AnchorStyles.Bottom;
            detailButton.Location = new System.Drawing.Point(177, 9);
            detailButton.Name = "detailButton";
            detailButton.Size = new System.Drawing.Size(75, 23);
            detailButton.TabIndex = 1;
            detailButton.Text = "More &Detail";
            detailButton.UseVisualStyleBackColor = true;
            detailButton.Click += new EventHandler(detailButton_Click);
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(349, 166);
            Controls.Add(exceptionInfoPanel);
            Controls.Add(buttonPanel);
            MinimumSize = new System.Drawing.Size(200, 100);
            Name = "ExceptionReporter";
            Text = "Exception Reporter";
            Load += new EventHandler(ExceptionReporter_Load);
            exceptionInfoPanel.ResumeLayout(false);
            exceptionInfoPanel.PerformLayout();
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        #endregion

        private Exception _exception;

        public Exception Exception
        {
            get { return _exception; }
            set { _exception = value; }
        }

        /// <summary>
        /// The exception is stored here, but the text box is filled only when the Load event fires.
        /// </summary>
        public ExceptionReporter(Exception inException)
        {
            _exception = inException;

            InitializeComponent();
        }
        
        /// <summary>
        /// ShowDialog blocks the caller until the dialog is closed.
        /// </summary>
        public static void Show(string inCaption, Exception inException)
        {
            using (Form form = new ExceptionReporter(inException) { Text = inCaption })
            {
                form.ShowDialog();
            }
        }

        private void detailButton_Click(object sender, EventArgs e)
        {
            if (_exception == null)
            {
                return;
            }
            // The button's own label records which view is showing. If the label set in
            // InitializeComponent stopped matching this string, the first click would fall to the
            // else branch and show the short text again.
            if (detailButton.Text.Equals("More &Detail", StringComparison.CurrentCultureIgnoreCase))
            {
                detailButton.Text = "Less &Detail";
                _LoadExtendedInfo();
            }
            else
            {
                detailButton.Text = "More &Detail";
                _LoadBasicInfo();
            }
        }

        private void ExceptionReporter_Load(object sender, EventArgs e)
        {
            // A null exception shows this placeholder instead of any messages.
            if (_exception == null)
            {
                exceptionInfo.Text = "No information.";
            }
            else
            {
                _LoadBasicInfo();
            }
        }

        /// <summary>
        /// Walks the chain outward to inward. For example, an exception "A" wrapping "B" gives "A",
        /// a blank line, then "B".
        /// </summary>
        private void _LoadBasicInfo()
        {
            string text = _exception.Message;
            Exception inner = _exception.InnerException;
            while (inner != null)
            {
                text += "\r\n\r\n" + inner.Message;
                inner = inner.InnerException;
            }
            exceptionInfo.Text = text;
        }

        private void _LoadExtendedInfo()
        {
            // Each message is followed by a new line, " - " and that exception's stack trace.
            string text = _exception.Message + "\r\n - " + _exception.StackTrace;
            Exception inner = _exception.InnerException;
            while (inner != null)
            {
                text += "\r\n\r\n" + inner.Message + "\r\n - " + inner.StackTrace;
                inner = inner.InnerException;
            }
            exceptionInfo.Text = text;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
