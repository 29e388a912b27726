/*
 * UserControl base that creates a component container in its constructor. On disposal it releases
 * that container, passes itself to Utility.DisposeControl, then runs the base disposal.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Zallenix.WinformsControls;
namespace Zallenix.WinformsControls
{
    public class BaseControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on every Dispose call, including one from a finalizer, and always before the
            // base disposal.
            Utility.DisposeControl(this);
            base.Dispose(disposing);
        }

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

        public BaseControl()
        {
            InitializeComponent();
        }
    }
}
