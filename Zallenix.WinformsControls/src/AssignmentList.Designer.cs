namespace Zallenix.WinformsControls {
    partial class AssignmentList {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            Infragistics.Win.UltraWinTree.Override overrideSource = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.UltraWinTree.Override overrideDest = new Infragistics.Win.UltraWinTree.Override();
            this.dsMain = new System.Data.DataSet();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.btnAssign = new Infragistics.Win.Misc.UltraButton();
            this.btnAutoAssign = new Infragistics.Win.Misc.UltraButton();
            this.btnUnassign = new Infragistics.Win.Misc.UltraButton();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.gbDestination = new Zallenix.WinformsControls.GroupBox();
            this.rblDestinationOptions = new Zallenix.WinformsControls.RadioButtonList();
            this.DestinationTree = new Zallenix.WinformsControls.Tree();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.gbSource = new Zallenix.WinformsControls.GroupBox();
            this.rblSourceOptions = new Zallenix.WinformsControls.RadioButtonList();
            this.SourceTree = new Zallenix.WinformsControls.Tree();
            ((System.ComponentModel.ISupportInitialize)(this.dsMain)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDestination)).BeginInit();
            this.gbDestination.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rblDestinationOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DestinationTree)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbSource)).BeginInit();
            this.gbSource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rblSourceOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SourceTree)).BeginInit();
            this.SuspendLayout();
            // 
            // dsMain
            // 
            this.dsMain.DataSetName = "NewDataSet";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(711, 453);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel7, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(10, 10);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(691, 433);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(303, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(84, 433);
            this.panel1.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.btnAssign, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.btnAutoAssign, 0, 4);
            this.tableLayoutPanel5.Controls.Add(this.btnUnassign, 0, 2);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 5;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(84, 433);
            this.tableLayoutPanel5.TabIndex = 6;
            // 
            // btnAssign
            // 
            this.btnAssign.Location = new System.Drawing.Point(3, 43);
            this.btnAssign.Name = "btnAssign";
            this.btnAssign.Size = new System.Drawing.Size(78, 32);
            this.btnAssign.TabIndex = 4;
            this.btnAssign.Text = "Assign";
            this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
            // 
            // btnAutoAssign
            // 
            this.btnAutoAssign.Location = new System.Drawing.Point(3, 394);
            this.btnAutoAssign.Name = "btnAutoAssign";
            this.btnAutoAssign.Size = new System.Drawing.Size(78, 36);
            this.btnAutoAssign.TabIndex = 5;
            this.btnAutoAssign.Text = "Auto Assign";
            this.btnAutoAssign.Click += new System.EventHandler(this.btnAutoAssign_Click);
            // 
            // btnUnassign
            // 
            this.btnUnassign.Location = new System.Drawing.Point(3, 83);
            this.btnUnassign.Name = "btnUnassign";
            this.btnUnassign.Size = new System.Drawing.Size(78, 33);
            this.btnUnassign.TabIndex = 2;
            this.btnUnassign.Text = "Unassign";
            this.btnUnassign.Click += new System.EventHandler(this.btnUnassign_Click);
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.gbDestination, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.DestinationTree, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(387, 0);
            this.tableLayoutPanel6.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(304, 433);
            this.tableLayoutPanel6.TabIndex = 3;
            // 
            // gbDestination
            // 
            this.gbDestination.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.gbDestination.Controls.Add(this.rblDestinationOptions);
            this.gbDestination.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDestination.Location = new System.Drawing.Point(3, 3);
            this.gbDestination.Name = "gbDestination";
            this.gbDestination.Size = new System.Drawing.Size(298, 34);
            this.gbDestination.TabIndex = 2;
            this.gbDestination.Text = "XXXXXXXXXX";
            // 
            // rblDestinationOptions
            // 
            this.rblDestinationOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rblDestinationOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rblDestinationOptions.ItemSpacingVertical = 5;
            this.rblDestinationOptions.Location = new System.Drawing.Point(1, 16);
            this.rblDestinationOptions.Name = "rblDestinationOptions";
            this.rblDestinationOptions.Size = new System.Drawing.Size(296, 17);
            this.rblDestinationOptions.TabIndex = 0;
            this.rblDestinationOptions.ValueChanged += new System.EventHandler(this.rblDestinationOptions_ValueChanged);
            // 
            // DestinationTree
            // 
            this.DestinationTree.AllowDrop = true;
            this.DestinationTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DestinationTree.HideSelection = false;
            this.DestinationTree.Location = new System.Drawing.Point(3, 43);
            this.DestinationTree.Name = "DestinationTree";
            overrideSource.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.DestinationTree.Override = overrideSource;
            this.DestinationTree.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.SiblingsAndDepth;
            this.DestinationTree.Size = new System.Drawing.Size(298, 387);
            this.DestinationTree.TabIndex = 3;
            this.DestinationTree.SelectionDragStart += new System.EventHandler(this.SourceTree_SelectionDragStart);
            this.DestinationTree.DragLeave += new System.EventHandler(this.DestinationTree_DragLeave);
            this.DestinationTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.DestinationTree_DragEnter);
            this.DestinationTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.DestinationTree_DragDrop);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.gbSource, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.SourceTree, 0, 1);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(303, 433);
            this.tableLayoutPanel7.TabIndex = 4;
            // 
            // gbSource
            // 
            this.gbSource.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
            this.gbSource.Controls.Add(this.rblSourceOptions);
            this.gbSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSource.Location = new System.Drawing.Point(3, 3);
            this.gbSource.Name = "gbSource";
            this.gbSource.Size = new System.Drawing.Size(297, 34);
            this.gbSource.TabIndex = 3;
            this.gbSource.Text = "XXXXXXXXXX";
            // 
            // rblSourceOptions
            // 
            this.rblSourceOptions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.rblSourceOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rblSourceOptions.ItemSpacingVertical = 5;
            this.rblSourceOptions.Location = new System.Drawing.Point(1, 16);
            this.rblSourceOptions.Name = "rblSourceOptions";
            this.rblSourceOptions.Size = new System.Drawing.Size(295, 17);
            this.rblSourceOptions.TabIndex = 0;
            this.rblSourceOptions.ValueChanged += new System.EventHandler(this.rblSourceOptions_ValueChanged);
            // 
            // SourceTree
            // 
            this.SourceTree.AllowDrop = true;
            this.SourceTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SourceTree.HideSelection = false;
            this.SourceTree.Location = new System.Drawing.Point(3, 43);
            this.SourceTree.Name = "SourceTree";
            overrideDest.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            this.SourceTree.Override = overrideDest;
            this.SourceTree.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.SiblingsAndDepth;
            this.SourceTree.Size = new System.Drawing.Size(297, 387);
            this.SourceTree.TabIndex = 4;
            this.SourceTree.SelectionDragStart += new System.EventHandler(this.SourceTree_SelectionDragStart);
            this.SourceTree.DragEnter += new System.Windows.Forms.DragEventHandler(this.DestinationTree_DragEnter);
            this.SourceTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.SourceTree_DragDrop);
            // 
            // AssignmentList
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "AssignmentList";
            this.Size = new System.Drawing.Size(711, 453);
            ((System.ComponentModel.ISupportInitialize)(this.dsMain)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDestination)).EndInit();
            this.gbDestination.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rblDestinationOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DestinationTree)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbSource)).EndInit();
            this.gbSource.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rblSourceOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SourceTree)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton btnAutoAssign;
        private GroupBox gbDestination;
        private RadioButtonList rblDestinationOptions;
        private Infragistics.Win.Misc.UltraButton btnAssign;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private Infragistics.Win.Misc.UltraButton btnUnassign;
        private GroupBox gbSource;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Data.DataSet dsMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel panel1;
        private Tree SourceTree;
        private Tree DestinationTree;
        private RadioButtonList rblSourceOptions;
    }
}
