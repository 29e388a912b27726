/*
 * Exposes the Infragistics time zone editor in this library's namespace; the parameterless
 * constructor adds nothing of its own.
 */
using System;
using Infragistics.Win.UltraWinEditors;

namespace Zallenix.WinformsControls
{
    public class TimeZone : UltraTimeZoneEditor
    {
        public TimeZone() 
        {
        }

        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            // TimeZone
            this.Text = "(GMT-07:00) Mountain Time (US & Canada)";
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
