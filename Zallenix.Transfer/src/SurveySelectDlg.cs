/*
 * Shows a grid of the requested surveys read from the source database, with who last edited each
 * one and when, on both the source and the destination. The user ticks the rows to copy and sets
 * options for attachments, related LTCSP surveys and always keeping the source version. The
 * constructor runs every query and fills a DataTable that the grid is bound to. The buttons then
 * flip the SELECTED column in that table or toggle flags. On OK, the ticked event IDs are gathered
 * into TransferList and the checkbox choices are written into the shared transfer parameters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Specialized;
using Zallenix.Core;
using Zallenix.Core.Extensions;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Dialog used for selecting which surveys should be transferred
	/// </summary>
	public class SurveySelectDlg : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
        private Zallenix.WinformsControls.Grid SurveyGrid;
        private Zallenix.WinformsControls.Button okButton;
        private Zallenix.WinformsControls.Button cancelBtn;
        private Zallenix.WinformsControls.Button alwaysSourceBtn;
        private Zallenix.WinformsControls.TableLayoutPanel mainPanel;
        private Zallenix.WinformsControls.TableLayoutPanel bottomRowPanel;
        private Zallenix.WinformsControls.TableLayoutPanel tableLayoutPanel1;
        private Zallenix.WinformsControls.Button selectAllBtn;
        private Zallenix.WinformsControls.Button selectNoneBtn;
        private Zallenix.WinformsControls.CheckBox includeAttachmentsCB;
        private Zallenix.WinformsControls.TextBox _instructions;
        private System.Windows.Forms.CheckBox chkRelLtcsp;
		/// <summary>
		/// The event ids that are initially selected to be displayed in this window.
		/// </summary>
		protected StringCollection _initialEventIDs = null;

		/// <summary>
		/// List of event ids that were actually transferred.
		/// </summary>
		protected StringCollection _transferList = null;
		/// <summary>
		/// The params passed into this dialog, to be used along with the dialog.
		/// </summary>
		protected TransferSurveyParameters _transferParams = null;
		/// <summary>
		/// Source table of data.
		/// </summary>
		protected DataTable _sourceTable = null;
		/// <summary>
		/// If at least one of the given event IDs is a QIS event, this will be True.
		/// </summary>
		protected bool atLeastOneQIS = false;
		/// <summary>
		/// If at least one of the given event IDs is attached to an LTCSP event, this will be True.
		/// </summary>
		protected bool atLeastOneLTCSP = false;

		/// <summary>
		/// Cascade through disposal of the form.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when called through Dispose(), not from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

         #region WINDOWS FORM DESIGNER
         /// <summary>
         /// Required method for Designer support - do not modify
         /// the contents of this method with the code editor.
         /// </summary>
         private void InitializeComponent()
         {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Survey Band", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SELECTED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EVENTID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FACID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SOURCEUPDATE", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DESTINATIONUPDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ONSITE_SRVY_NAME", 0);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            this.SurveyGrid = new Zallenix.WinformsControls.Grid();
            this.okButton = new Zallenix.WinformsControls.Button();
            this.cancelBtn = new Zallenix.WinformsControls.Button();
            this.alwaysSourceBtn = new Zallenix.WinformsControls.Button();
            this.mainPanel = new Zallenix.WinformsControls.TableLayoutPanel();
            this.bottomRowPanel = new Zallenix.WinformsControls.TableLayoutPanel();
            this.tableLayoutPanel1 = new Zallenix.WinformsControls.TableLayoutPanel();
            this.selectAllBtn = new Zallenix.WinformsControls.Button();
            this.selectNoneBtn = new Zallenix.WinformsControls.Button();
            this.includeAttachmentsCB = new Zallenix.WinformsControls.CheckBox();
            this.chkRelLtcsp = new System.Windows.Forms.CheckBox();
            this._instructions = new Zallenix.WinformsControls.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.SurveyGrid)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.bottomRowPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._instructions)).BeginInit();
            this.SuspendLayout();
            // 
            // SurveyGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.SurveyGrid.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn1.Header.Caption = "Select";
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn2.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn2.Header.Caption = "Event ID";
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn3.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn3.Header.Caption = "Provider Name";
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn4.Header.Caption = "Fac ID";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn5.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn5.Header.Caption = "Last Updated by Source";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn6.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            ultraGridColumn6.Header.Caption = "Last Updated by Destination";
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.SurveyGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.SurveyGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.SurveyGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance7.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance7.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance7.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance7.BorderColor = System.Drawing.SystemColors.Window;
            this.SurveyGrid.DisplayLayout.GroupByBox.Appearance = appearance7;
            appearance8.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SurveyGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance8;
            this.SurveyGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance9.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance9.BackColor2 = System.Drawing.SystemColors.Control;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.ForeColor = System.Drawing.SystemColors.GrayText;
            this.SurveyGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance9;
            this.SurveyGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.SurveyGrid.DisplayLayout.MaxRowScrollRegions = 1;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SurveyGrid.DisplayLayout.Override.ActiveCellAppearance = appearance10;
            appearance11.BackColor = System.Drawing.SystemColors.Highlight;
            appearance11.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.SurveyGrid.DisplayLayout.Override.ActiveRowAppearance = appearance11;
            this.SurveyGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.SurveyGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance12.BackColor = System.Drawing.SystemColors.Window;
            this.SurveyGrid.DisplayLayout.Override.CardAreaAppearance = appearance12;
            appearance13.BorderColor = System.Drawing.Color.Silver;
            appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.SurveyGrid.DisplayLayout.Override.CellAppearance = appearance13;
            this.SurveyGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.SurveyGrid.DisplayLayout.Override.CellPadding = 0;
            appearance14.BackColor = System.Drawing.SystemColors.Control;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.SurveyGrid.DisplayLayout.Override.GroupByRowAppearance = appearance14;
            appearance15.TextHAlignAsString = "Left";
            this.SurveyGrid.DisplayLayout.Override.HeaderAppearance = appearance15;
            this.SurveyGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.SurveyGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.BorderColor = System.Drawing.Color.Silver;
            this.SurveyGrid.DisplayLayout.Override.RowAppearance = appearance16;
            this.SurveyGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BackColor = System.Drawing.SystemColors.ControlLight;
            this.SurveyGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance17;
            this.SurveyGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.SurveyGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.SurveyGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.SurveyGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.SurveyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SurveyGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SurveyGrid.Location = new System.Drawing.Point(3, 48);
            this.SurveyGrid.Name = "SurveyGrid";
            this.SurveyGrid.Size = new System.Drawing.Size(786, 194);
            this.SurveyGrid.TabIndex = 1;
            this.SurveyGrid.Text = "grid1";
            // 
            // okButton
            // 
            this.okButton.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Continue;
            this.okButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.okButton.Location = new System.Drawing.Point(3, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(144, 48);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "Continue with <TRANSFERTYPE>";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelBtn
            // 
            this.cancelBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Cancel;
            this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cancelBtn.Location = new System.Drawing.Point(637, 3);
            this.cancelBtn.Name = "cancelBtn";
            this.cancelBtn.Size = new System.Drawing.Size(146, 48);
            this.cancelBtn.TabIndex = 2;
            this.cancelBtn.Text = "Cancel <TRANSFERTYPE>";
            // 
            // alwaysSourceBtn
            // 
            this.alwaysSourceBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Default;
            this.alwaysSourceBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alwaysSourceBtn.Location = new System.Drawing.Point(305, 3);
            this.alwaysSourceBtn.Name = "alwaysSourceBtn";
            this.alwaysSourceBtn.Size = new System.Drawing.Size(174, 48);
            this.alwaysSourceBtn.TabIndex = 1;
            this.alwaysSourceBtn.Text = "Always Use Source";
            this.alwaysSourceBtn.Click += new System.EventHandler(this.alwaysSourceBtn_Click);
            // 
            // mainPanel
            // 
            this.mainPanel.ColumnCount = 1;
            this.mainPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.Controls.Add(this.bottomRowPanel, 0, 3);
            this.mainPanel.Controls.Add(this.SurveyGrid, 0, 1);
            this.mainPanel.Controls.Add(this.tableLayoutPanel1, 0, 2);
            this.mainPanel.Controls.Add(this._instructions, 0, 0);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.RowCount = 4;
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.mainPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.mainPanel.Size = new System.Drawing.Size(792, 340);
            this.mainPanel.TabIndex = 0;
            // 
            // bottomRowPanel
            // 
            this.bottomRowPanel.ColumnCount = 5;
            this.bottomRowPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.bottomRowPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bottomRowPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.bottomRowPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.bottomRowPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 152F));
            this.bottomRowPanel.Controls.Add(this.cancelBtn, 4, 0);
            this.bottomRowPanel.Controls.Add(this.alwaysSourceBtn, 2, 0);
            this.bottomRowPanel.Controls.Add(this.okButton, 0, 0);
            this.bottomRowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomRowPanel.Location = new System.Drawing.Point(3, 283);
            this.bottomRowPanel.Name = "bottomRowPanel";
            this.bottomRowPanel.RowCount = 1;
            this.bottomRowPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.bottomRowPanel.Size = new System.Drawing.Size(786, 54);
            this.bottomRowPanel.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel1.Controls.Add(this.selectAllBtn, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.selectNoneBtn, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.includeAttachmentsCB, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkRelLtcsp, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 248);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(786, 29);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // selectAllBtn
            // 
            this.selectAllBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Default;
            this.selectAllBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectAllBtn.Location = new System.Drawing.Point(3, 3);
            this.selectAllBtn.Name = "selectAllBtn";
            this.selectAllBtn.Size = new System.Drawing.Size(104, 23);
            this.selectAllBtn.TabIndex = 0;
            this.selectAllBtn.Text = "Select All";
            this.selectAllBtn.Click += new System.EventHandler(this.selectAllBtn_Click);
            // 
            // selectNoneBtn
            // 
            this.selectNoneBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.Default;
            this.selectNoneBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectNoneBtn.Location = new System.Drawing.Point(113, 3);
            this.selectNoneBtn.Name = "selectNoneBtn";
            this.selectNoneBtn.Size = new System.Drawing.Size(104, 23);
            this.selectNoneBtn.TabIndex = 1;
            this.selectNoneBtn.Text = "Select None";
            this.selectNoneBtn.Click += new System.EventHandler(this.selectNoneBtn_Click);
            // 
            // includeAttachmentsCB
            // 
            this.includeAttachmentsCB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.includeAttachmentsCB.Location = new System.Drawing.Point(639, 3);
            this.includeAttachmentsCB.Name = "includeAttachmentsCB";
            this.includeAttachmentsCB.Size = new System.Drawing.Size(144, 23);
            this.includeAttachmentsCB.TabIndex = 2;
            this.includeAttachmentsCB.Text = "Include attachments";
            // 
            // chkRelLtcsp
            // 
            this.chkRelLtcsp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.chkRelLtcsp.AutoSize = true;
            this.chkRelLtcsp.Location = new System.Drawing.Point(459, 6);
            this.chkRelLtcsp.Name = "chkRelLtcsp";
            this.chkRelLtcsp.Size = new System.Drawing.Size(174, 17);
            this.chkRelLtcsp.TabIndex = 3;
            this.chkRelLtcsp.Text = "Include related LTCSP Surveys";
            this.chkRelLtcsp.UseVisualStyleBackColor = true;
            this.chkRelLtcsp.Visible = false;
            // 
            // _instructions
            // 
            this._instructions.AccessibleDescription = "You have selected the following surveys for transfer.";
            this._instructions.AccessibleName = "Instructions";
            this._instructions.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this._instructions.AlwaysInEditMode = true;
            this._instructions.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this._instructions.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._instructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._instructions.Location = new System.Drawing.Point(3, 3);
            this._instructions.Name = "_instructions";
            this._instructions.ReadOnly = true;
            this._instructions.Size = new System.Drawing.Size(786, 17);
            this._instructions.TabIndex = 0;
            this._instructions.Text = "You have selected the following surveys to <TRANSFERTYPE> to <DESTINATION>";
            // 
            // SurveySelectDlg
            // 
            this.AcceptButton = this.okButton;
            this.AccessibleDescription = "Survey Select dialog";
            this.AccessibleName = "Survey Select Dialog";
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelBtn;
            this.ClientSize = new System.Drawing.Size(792, 340);
            this.Controls.Add(this.mainPanel);
            this.Name = "SurveySelectDlg";
            this.Text = "SurveySelectDlg";
            this.Load += new System.EventHandler(this.SurveySelectDlg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.SurveyGrid)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.bottomRowPanel.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._instructions)).EndInit();
            this.ResumeLayout(false);

        }
         #endregion

		/// <summary>
		/// Return the a complete list of all events that were transferred.  The list
		/// is built based on what is currently selected in the Grid's DataSource.
		/// </summary>
		public StringCollection TransferList { get { return _transferList; }}

		/// <summary>
		/// Create a new dialog.
		/// </summary>
		/// <param name="inSource">The transfer source DB.</param>
		/// <param name="inDestination">The transfer destination DB.</param>
		/// <param name="inEventIDs">The initial list of event ids to be selected.</param>
		/// <param name="inParams">The transfer parameters info.</param>
		public SurveySelectDlg(TransferDatasource inSource, TransferDatasource inDestination, StringCollection inEventIDs, TransferSurveyParameters inParams)
		{
			InitializeComponent();
			_initialEventIDs = inEventIDs;
			_transferParams = inParams;

			// SOURCEUPDATE and DESTINATIONUPDATE start as empty text and are filled in the loop
			// further down. SELECTED starts at 1, so every row begins ticked.
			string query = @"select 1 as SELECTED, EVENTID, NAME, FACID, ONSITE_SRVY_NAME, '' as SOURCEUPDATE, '' as DESTINATIONUPDATE from SURVEY ";
			string whereClause = GenerateWhereClause(inEventIDs);

			_sourceTable = inSource.GetRODataTable(query + whereClause);

			// The clause is rebuilt from the rows the source actually returned. This way the edit
			// and existence lookups below cover only surveys that exist in the source.
			whereClause = GenerateWhereClause(StringCollectionExtension.InstantiateFromDataTable(_sourceTable, "EVENTID"));

			MetaDataStructure metaData = MetaDataStructure.GetInstance();
			DataTable sourceEditTable = inSource.GetRODataTable("select * from SURVEY_LAST_EDIT " + whereClause);
			// Rows.Find and Rows.Contains in the loop below need a primary key on each table, so
			// the keys must be set before that loop runs.
			metaData.GetTableInfo("SURVEY_LAST_EDIT").SetDataTablePrimaryKeys(sourceEditTable);
            // Only EVENTID is fetched here. It tells a survey with no edit record on the
            // destination apart from one that is not on the destination at all.
            DataTable destinationExistTable = inDestination.GetRODataTable("select EVENTID from SURVEY " + whereClause);
			metaData.GetTableInfo("SURVEY").SetDataTablePrimaryKeys(destinationExistTable);
            DataTable destinationEditTable = inDestination.GetRODataTable("select * from SURVEY_LAST_EDIT " + whereClause);
			metaData.GetTableInfo("SURVEY_LAST_EDIT").SetDataTablePrimaryKeys(destinationEditTable);

			// And now, we're going to see if our ALPINESETUP indicates we should see if survey should be transferred with LTCSP survey
			string SetupEnabled = string.Empty;
			string SetupSelect = "SELECT value FROM alpinesetup WHERE id = 'ALL' AND appid = 'ALL' AND settingtype = 'LTCSP' AND setting = 'ROCompEnabled' ";

			// This setting comes from the application's own database, not from the source or the
			// destination.
			using (DataTable VTtable = AppData.Instance.Database.GetDataTable(SetupSelect, CommandType.Text))
                {
                    if (VTtable.Rows.Count > 0)
                    SetupEnabled = VTtable.Rows[0]["value"].ToString();
                }
            if (SetupEnabled == "Y") // If the value in ALPINESETUP is Y (case-sensitive), then we'll do some checks
			{
				string sel = string.Format("Select EVENTID from SURVEY ");
				// When no IDs are given, the clause is empty, so the extra conditions open their
				// own WHERE.
				if (whereClause.Length > 0)
					sel += whereClause + " AND ";
                else
                    sel += " Where "; 

                // Informix gets SUBSTR and a plain count. Other database types use LEFT and may
                // add a related-survey test.
                if (inSource.Database.DatabaseType == Zallenix.Db.DatabaseTypes.Informix) // IDS
                {
                    sel += "EVENTTYPE = '1' AND '02' = (Select SUBSTR(FACTYPE, 1, 2) From FACILITY Where FACILITY.FACID = SURVEY.FACID) AND ";
                    sel += "(SURVCATEG Like '%C%' AND (0 < (Select Count(0) From NGS_SRVY NGS where NGS.EVNT_ID = SURVEY.EVENTID)))";
                }
                else
                {
                    // The condition 1=0 returns no rows. It only gives back the NGS_SRVY columns,
                    // so the code can check whether RLTD_SRVY_ID exists before referring to it.
                    DataTable NGStable = inSource.GetRODataTable("select * from NGS_SRVY WHERE 1=0");
                    bool hasRelatedSurvey = NGStable.Columns.Contains("RLTD_SRVY_ID");

                    sel += "EVENTTYPE = '1' AND '02' = (Select LEFT(FACTYPE, 2) From FACILITY Where FACILITY.FACID = SURVEY.FACID) AND ";
                    sel += "0 < (Select Count(0) From NGS_SRVY Where EVNT_ID = SURVEY.EVENTID";
					if (hasRelatedSurvey)
						sel += " AND RLTD_SRVY_ID IS NOT NULL";
					sel += ")";
				}

                DataTable RelLtcspTable = inSource.GetRODataTable(sel);

				// If we found any survey records with the above filters, at least one of the LTCSP surveys is attached to a SURVEY record.
				if (!RelLtcspTable.Equals(null))
                {
                    // Any returned row sets atLeastOneLTCSP, which later decides whether the
                    // related-LTCSP checkbox is shown.
                    if (RelLtcspTable.Rows.Count > 0)
                        foreach (DataRow SurvEvent in RelLtcspTable.Rows)
					{
						atLeastOneLTCSP = true;
					}
				}
			}

			// update after all that!
			foreach (DataRow row in _sourceTable.Rows)
		    {
		        DataRow sourceEditRow = sourceEditTable.Rows.Find(row["EVENTID"]);
		        if (sourceEditRow != null)
		        {
					// The text is the editor's name, two spaces, then the converted timestamp.
					row["SOURCEUPDATE"] = $"{sourceEditRow["UPDT_STF_NAME"]}  {TransferHelper.ConvertToString(sourceEditRow["UPDT_TS"])}";
                }
		        else
		        {
		            row["SOURCEUPDATE"] = "<LAST EDIT UNKNOWN>";
		        }

                // There are three outcomes. If the destination has the survey and an edit record,
                // the name and time are shown. If it has the survey but no edit record, the cell
                // reads "<LAST EDIT UNKNOWN>". If the survey is missing, it reads "<DOES NOT
                // EXIST>".
                if (destinationExistTable.Rows.Contains(row["EVENTID"]))
                {
                    DataRow destinEditRow = destinationEditTable.Rows.Find(row["EVENTID"]);
                    if (destinEditRow != null)
                    {
						row["DESTINATIONUPDATE"] = $"{destinEditRow["UPDT_STF_NAME"]}  {TransferHelper.ConvertToString(destinEditRow["UPDT_TS"])}";
					}
                    else
                    {
                        row["DESTINATIONUPDATE"] = "<LAST EDIT UNKNOWN>";
                    }
                }
                else
                {
                    row["DESTINATIONUPDATE"] = "<DOES NOT EXIST>";
                }

			    // Only an exact "QIS" value matches; a DBNull or different-case value does not.
			    if (object.Equals(row["ONSITE_SRVY_NAME"], "QIS"))
			    {
			        atLeastOneQIS = true;
			    }
		    }

			SurveyGrid.DataSource = _sourceTable;

			// With several rows, everything is unticked so the user picks explicitly. A single
			// survey stays ticked from the query's default of 1.
			if (_sourceTable.Rows.Count > 1)
			{
				SetAll(false);
			}

			Text = string.Format("Survey {0} - Source (From): {1}  Destination (To): {2}", inParams.GetTransferTypeDesc(), inSource.Description, inDestination.Description);
			AccessibleDescription = Text;

			// The designer text holds placeholders that are replaced here with the transfer type
			// in lower case and the destination description.
			string temp = _instructions.Text;
			temp = temp.Replace("<TRANSFERTYPE>", inParams.GetTransferTypeDesc().ToLower());
			temp = temp.Replace("<DESTINATION>", inDestination.Description);
			_instructions.Text = temp;
			okButton.Text = okButton.Text.Replace("<TRANSFERTYPE>", inParams.GetTransferTypeDesc());
			cancelBtn.Text = cancelBtn.Text.Replace("<TRANSFERTYPE>", inParams.GetTransferTypeDesc());
			// Makes the button show the current AlwaysUseSource value instead of its designer
			// text.
			SetSourceBtnText();

			includeAttachmentsCB.Checked = true;

            if (atLeastOneLTCSP)
            {
                chkRelLtcsp.Visible = true;
                // Turn it on for convenience if one domain is AS/400 based and the other is SQL based
                if (inSource.Database.DatabaseType == Zallenix.Db.DatabaseTypes.Informix || inDestination.Database.DatabaseType == Zallenix.Db.DatabaseTypes.DB2)
                    chkRelLtcsp.Checked = true;
            }
            else
            {
                // Both are set so a hidden box can never carry a ticked state into okButton_Click.
                chkRelLtcsp.Visible = false;
                chkRelLtcsp.Checked = false;
            }

			_instructions.Select();
		}

        /// <summary>
        /// Generates an SQL where clause, taking the inputed eventids, and placing them in the clause.
        /// </summary>
        /// <param name="eventIDs">The eventids to place in the where clause.</param>
        /// <returns></returns>
        private string GenerateWhereClause(StringCollection eventIDs)
		{
			// An empty or null list gives an empty string, so callers get an unfiltered query.
			var whereClause = string.Empty;

			if (eventIDs != null && eventIDs.Count > 0)
			{
				var escapedIDs = new StringCollection();
				foreach (string eventID in eventIDs)
					escapedIDs.Add(eventID == null ? null : eventID.Replace("'", "''"));
				// For IDs A1 and O'B the result is " where EVENTID in ('A1','O''B')", with the
				// escaped IDs joined by the ',' separator inside the quotes.
				whereClause = " where EVENTID in ('" + StringCollectionExtension.ConvertToString(escapedIDs, "','") + "')";
			}

			return whereClause;
		}

		#region events

		private void okButton_Click(object sender, EventArgs e)
		{
			// The list is built only here, so TransferList stays null when the dialog is
			// cancelled.
			_transferList = new StringCollection();
			foreach(DataRow row in _sourceTable.Rows)
			{
				// Any positive value counts as ticked. For example, 1 is included and 0 is
				// skipped.
				int select = Convert.ToInt32(row["SELECTED"]) ;
				string eventID = (string)row["EVENTID"];
				if (select>0)
				{
					_transferList.Add(eventID);
				}
			}

			// Returning without setting DialogResult keeps the dialog open so the user can tick
			// something.
			if (_transferList.Count==0)
			{
				MessageBox.Show("At least one survey must be selected to continue.");
				return;
			}
			_transferParams.AttachmentsShouldBeTransferred = includeAttachmentsCB.Checked;

            // The flag is only ever set to true here. An unticked box leaves whatever value the
            // parameters already held.
            if (this.chkRelLtcsp.Checked)
            {
                this._transferParams.LTCSPSurveyShellsShouldBeTranfered = true;
            }

			// Setting OK before Close lets the caller see the result from ShowDialog.
			DialogResult = DialogResult.OK;
			Close();					
		}


		private void alwaysSourceBtn_Click(object sender, EventArgs e)
		{
			// The flag is written straight into the shared parameters object, so the change holds
			// even if the dialog is later cancelled.
			_transferParams.AlwaysUseSource = !_transferParams.AlwaysUseSource ;
			SetSourceBtnText();
		}

		/// <summary>
		/// Builds the label from the current flag, for example "Always Use Source: Yes". It must
		/// run after every change to AlwaysUseSource to stay in step.
		/// </summary>
		protected void SetSourceBtnText()
		{
			string temp = "Always Use Source: ";
			if (_transferParams.AlwaysUseSource) temp+="Yes";
			else temp+="No";
			alwaysSourceBtn.Text = temp;
		}

        private void selectAllBtn_Click(object sender, EventArgs e)
        {
            SetAll(true);
        }

        private void selectNoneBtn_Click(object sender, EventArgs e)
        {
            SetAll(false);
        }

        /// <summary>
        /// Writes 1 or 0 into SELECTED on every row. The grid shows the change through its binding
        /// to _sourceTable.
        /// </summary>
        protected void SetAll(bool setTo)
        {
            foreach (DataRow row in _sourceTable.Rows)
            {
                row["SELECTED"] = setTo ? 1 : 0;
            }
        }
		#endregion

        /// <summary>
        /// The Load event is wired in the designer, but all setup happens in the constructor.
        /// </summary>
        private void SurveySelectDlg_Load(object sender, EventArgs e)
        {

        }
    }
}
