using Infragistics.Win.UltraWinEditors;

namespace Zallenix.WinformsControls
{
    /// <summary>
    /// Lists RadioButton values
    /// </summary>
    public class RadioButtonList : UltraOptionSet
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public RadioButtonList()
            : base()
        {
            // Adds 5 pixels of vertical space between options.
            base.ItemSpacingVertical = 5;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // RadioButtonList
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
