using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Zallenix.Core;
using Zallenix.Core.Extensions;
using Zallenix.WordProcessing;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Zallenix.WinformsControls;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Dialog box to resolve merge conflicts for single row transfers.
    /// Note that this code depends on TransferFieldInfo being a UltraDataRow.Tag
    /// </summary>
    public class SingleRowMergeDlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Zallenix.WinformsControls.Grid SingleRowMergeGrid;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource SingleRowMergeDataSource;
        private Zallenix.WinformsControls.RadioButtonList filterRB;
        private Zallenix.WinformsControls.Button okBtn;
        private Zallenix.WinformsControls.Button cancelBtn;
        private Zallenix.WinformsControls.TableLayoutPanel tableLayoutPanel1;
        private Zallenix.WinformsControls.TableLayoutPanel tableLayoutPanel2;
        private Zallenix.WinformsControls.Button sourceAllBtn;
        private Zallenix.WinformsControls.Button destinationAllBtn;
        private Zallenix.WinformsControls.Label asteriskLabel;

        protected SingleRowTableContrast.TransferRowInfo _tableContrastRow;

        /// <summary>
        /// Release all resources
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FieldName", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceBtn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SourceValue");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DestinationBtn");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DestinationValueOld");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DestinationValueNew");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FieldName");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SourceBtn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("SourceValue");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DestinationBtn");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DestinationValueOld");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DestinationValueNew");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            this.SingleRowMergeGrid = new Zallenix.WinformsControls.Grid();
            this.SingleRowMergeDataSource = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.filterRB = new Zallenix.WinformsControls.RadioButtonList();
            this.okBtn = new Zallenix.WinformsControls.Button();
            this.cancelBtn = new Zallenix.WinformsControls.Button();
            this.tableLayoutPanel1 = new Zallenix.WinformsControls.TableLayoutPanel();
            this.tableLayoutPanel2 = new Zallenix.WinformsControls.TableLayoutPanel();
            this.sourceAllBtn = new Zallenix.WinformsControls.Button();
            this.destinationAllBtn = new Zallenix.WinformsControls.Button();
            this.asteriskLabel = new Zallenix.WinformsControls.Label();
            ((System.ComponentModel.ISupportInitialize)(this.SingleRowMergeGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SingleRowMergeDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterRB)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // SingleRowMergeGrid
            // 
            this.SingleRowMergeGrid.DataSource = this.SingleRowMergeDataSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.SingleRowMergeGrid.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn1.Header.Caption = "Data Field";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 202;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn2.Header.Caption = "Select Source <SOURCE>";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 112;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn3.Header.Caption = "Source Value";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 95;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn4.Header.Caption = "Select Destination <DESTINATION>";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 103;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn5.Header.Caption = "Destination Value";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Append;
            ultraGridColumn6.Header.Caption = "Final Result";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 122;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6});
            this.SingleRowMergeGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.SingleRowMergeGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.SingleRowMergeGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.SingleRowMergeGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SingleRowMergeGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.SingleRowMergeGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SingleRowMergeGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.SingleRowMergeGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.SingleRowMergeGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SingleRowMergeGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.SingleRowMergeGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.SingleRowMergeGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.SingleRowMergeGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.SingleRowMergeGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.SingleRowMergeGrid.DisplayLayout.Override.CellAppearance = appearance8;
            this.SingleRowMergeGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.SingleRowMergeGrid.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.SingleRowMergeGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.SingleRowMergeGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.SingleRowMergeGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.SingleRowMergeGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.SingleRowMergeGrid.DisplayLayout.Override.RowAppearance = appearance11;
            this.SingleRowMergeGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SingleRowMergeGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.SingleRowMergeGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.SingleRowMergeGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.SingleRowMergeGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.SingleRowMergeGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.SingleRowMergeGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SingleRowMergeGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SingleRowMergeGrid.Location = new System.Drawing.Point(3, 28);
            this.SingleRowMergeGrid.Name = "SingleRowMergeGrid";
            this.SingleRowMergeGrid.Size = new System.Drawing.Size(762, 321);
            this.SingleRowMergeGrid.TabIndex = 2;
            this.SingleRowMergeGrid.Text = "Merge Grid";
            this.SingleRowMergeGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.SingleRowMergeGrid_InitializeRow);
            this.SingleRowMergeGrid.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.SingleRowMergeGrid_CellChange);
            // 
            // SingleRowMergeDataSource
            // 
            this.SingleRowMergeDataSource.AllowAdd = false;
            this.SingleRowMergeDataSource.AllowDelete = false;
            ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn2.DataType = typeof(bool);
            ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn4.DataType = typeof(bool);
            ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            ultraDataColumn6.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
            this.SingleRowMergeDataSource.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6});
            this.SingleRowMergeDataSource.UseBindingSource = false;
            this.SingleRowMergeDataSource.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.SingleRowMergeDataSource_CellDataUpdated);
            this.SingleRowMergeDataSource.CellDataUpdating += new Infragistics.Win.UltraWinDataSource.CellDataUpdatingEventHandler(this.SingleRowMergeDataSource_CellDataUpdating);
            this.SingleRowMergeDataSource.CellDataRequested += new Infragistics.Win.UltraWinDataSource.CellDataRequestedEventHandler(this.SingleRowMergeDataSource_CellDataRequested);
            // 
            // filterRB
            // 
            this.filterRB.CheckedIndex = 0;
            this.filterRB.Dock = System.Windows.Forms.DockStyle.Fill;
            valueListItem1.DataValue = "DIFFERENT";
            valueListItem1.DisplayText = "Show different fields";
            valueListItem2.DataValue = "ALL";
            valueListItem2.DisplayText = "Show all fields";
            this.filterRB.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2});
            this.filterRB.ItemSpacingVertical = 5;
            this.filterRB.Location = new System.Drawing.Point(3, 3);
            this.filterRB.Name = "filterRB";
            this.filterRB.Size = new System.Drawing.Size(762, 19);
            this.filterRB.TabIndex = 1;
            this.filterRB.Text = "Show different fields";
            this.filterRB.ValueChanged += new System.EventHandler(this.OnFilterChange);
            // 
            // okBtn
            // 
            this.okBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Save;
            this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.okBtn.Location = new System.Drawing.Point(3, 3);
            this.okBtn.Name = "okBtn";
            this.okBtn.Size = new System.Drawing.Size(144, 38);
            this.okBtn.TabIndex = 0;
            this.okBtn.Text = "Continue with Transfer";
            // 
            // cancelBtn
            // 
            this.cancelBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Cancel;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelBtn.Location = new System.Drawing.Point(614, 3);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(145, 38);
            this.cancelBtn.TabIndex = 3;
            this.cancelBtn.Text = "Cancel Transfer";
            this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.SingleRowMergeGrid, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.filterRB, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.asteriskLabel, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(768, 427);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 7;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel2.Controls.Add(this.cancelBtn, 6, 0);
            this.tableLayoutPanel2.Controls.Add(this.okBtn, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.sourceAllBtn, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.destinationAllBtn, 4, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 380);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(762, 44);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // sourceAllBtn
            // 
            this.sourceAllBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Generic;
            this.sourceAllBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sourceAllBtn.Location = new System.Drawing.Point(185, 3);
            this.sourceAllBtn.Name = "sourceAllBtn";
            this.sourceAllBtn.Size = new System.Drawing.Size(144, 38);
            this.sourceAllBtn.TabIndex = 1;
            this.sourceAllBtn.Text = "Use All Source <SOURCE>";
            this.sourceAllBtn.Click += new System.EventHandler(this.sourceAllBtn_Click);
            // 
            // destinationAllBtn
            // 
            this.destinationAllBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Generic;
            this.destinationAllBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.destinationAllBtn.Location = new System.Drawing.Point(432, 3);
            this.destinationAllBtn.Name = "destinationAllBtn";
            this.destinationAllBtn.Size = new System.Drawing.Size(144, 38);
            this.destinationAllBtn.TabIndex = 2;
            this.destinationAllBtn.Text = "Use All Dest <DESTINATION>";
            this.destinationAllBtn.Click += new System.EventHandler(this.destinationAllBtn_Click);
            // 
            // asteriskLabel
            // 
            this.asteriskLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.asteriskLabel.Location = new System.Drawing.Point(3, 355);
            this.asteriskLabel.Name = "asteriskLabel";
            this.asteriskLabel.Size = new System.Drawing.Size(762, 19);
            this.asteriskLabel.TabIndex = 3;
            this.asteriskLabel.Text = "* indicates that the field is yoked to at least one other field.  Fields that are" +
    " yoked together must be transferred together.";
            // 
            // SingleRowMergeDlg
            // 
            this.AcceptButton = this.okBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(768, 427);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SingleRowMergeDlg";
            this.Text = "Field Conflicts Exist for Table: <TABLENAME>";
            ((System.ComponentModel.ISupportInitialize)(this.SingleRowMergeGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SingleRowMergeDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filterRB)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        #region Constructors
        /// <summary>
        /// Constructs the dialog box and initializes all components
        /// </summary>
        /// <param name="inContrastRow"></param>
        public SingleRowMergeDlg(SingleRowTableContrast.TransferRowInfo inContrastRow)
        {
            _tableContrastRow = inContrastRow;
            InitializeComponent();
            this.Text = this.Text.Replace("<TABLENAME>", inContrastRow.TableContrast.MetaTable.TableDescription);
            ColumnsCollection gridColumns = SingleRowMergeGrid.DisplayLayout.Bands[0].Columns;
            gridColumns["SourceBtn"].Header.Caption = gridColumns["SourceBtn"].Header.Caption.Replace("<SOURCE>", inContrastRow.TableContrast.Source.Description);
            gridColumns["DestinationBtn"].Header.Caption = gridColumns["DestinationBtn"].Header.Caption.Replace("<DESTINATION>", inContrastRow.TableContrast.Destination.Description);
            sourceAllBtn.Text = sourceAllBtn.Text.Replace("<SOURCE>", inContrastRow.TableContrast.Source.Description);
            destinationAllBtn.Text = destinationAllBtn.Text.Replace("<DESTINATION>", inContrastRow.TableContrast.Destination.Description);
            PopulateGrid();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Fills the grid with all appropriate data
        /// </summary>
        private void PopulateGrid()
        {
            foreach (KeyValuePair<string, SingleRowTableContrast.TransferFieldInfo> keyValuePair in _tableContrastRow)
            {
                SingleRowTableContrast.TransferFieldInfo fieldInfoObject = keyValuePair.Value;
                bool addRow = true;
                // If the filter grid is set to all, no matter what add the field to the grid
                if (filterRB.Value.Equals("ALL"))
                {
                    addRow = true;
                }
                // If the direction says the field is the same, it's not needed for the transfer
                else if (fieldInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.SAME)
                {
                    addRow = false;
                }
                // If the direction is set to merge it indicates the field is automatically merging the source and destination information
                else if (fieldInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.MERGE)
                {
                    addRow = false;
                }
                // If the direction is set to merge it indicates the field is automatically merging the source and destination information
                else if (fieldInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.TEXTMERGE)
                {
                    addRow = false;
                }
                // field is not the same.  Merge is the only other option
                else
                {
                    addRow = true;
                }
                // don't display hidden fields
                if (fieldInfoObject.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.HIDDEN))
                {
                    addRow = false;
                }
                if (addRow)
                {
                    UltraDataRow newRow = SingleRowMergeDataSource.Rows.Add();
                    newRow.Tag = fieldInfoObject;
                }
            }
        }

        private void OnFilterChange(object sender, System.EventArgs e)
        {
            SingleRowMergeDataSource.Rows.Clear();

            PopulateGrid();
        }
        #endregion
        #region Events
        /// <summary>
        /// Fires whenever the grid asks information about the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SingleRowMergeDataSource_CellDataRequested(object sender, Infragistics.Win.UltraWinDataSource.CellDataRequestedEventArgs e)
        {
            UltraDataRow dataRow = e.Row;
            UltraDataColumn dataColumn = e.Column;
            SingleRowTableContrast.TransferFieldInfo fieldInfo = (SingleRowTableContrast.TransferFieldInfo)dataRow.Tag;
            // The field name column should display the fields caption
            if (dataColumn.Key.Equals("FieldName"))
            {
                // It's not a yoked field - it's a regular field
                if (fieldInfo.YokeID.Equals(""))
                {
                    e.Data = fieldInfo.FieldDescription;
                }
                // It's a yoked field - it should be preceeded by an *
                else
                {
                    e.Data = "*" + fieldInfo.FieldDescription;
                }
            }
            else if (dataColumn.Key.Equals("SourceBtn"))
            {
                e.Data = fieldInfo.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.SOURCE;
            }
            else if (dataColumn.Key.Equals("DestinationBtn"))
            {
                e.Data = (fieldInfo.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.DESTINATION || fieldInfo.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.NOSOURCE);
            }
            // Display the value for source/destination
            // In the case that source/destination doesn't exist for this row, display 'NOT PRESENT'
            // Otherwise see if it is a foreign key and convert it on the fly to a readable description
            // Convert any RTF back to plain text
            else if (dataColumn.Key.Equals("SourceValue") ||
                     dataColumn.Key.Equals("DestinationValueOld") ||
                     dataColumn.Key.Equals("DestinationValueNew"))
            {
                if (dataColumn.Key.Equals("SourceValue") && fieldInfo.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.NOSOURCE)
                {
                    e.Data = "FIELD NOT PRESENT";
                }
                else if (dataColumn.Key.Equals("DestinationValueOld") && fieldInfo.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.NODESTINATION)
                {
                    e.Data = "FIELD NOT PRESENT";
                }
                else
                {
                    LookupManager lookupManager = AppData.Instance.LookupManager;
                    string fieldValue = "";
                    if (dataColumn.Key.Equals("SourceValue"))
                    {
                        fieldValue = _tableContrastRow.GetSourceValue(fieldInfo.FieldName);
                    }
                    else if (dataColumn.Key.Equals("DestinationValueOld"))
                    {
                        fieldValue = _tableContrastRow.GetDestinationValue(fieldInfo.FieldName);
                    }
                    else if (dataColumn.Key.Equals("DestinationValueNew"))
                    {
                        fieldValue = _tableContrastRow.GetCurrentValue(fieldInfo.FieldName);
                    }
                    if (fieldValue.IsRTF())
                    {
                        FormattedString tempFormattedString = new Zallenix.WordProcessing.FormattedString(fieldValue);
                        fieldValue = tempFormattedString.AsPlain;
                    }
                    string lookupString = lookupManager.GetLookupValueDescription(_tableContrastRow.TableContrast.MetaTable.TableName, fieldInfo.FieldName, fieldValue);
                    if (lookupString.Equals("") || lookupString.Equals(LookupManager.IRRESOLVABLE))
                    {
                        e.Data = fieldValue;
                    }
                    else
                    {
                        e.Data = lookupString;
                    }
                }
            }
        }

        /// <summary>
        /// Fires when the grid initializes each row
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SingleRowMergeGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            UltraGridRow gridRow = e.Row;
            UltraDataRow dataRow = (UltraDataRow)gridRow.ListObject;
            SingleRowTableContrast.TransferFieldInfo fieldInfoObject = (SingleRowTableContrast.TransferFieldInfo)dataRow.Tag;
            // If the user cannot pick a direction for this field, then disable the Source and Destination buttons
            // If the direction is for simple merge provide the user with an informational tip
            // If the direction is set to source and does not have a destination provide the user with an informational tip
            if (fieldInfoObject.GetIsDirectionLocked())
            {
                gridRow.Cells["SourceBtn"].Activation = Activation.NoEdit;
                gridRow.Cells["DestinationBtn"].Activation = Activation.NoEdit;
                if (fieldInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.MERGE)
                {
                    gridRow.ToolTipText = "This field is automatically merging source and destination information.";
                }
                else if (fieldInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.NOSOURCE)
                {
                    gridRow.ToolTipText = "Source information does not exist for this field.  The destination will be used automatically.";
                }
            }
        }

        /// <summary>
        /// Fires when the grid's cells are about to update
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SingleRowMergeDataSource_CellDataUpdating(object sender, CellDataUpdatingEventArgs e)
        {
            UltraDataRow dataRow = e.Row;
            UltraDataColumn dataColumn = e.Column;
            SingleRowTableContrast.TransferFieldInfo rowInfoObject = (SingleRowTableContrast.TransferFieldInfo)dataRow.Tag;
            // We only care about this if the user is changing the radio button values
            // If the user didn't check it to be true, cancel the change
            if ( ! (dataColumn.Key.Equals("SourceBtn") || (dataColumn.Key.Equals("DestinationBtn"))))
            {
                return;
            }
            bool newValue = (bool)e.NewValue;
            if (!newValue)
            {   
                e.Cancel = true;
                return;
            }
            // The user clicked the datasource button - set the direction of the row to be source/destination
            if (dataColumn.Key.Equals("SourceBtn"))
            {
                rowInfoObject.Direction = SingleRowTableContrast.TransferFieldInfo.DirectionType.SOURCE;
            }
            else if (dataColumn.Key.Equals("DestinationBtn"))
            {
                rowInfoObject.Direction = SingleRowTableContrast.TransferFieldInfo.DirectionType.DESTINATION;
            }
            // This clears the cached values in the UltraDataRow for source and destination btn
            dataRow.ResetCachedValues();
        }

        /// <summary>
        /// Fires when the grid's cells have updated.
        /// If the grid cell has been yoked with another grid cell, make sure the yoked cells updates as well (if need be)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SingleRowMergeDataSource_CellDataUpdated(object sender, CellDataUpdatedEventArgs e)
        {
            UltraDataRow dataRow = e.Row;
            SingleRowTableContrast.TransferFieldInfo fieldInfoObject = (SingleRowTableContrast.TransferFieldInfo)dataRow.Tag;
            string yokeID = fieldInfoObject.YokeID;
            // If the row that was updated is not a yoked field then don't do anything
            if (yokeID.Equals(""))
            {
                return;
            }
            // We have encountered a yoked field.  Find the corresponding rows in the grid and update accordingly.
            foreach (UltraDataRow compareRow in SingleRowMergeDataSource.Rows)
            {
                // We're looking for any row that doesn't match what the first row should be - don't modify our starting point
                if (!(compareRow == dataRow))
                {
                    SingleRowTableContrast.TransferFieldInfo compareRowInfoObject = (SingleRowTableContrast.TransferFieldInfo)compareRow.Tag;

                    //if the first yokes match, then possibly change the transfer values.  This assumes that the yoked
                    // fields are in the same direction
                    if (yokeID.Equals(compareRowInfoObject.YokeID))
                    {
                        // Only change the yoked field info if the user changed the direction of a field that is still
                        // configurable.  If the user sets a field to be locked in SAME or MERGE then we don't need to
                        // change any other yoked fields
                        if (compareRowInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.SOURCE ||
                            compareRowInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.DESTINATION)
                        {
                            compareRowInfoObject.Direction = fieldInfoObject.Direction;
                            compareRow.ResetCachedValues();
                        }
                    }

                }
            }
            // Resets are done automatically wich means the 'dirtying' of the cells isn't noticed
            // Since we really need the dirty information we perform a refresh on the grid instead
            this.SingleRowMergeGrid.Refresh();
        }
        /// <summary>
        /// Occurs when a grid cell is changed
        /// This insures that the grid cell is updated immediately and prevents the blinking cell issue.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SingleRowMergeGrid_CellChange(object sender, CellEventArgs e)
        {
            UltraGridCell gridCell = e.Cell;
            gridCell.Row.Update();
        }

        /// <summary>
        /// Occurs if the user cancels the transfer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelBtn_Click(object sender, System.EventArgs e)
        {
            if (MiscTransferMessages.ConfirmTransferCancel())
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
            else
            {
                DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Occurs when the user clicks the 'Use All Source <SOURCE>' button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sourceAllBtn_Click(object sender, System.EventArgs e)
        {
            foreach (UltraDataRow compareRow in SingleRowMergeDataSource.Rows)
            {
                SingleRowTableContrast.TransferFieldInfo compareRowInfoObject = (SingleRowTableContrast.TransferFieldInfo)compareRow.Tag;

                // Don't change any fields that are not configurable by the user' 
                if (compareRowInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.DESTINATION)
                {
                    compareRowInfoObject.Direction = SingleRowTableContrast.TransferFieldInfo.DirectionType.SOURCE;
                    compareRow.ResetCachedValues();
                }
            }

            // Resets are done automatically wich means the 'dirtying' of the cells isn't noticed
            // Since we really need the dirty information we perform a refresh on the grid instead
            this.SingleRowMergeGrid.Refresh();
        }

        /// <summary>
        /// Occurs when the user clicks the 'Use All Dest <DESTINATION> button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void destinationAllBtn_Click(object sender, System.EventArgs e)
        {
            foreach (UltraDataRow compareRow in SingleRowMergeDataSource.Rows)
            {
                SingleRowTableContrast.TransferFieldInfo compareRowInfoObject = (SingleRowTableContrast.TransferFieldInfo)compareRow.Tag;

                // Don't change any fields that are not configurable by the user' 
                if (compareRowInfoObject.Direction == SingleRowTableContrast.TransferFieldInfo.DirectionType.SOURCE)
                {
                    compareRowInfoObject.Direction = SingleRowTableContrast.TransferFieldInfo.DirectionType.DESTINATION;
                    compareRow.ResetCachedValues();
                }
            }

            // Resets are done automatically wich means the 'dirtying' of the cells isn't noticed
            // Since we really need the dirty information we perform a refresh on the grid instead
            this.SingleRowMergeGrid.Refresh();
        }
        #endregion
    }
}
