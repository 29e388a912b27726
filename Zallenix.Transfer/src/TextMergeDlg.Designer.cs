namespace Zallenix.Transfer
{
    partial class TextMergeDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
        	this.mainLayoutPanel = new Zallenix.WinformsControls.TableLayoutPanel();
        	this.wpLayoutPanel = new Zallenix.WinformsControls.TableLayoutPanel();
        	this._sourceGB = new Zallenix.WinformsControls.GroupBox();
        	this._sourceWP = new Zallenix.WordProcessing.WordProcessingControl();
        	this._destinationGB = new Zallenix.WinformsControls.GroupBox();
        	this._destinationWP = new Zallenix.WordProcessing.WordProcessingControl();
        	this.buttonLayoutPanel = new Zallenix.WinformsControls.TableLayoutPanel();
        	this.cancelBtn = new Zallenix.WinformsControls.Button();
        	this.okBtn = new Zallenix.WinformsControls.Button();
        	this.restoreBtn = new Zallenix.WinformsControls.Button();
        	this.replaceBtn = new Zallenix.WinformsControls.Button();
        	this.appendBtn = new Zallenix.WinformsControls.Button();
        	this.insertBtn = new Zallenix.WinformsControls.Button();
        	this._description = new Zallenix.WinformsControls.Label();
        	this.mainLayoutPanel.SuspendLayout();
        	this.wpLayoutPanel.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this._sourceGB)).BeginInit();
        	this._sourceGB.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this._destinationGB)).BeginInit();
        	this._destinationGB.SuspendLayout();
        	this.buttonLayoutPanel.SuspendLayout();
        	this.SuspendLayout();
        	// 
        	// mainLayoutPanel
        	// 
        	this.mainLayoutPanel.ColumnCount = 1;
        	this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.mainLayoutPanel.Controls.Add(this.wpLayoutPanel, 0, 1);
        	this.mainLayoutPanel.Controls.Add(this.buttonLayoutPanel, 0, 2);
        	this.mainLayoutPanel.Controls.Add(this._description, 0, 0);
        	this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
        	this.mainLayoutPanel.Name = "mainLayoutPanel";
        	this.mainLayoutPanel.RowCount = 3;
        	this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
        	this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
        	this.mainLayoutPanel.Size = new System.Drawing.Size(778, 567);
        	this.mainLayoutPanel.TabIndex = 0;
        	// 
        	// wpLayoutPanel
        	// 
        	this.wpLayoutPanel.ColumnCount = 2;
        	this.wpLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.wpLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.wpLayoutPanel.Controls.Add(this._sourceGB, 0, 0);
        	this.wpLayoutPanel.Controls.Add(this._destinationGB, 1, 0);
        	this.wpLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.wpLayoutPanel.Location = new System.Drawing.Point(3, 43);
        	this.wpLayoutPanel.Name = "wpLayoutPanel";
        	this.wpLayoutPanel.RowCount = 1;
        	this.wpLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.wpLayoutPanel.Size = new System.Drawing.Size(772, 471);
        	this.wpLayoutPanel.TabIndex = 0;
        	// 
        	// _sourceGB
        	// 
        	this._sourceGB.Controls.Add(this._sourceWP);
        	this._sourceGB.Dock = System.Windows.Forms.DockStyle.Fill;
        	this._sourceGB.Location = new System.Drawing.Point(3, 3);
        	this._sourceGB.Name = "_sourceGB";
        	this._sourceGB.Size = new System.Drawing.Size(380, 465);
        	this._sourceGB.TabIndex = 1;
        	this._sourceGB.Text = "Source";
        	// 
        	// _sourceWP
        	// 
        	this._sourceWP.AccessibleName = "";
        	this._sourceWP.AutoBackupFileName = "";
        	this._sourceWP.Dock = System.Windows.Forms.DockStyle.Fill;
        	this._sourceWP.EditMode = Zallenix.WordProcessing.WordProcessingControl.EditModes.NoEdit;
        	this._sourceWP.EditorBackColor = System.Drawing.SystemColors.Window;
        	this._sourceWP.EditToolbarVisible = true;
        	this._sourceWP.Location = new System.Drawing.Point(3, 16);
        	this._sourceWP.Name = "_sourceWP";
        	this._sourceWP.Size = new System.Drawing.Size(374, 446);
        	this._sourceWP.TabIndex = 0;
        	// 
        	// _destinationGB
        	// 
        	this._destinationGB.Controls.Add(this._destinationWP);
        	this._destinationGB.Dock = System.Windows.Forms.DockStyle.Fill;
        	this._destinationGB.Location = new System.Drawing.Point(389, 3);
        	this._destinationGB.Name = "_destinationGB";
        	this._destinationGB.Size = new System.Drawing.Size(380, 465);
        	this._destinationGB.TabIndex = 0;
        	this._destinationGB.Text = "Destination";
        	// 
        	// _destinationWP
        	// 
        	this._destinationWP.AccessibleName = "";
        	this._destinationWP.AlignmentToolbarVisible = true;
        	this._destinationWP.AutoBackupFileName = "";
        	this._destinationWP.BulletsToolbarVisible = true;
        	this._destinationWP.Dock = System.Windows.Forms.DockStyle.Fill;
        	this._destinationWP.EditorBackColor = System.Drawing.SystemColors.Window;
        	this._destinationWP.EditToolbarVisible = true;
        	this._destinationWP.FontsToolbarVisible = true;
        	this._destinationWP.Location = new System.Drawing.Point(3, 16);
        	this._destinationWP.MiscToolbarVisible = true;
        	this._destinationWP.Name = "_destinationWP";
        	this._destinationWP.Size = new System.Drawing.Size(374, 446);
        	this._destinationWP.TabIndex = 0;
        	// 
        	// buttonLayoutPanel
        	// 
        	this.buttonLayoutPanel.ColumnCount = 8;
        	this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        	this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        	this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
        	this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
        	this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        	this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        	this.buttonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
        	this.buttonLayoutPanel.Controls.Add(this.cancelBtn, 7, 0);
        	this.buttonLayoutPanel.Controls.Add(this.okBtn, 6, 0);
        	this.buttonLayoutPanel.Controls.Add(this.restoreBtn, 4, 0);
        	this.buttonLayoutPanel.Controls.Add(this.replaceBtn, 0, 0);
        	this.buttonLayoutPanel.Controls.Add(this.appendBtn, 1, 0);
        	this.buttonLayoutPanel.Controls.Add(this.insertBtn, 2, 0);
        	this.buttonLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.buttonLayoutPanel.Location = new System.Drawing.Point(3, 520);
        	this.buttonLayoutPanel.Name = "buttonLayoutPanel";
        	this.buttonLayoutPanel.RowCount = 1;
        	this.buttonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.buttonLayoutPanel.Size = new System.Drawing.Size(772, 44);
        	this.buttonLayoutPanel.TabIndex = 1;
        	// 
        	// cancelBtn
        	// 
        	this.cancelBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Cancel;
        	this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        	this.cancelBtn.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.cancelBtn.Location = new System.Drawing.Point(675, 3);
        	this.cancelBtn.Name = "cancelBtn";
        	this.cancelBtn.Size = new System.Drawing.Size(94, 38);
        	this.cancelBtn.TabIndex = 5;
        	this.cancelBtn.Text = "Cancel";
        	this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
        	// 
        	// okBtn
        	// 
        	okBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.OK;
        	this.okBtn.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.okBtn.Location = new System.Drawing.Point(575, 3);
        	this.okBtn.Name = "okBtn";
        	this.okBtn.Size = new System.Drawing.Size(94, 38);
        	this.okBtn.TabIndex = 4;
        	this.okBtn.Text = "Save Final Version";
        	this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
        	// 
        	// restoreBtn
        	// 
        	this.restoreBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.None;
        	this.restoreBtn.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.restoreBtn.Location = new System.Drawing.Point(349, 3);
        	this.restoreBtn.Name = "restoreBtn";
        	this.restoreBtn.Size = new System.Drawing.Size(114, 38);
        	this.restoreBtn.TabIndex = 3;
        	this.restoreBtn.Text = "Restore Original Destination";
        	this.restoreBtn.Click += new System.EventHandler(this.restoreBtn_Click);
        	// 
        	// replaceBtn
        	// 
        	this.replaceBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.None;
        	this.replaceBtn.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.replaceBtn.Location = new System.Drawing.Point(3, 3);
        	this.replaceBtn.Name = "replaceBtn";
        	this.replaceBtn.Size = new System.Drawing.Size(74, 38);
        	this.replaceBtn.TabIndex = 0;
        	this.replaceBtn.Text = "Replace Destination";
        	this.replaceBtn.Click += new System.EventHandler(this.replaceBtn_Click);
        	// 
        	// appendBtn
        	// 
        	this.appendBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.None;
        	this.appendBtn.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.appendBtn.Location = new System.Drawing.Point(83, 3);
        	this.appendBtn.Name = "appendBtn";
        	this.appendBtn.Size = new System.Drawing.Size(74, 38);
        	this.appendBtn.TabIndex = 1;
        	this.appendBtn.Text = "Append Selected";
        	this.appendBtn.Click += new System.EventHandler(this.appendBtn_Click);
        	// 
        	// insertBtn
        	// 
        	this.insertBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.None;
        	this.insertBtn.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.insertBtn.Location = new System.Drawing.Point(163, 3);
        	this.insertBtn.Name = "insertBtn";
        	this.insertBtn.Size = new System.Drawing.Size(74, 38);
        	this.insertBtn.TabIndex = 2;
        	this.insertBtn.Text = "Insert Selected";
        	this.insertBtn.Click += new System.EventHandler(this.insertBtn_Click);
        	// 
        	// _description
        	// 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this._description.Appearance = appearance1;
        	this._description.AutoSize = true;
        	this._description.Dock = System.Windows.Forms.DockStyle.Fill;
        	this._description.Location = new System.Drawing.Point(3, 3);
        	this._description.Name = "_description";
        	this._description.Size = new System.Drawing.Size(772, 34);
        	this._description.TabIndex = 2;
        	this._description.Text = "Merge or Replace <FIELDDESC>";
        	// 
        	// TextMergeDlg
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.CancelButton = this.cancelBtn;
        	this.ClientSize = new System.Drawing.Size(778, 567);
        	this.Controls.Add(this.mainLayoutPanel);
        	this.Name = "TextMergeDlg";
        	this.Text = "Merge";
        	this.Load += new System.EventHandler(this.TextMergeDlg_Load);
        	this.mainLayoutPanel.ResumeLayout(false);
        	this.mainLayoutPanel.PerformLayout();
        	this.wpLayoutPanel.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this._sourceGB)).EndInit();
        	this._sourceGB.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this._destinationGB)).EndInit();
        	this._destinationGB.ResumeLayout(false);
        	this.buttonLayoutPanel.ResumeLayout(false);
        	this.ResumeLayout(false);
        }
        private Zallenix.WinformsControls.TableLayoutPanel mainLayoutPanel;
        private Zallenix.WinformsControls.TableLayoutPanel wpLayoutPanel;
        private Zallenix.WinformsControls.GroupBox _sourceGB;
        private Zallenix.WordProcessing.WordProcessingControl _sourceWP;
        private Zallenix.WinformsControls.GroupBox _destinationGB;
        private Zallenix.WordProcessing.WordProcessingControl _destinationWP;
        private Zallenix.WinformsControls.TableLayoutPanel buttonLayoutPanel;
        private Zallenix.WinformsControls.Button cancelBtn;
        private Zallenix.WinformsControls.Button okBtn;
        private Zallenix.WinformsControls.Button restoreBtn;
        private Zallenix.WinformsControls.Button replaceBtn;
        private Zallenix.WinformsControls.Button appendBtn;
        private Zallenix.WinformsControls.Button insertBtn;
        private Zallenix.WinformsControls.Label _description;
        #endregion
    }
}
