/*
 * Shows one table's source and destination records in two grids and lets the user tick which ones
 * to keep. Each grid is bound to a data source whose rows hold no values: every row carries its
 * record in Tag, CellDataRequested supplies cell values from that record when the grid asks, and
 * CellDataUpdated writes checkbox changes back to the record's Selected flag. The bulk buttons let
 * the shared contrast object change the selection, then clear both data sources' caches so the
 * grids ask again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Specialized;

using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

using Zallenix.WinformsControls;

namespace Zallenix.Transfer
{
  //--------------------------- CLASS MultipleRowMergeDlg ---------------------------//
  public class MultipleRowMergeDlg : Form
  {
    /// <summary>
    /// Shared by the constructor and every handler; the Selected flags on its records are the
    /// dialog's result.
    /// </summary>
    protected MultipleRowTableContrast _tableContrast = null;

    //--------- CONSTRUCTORS & DESTRUCTORS ---------//    
    public MultipleRowMergeDlg(MultipleRowTableContrast inContrast)
    {
      // The contrast is stored before anything else because FillDataSource and NameColumns read
      // its MetaTable and VisibleFieldsArray, and both cell handlers later cast row tags to its
      // record type.
      this._tableContrast = inContrast;
      // InitializeComponent creates the grids, data sources and group boxes and wires both cell
      // handlers to each data source, so it must run before the titles are edited or the data
      // sources are filled.
      this.InitializeComponent();
      
      // Set titles appropriately
      this._sourceGB.Text = this._sourceGB.Text.Replace("<SOURCE>", inContrast.Source.Description);
      // Replace leaves the caption unchanged if the placeholder is absent; with the designer text
      // "Destination <DESTINATION>" and a description "Archive", the caption becomes "Destination
      // Archive".
      this._destinationGB.Text = this._destinationGB.Text.Replace("<DESTINATION>", inContrast.Destination.Description);

      // Fill the data sources
      this.FillDataSource(this._sourceData, this._tableContrast.SourceRecords);
      // Must run after FillDataSource, because the grid's columns come from the band columns added
      // there.
      this.NameColumns(this._sourceGrid);
      // The destination side repeats the same two steps with its own data source, grid and record
      // list, so both grids get the same column set from the same field list.
      this.FillDataSource(this._destinationData, this._tableContrast.DestinationRecords);
      this.NameColumns(this._destinationGrid);

      // Set last, replacing the designer title "Multiple Row Merge" with one that ends in the
      // table's description.
      this.Text = string.Format("Multiple Row Merge for {0}", inContrast.MetaTable.TableDescription);
    } // MultipleRowMergeDlg

    //--------- OTHER METHODS ---------//
    protected void FillDataSource(DataSource inDataSource, List<MultipleRowTableContrast.TransferRecordInfo> inRecordList)
    {
      StringCollection FieldArray = null;

      // An empty visible-field list means every field of the table is shown.
      if (this._tableContrast.VisibleFieldsArray.Count > 0)
      {
        FieldArray = this._tableContrast.VisibleFieldsArray;
      }
      else
      {
        // These names become the column keys, which NameColumns later looks up in the table's
        // FieldList and CellDataRequested uses to index each record's Row.
        FieldArray = this._tableContrast.MetaTable.GetFieldArray();
      }
      
      // The checkbox column is added first, so it is the leftmost column in both grids; its key is
      // matched in NameColumns and in both cell handlers.
      inDataSource.Band.Columns.Add("SEWLEWCTED", typeof(bool));
      UltraDataColumn ActiveCol = null;
      foreach (string FieldName in FieldArray)
      {
        // Columns are added in FieldArray order, so the grid shows fields left to right in the
        // order of the visible-field list or of GetFieldArray.
        ActiveCol = inDataSource.Band.Columns.Add(FieldName, typeof(string));
        // Field columns are read-only, so the checkbox is the only cell a user can edit.
        ActiveCol.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
      }

      UltraDataRow ActiveRow = null;
      // Rows are added empty, one per record, with the record in Tag; an empty list gives an empty
      // grid.
      foreach (MultipleRowTableContrast.TransferRecordInfo ActiveData in inRecordList)
      {
        // The new row stores no cell values; CellDataRequested fills each cell on demand from the
        // record held in Tag.
        ActiveRow = inDataSource.Rows.Add();
        // Tag is the only link from a grid row back to its record, and both cell handlers cast it
        // without checking, so every row must carry a TransferRecordInfo.
        ActiveRow.Tag = ActiveData;
      }
    } // FillDataSource()

    /// <summary>
    /// Walks the grid's first band, whose columns mirror the band columns added in FillDataSource,
    /// and sets each column's header caption and, for field columns, a tooltip.
    /// </summary>
    protected void NameColumns(Grid inGrid)
    {
      MDTable ActiveTable = this._tableContrast.MetaTable;
      // FillDataSource adds every column to the data source's single band, so band 0 of the grid
      // holds all of them.
      ColumnsCollection ColumnList = inGrid.DisplayLayout.Bands[0].Columns;

      foreach (UltraGridColumn ActiveCol in ColumnList)
      {
        // The checkbox column gets a blank header; other headers come from the table's field
        // metadata.
        if (ActiveCol.Key.Equals("SEWLEWCTED"))
        {
          ActiveCol.Header.Caption = "";
        }
        else
        {
          // For a table named Orders and a key Qty, the tooltip reads "Orders.Qty", while the
          // caption below shows the field's description.
          ActiveCol.Header.ToolTipText = ActiveTable.TableName + "." + ActiveCol.Key;
          // Each column key must exist in FieldList, since the indexer looks it up by key.
          ActiveCol.Header.Caption = ActiveTable.FieldList[ActiveCol.Key].ColumnDescription;
        }
      }
    } // NameColumns()

    /// <summary>
    /// Handles edits for both data sources; only the checkbox column can change, and its new value
    /// is copied into the record's Selected flag.
    /// </summary>
    private void CellDataUpdated(object sender, CellDataUpdatedEventArgs e)
    {
      UltraDataRow TargetRow = e.Row;
      string FieldName = e.Column.Key;
      // The cast relies on FillDataSource having set Tag on every row it added.
      MultipleRowTableContrast.TransferRecordInfo RelatedRecord = (MultipleRowTableContrast.TransferRecordInfo)TargetRow.Tag;

      // Changes to any other column are not written back, so the record's Row data is never
      // altered by this handler.
      if (FieldName.Equals("SEWLEWCTED"))
      {
        // After this, the next CellDataRequested for the same cell returns the updated flag, so
        // the checkbox and the record stay in step.
        RelatedRecord.Selected = Convert.ToBoolean(e.NewValue);
      }
    } // CellDataUpdated()

    /// <summary>
    /// Serves cell values for both grids when asked: the checkbox shows Selected, and other cells
    /// show the record row's field converted to a string.
    /// </summary>
    private void CellDataRequested(object sender, CellDataRequestedEventArgs e)
    {
      UltraDataRow TargetRow = e.Row;
      string FieldName = e.Column.Key;
      MultipleRowTableContrast.TransferRecordInfo RelatedRecord = (MultipleRowTableContrast.TransferRecordInfo)TargetRow.Tag;

      if (FieldName.Equals("SEWLEWCTED"))
      {
        // Returned as a bool to match the column type declared in FillDataSource.
        e.Data = RelatedRecord.Selected;
      }
      else
      {
        // The column key is the field name, so the value is read straight from the record's Row
        // and turned into text, matching the string type of the field columns.
        e.Data = TransferHelper.ConvertToString(RelatedRecord.Row[FieldName]);
      }
    } // CellDataRequested()

    /// <summary>
    /// Hands the choice of keeping the source side to UseOnlySource, then makes both grids show the
    /// new flags.
    /// </summary>
    private void _sourceOnlyBtn_Click(object sender, EventArgs e)
    {
      this._tableContrast.UseOnlySource();
      // Both caches are cleared, because the call can change Selected on records from either side
      // and a grid would otherwise show its old checkboxes.
      this._sourceData.ResetCachedValues();
      this._destinationData.ResetCachedValues();
      // The grids are refreshed only after both caches are cleared, so the repaint requests fresh
      // values and shows the updated checkboxes.
      this._sourceGrid.Refresh();
      this._destinationGrid.Refresh();
    }

    /// <summary>
    /// Follows the same sequence as the source button, but the selection change comes from
    /// UseOnlyDestination.
    /// </summary>
    private void _destOnlyBtn_Click(object sender, EventArgs e)
    {
      this._tableContrast.UseOnlyDestination();
      this._sourceData.ResetCachedValues();
      this._destinationData.ResetCachedValues();
      this._sourceGrid.Refresh();
      this._destinationGrid.Refresh();
    }

    /// <summary>
    /// Lets AutoSelect set the flags for each record, then reloads both grids in the same way as
    /// the other bulk buttons.
    /// </summary>
    private void autoSelectBtn_Click(object sender, EventArgs e)
    {
      this._tableContrast.AutoSelect();
      this._sourceData.ResetCachedValues();
      this._destinationData.ResetCachedValues();
      this._sourceGrid.Refresh();
      this._destinationGrid.Refresh();
    }

    private void cancelBtn_Click(object sender, EventArgs e)
    {
      // The button's DialogResult is Cancel, so the form would close after this click unless the
      // result is reset to None below.
      if (MiscTransferMessages.ConfirmTransferCancel())
      {
        this.DialogResult = DialogResult.Cancel; // I set this arbitrarily for better readability in the calling code
        // Close ends the dialog, and the caller reads DialogResult.Cancel as its result.
        this.Close();
      }
      else
      {
        this.DialogResult = DialogResult.None; // Indicates that nothing was really selected, so keep us open
      }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Disposes the container's components before the base form releases its controls.
      if( disposing && (components != null) )
        components.Dispose();
      // The base call runs whether or not disposing is true, so the form's own cleanup always
      // takes place.
      base.Dispose( disposing );
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Passed to both data source constructors in InitializeComponent, and disposed in Dispose when
    /// disposing is true.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private Zallenix.WinformsControls.TableLayoutPanel mainRowsLayoutPanel;
    private Zallenix.WinformsControls.TableLayoutPanel dualGridsLayoutPanel;
    private Zallenix.WinformsControls.GroupBox _sourceGB;
    private Zallenix.WinformsControls.Button cancelBtn;
    private Zallenix.WinformsControls.Button okBtn;
    private Zallenix.WinformsControls.GroupBox _destinationGB;
    private Zallenix.WinformsControls.TableLayoutPanel bottomButtonLayoutPanel;
    private Zallenix.WinformsControls.TableLayoutPanel middleButtonLayoutPanel1;
    private Zallenix.WinformsControls.Button autoSelectBtn;
    private Zallenix.WinformsControls.Button _destOnlyBtn;
    private Zallenix.WinformsControls.Button _sourceOnlyBtn;
    private Zallenix.WinformsControls.Grid _sourceGrid;
    private Zallenix.WinformsControls.Grid _destinationGrid;
    /// <summary>
    /// Bound to _sourceGrid; its rows carry the source records, and each bulk button resets its
    /// cached values.
    /// </summary>
    private Zallenix.WinformsControls.DataSource _sourceData;
    /// <summary>
    /// Bound to _destinationGrid; it shares both cell handlers with _sourceData, which tell the two
    /// apart only through the record in each row's Tag.
    /// </summary>
    private Zallenix.WinformsControls.DataSource _destinationData;

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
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
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      this.components = new System.ComponentModel.Container();
      this.mainRowsLayoutPanel = new Zallenix.WinformsControls.TableLayoutPanel();
      this.dualGridsLayoutPanel = new Zallenix.WinformsControls.TableLayoutPanel();
      this._sourceGB = new Zallenix.WinformsControls.GroupBox();
      this._sourceGrid = new Zallenix.WinformsControls.Grid();
      this._sourceData = new Zallenix.WinformsControls.DataSource(this.components);
      this._destinationGB = new Zallenix.WinformsControls.GroupBox();
      this._destinationGrid = new Zallenix.WinformsControls.Grid();
      this._destinationData = new Zallenix.WinformsControls.DataSource(this.components);
      this.bottomButtonLayoutPanel = new Zallenix.WinformsControls.TableLayoutPanel();
      this.cancelBtn = new Zallenix.WinformsControls.Button();
      this.okBtn = new Zallenix.WinformsControls.Button();
      this.middleButtonLayoutPanel1 = new Zallenix.WinformsControls.TableLayoutPanel();
      this.autoSelectBtn = new Zallenix.WinformsControls.Button();
      this._sourceOnlyBtn = new Zallenix.WinformsControls.Button();
      this._destOnlyBtn = new Zallenix.WinformsControls.Button();
      this.mainRowsLayoutPanel.SuspendLayout();
      this.dualGridsLayoutPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._sourceGB)).BeginInit();
      this._sourceGB.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._sourceGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._sourceData)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._destinationGB)).BeginInit();
      this._destinationGB.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._destinationGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._destinationData)).BeginInit();
      this.bottomButtonLayoutPanel.SuspendLayout();
      this.middleButtonLayoutPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // mainRowsLayoutPanel
      // 
      this.mainRowsLayoutPanel.ColumnCount = 1;
      this.mainRowsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.mainRowsLayoutPanel.Controls.Add(this.dualGridsLayoutPanel, 0, 0);
      this.mainRowsLayoutPanel.Controls.Add(this.bottomButtonLayoutPanel, 0, 2);
      this.mainRowsLayoutPanel.Controls.Add(this.middleButtonLayoutPanel1, 0, 1);
      this.mainRowsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.mainRowsLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.mainRowsLayoutPanel.Name = "mainRowsLayoutPanel";
      this.mainRowsLayoutPanel.RowCount = 3;
      this.mainRowsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.mainRowsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
      this.mainRowsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.mainRowsLayoutPanel.Size = new System.Drawing.Size(775, 411);
      this.mainRowsLayoutPanel.TabIndex = 0;
      // 
      // dualGridsLayoutPanel
      // 
      this.dualGridsLayoutPanel.ColumnCount = 2;
      this.dualGridsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.dualGridsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.dualGridsLayoutPanel.Controls.Add(this._sourceGB, 0, 0);
      this.dualGridsLayoutPanel.Controls.Add(this._destinationGB, 1, 0);
      this.dualGridsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dualGridsLayoutPanel.Location = new System.Drawing.Point(3, 3);
      this.dualGridsLayoutPanel.Name = "dualGridsLayoutPanel";
      this.dualGridsLayoutPanel.RowCount = 1;
      this.dualGridsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.dualGridsLayoutPanel.Size = new System.Drawing.Size(769, 315);
      this.dualGridsLayoutPanel.TabIndex = 1;
      // 
      // _sourceGB
      // 
      this._sourceGB.Controls.Add(this._sourceGrid);
      this._sourceGB.Dock = System.Windows.Forms.DockStyle.Fill;
      this._sourceGB.Location = new System.Drawing.Point(3, 3);
      this._sourceGB.Name = "_sourceGB";
      this._sourceGB.Size = new System.Drawing.Size(378, 309);
      this._sourceGB.TabIndex = 0;
      this._sourceGB.Text = "Source <SOURCE>";
      // 
      // _sourceGrid
      // 
      this._sourceGrid.DataSource = this._sourceData;
      appearance.BackColor = System.Drawing.SystemColors.Window;
      appearance.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this._sourceGrid.DisplayLayout.Appearance = appearance;
      this._sourceGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this._sourceGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance2.BorderColor = System.Drawing.SystemColors.Window;
      this._sourceGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
      appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
      this._sourceGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
      this._sourceGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance4.BackColor2 = System.Drawing.SystemColors.Control;
      appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
      this._sourceGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
      this._sourceGrid.DisplayLayout.MaxColScrollRegions = 1;
      this._sourceGrid.DisplayLayout.MaxRowScrollRegions = 1;
      appearance5.BackColor = System.Drawing.SystemColors.Window;
      appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
      this._sourceGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
      appearance6.BackColor = System.Drawing.SystemColors.Highlight;
      appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
      this._sourceGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
      this._sourceGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this._sourceGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance7.BackColor = System.Drawing.SystemColors.Window;
      this._sourceGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
      appearance8.BorderColor = System.Drawing.Color.Silver;
      appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this._sourceGrid.DisplayLayout.Override.CellAppearance = appearance8;
      this._sourceGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this._sourceGrid.DisplayLayout.Override.CellPadding = 0;
      appearance9.BackColor = System.Drawing.SystemColors.Control;
      appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance9.BorderColor = System.Drawing.SystemColors.Window;
      this._sourceGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
      appearance10.TextHAlignAsString = "Left";
      this._sourceGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
      this._sourceGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this._sourceGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
      appearance11.BackColor = System.Drawing.SystemColors.Window;
      appearance11.BorderColor = System.Drawing.Color.Silver;
      this._sourceGrid.DisplayLayout.Override.RowAppearance = appearance11;
      this._sourceGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
      this._sourceGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
      this._sourceGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this._sourceGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this._sourceGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this._sourceGrid.Location = new System.Drawing.Point(3, 16);
      this._sourceGrid.Name = "_sourceGrid";
      this._sourceGrid.Size = new System.Drawing.Size(372, 290);
      this._sourceGrid.TabIndex = 0;
      this._sourceGrid.Text = "grid1";
      // 
      // _sourceData
      // 
      this._sourceData.AllowAdd = false;
      this._sourceData.AllowDelete = false;
      this._sourceData.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.CellDataUpdated);
      this._sourceData.CellDataRequested += new Infragistics.Win.UltraWinDataSource.CellDataRequestedEventHandler(this.CellDataRequested);
      // 
      // _destinationGB
      // 
      this._destinationGB.Controls.Add(this._destinationGrid);
      this._destinationGB.Dock = System.Windows.Forms.DockStyle.Fill;
      this._destinationGB.Location = new System.Drawing.Point(387, 3);
      this._destinationGB.Name = "_destinationGB";
      this._destinationGB.Size = new System.Drawing.Size(379, 309);
      this._destinationGB.TabIndex = 1;
      this._destinationGB.Text = "Destination <DESTINATION>";
      // 
      // _destinationGrid
      // 
      this._destinationGrid.DataSource = this._destinationData;
      appearance13.BackColor = System.Drawing.SystemColors.Window;
      appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
      this._destinationGrid.DisplayLayout.Appearance = appearance13;
      this._destinationGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      this._destinationGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
      appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
      appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      appearance14.BorderColor = System.Drawing.SystemColors.Window;
      this._destinationGrid.DisplayLayout.GroupByBox.Appearance = appearance14;
      appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
      this._destinationGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
      this._destinationGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
      appearance16.BackColor2 = System.Drawing.SystemColors.Control;
      appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
      this._destinationGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
      this._destinationGrid.DisplayLayout.MaxColScrollRegions = 1;
      this._destinationGrid.DisplayLayout.MaxRowScrollRegions = 1;
      appearance17.BackColor = System.Drawing.SystemColors.Window;
      appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
      this._destinationGrid.DisplayLayout.Override.ActiveCellAppearance = appearance17;
      appearance18.BackColor = System.Drawing.SystemColors.Highlight;
      appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
      this._destinationGrid.DisplayLayout.Override.ActiveRowAppearance = appearance18;
      this._destinationGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
      this._destinationGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
      appearance19.BackColor = System.Drawing.SystemColors.Window;
      this._destinationGrid.DisplayLayout.Override.CardAreaAppearance = appearance19;
      appearance20.BorderColor = System.Drawing.Color.Silver;
      appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
      this._destinationGrid.DisplayLayout.Override.CellAppearance = appearance20;
      this._destinationGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
      this._destinationGrid.DisplayLayout.Override.CellPadding = 0;
      appearance21.BackColor = System.Drawing.SystemColors.Control;
      appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
      appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
      appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
      appearance21.BorderColor = System.Drawing.SystemColors.Window;
      this._destinationGrid.DisplayLayout.Override.GroupByRowAppearance = appearance21;
      appearance22.TextHAlignAsString = "Left";
      this._destinationGrid.DisplayLayout.Override.HeaderAppearance = appearance22;
      this._destinationGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
      this._destinationGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.XPThemed;
      appearance23.BackColor = System.Drawing.SystemColors.Window;
      appearance23.BorderColor = System.Drawing.Color.Silver;
      this._destinationGrid.DisplayLayout.Override.RowAppearance = appearance23;
      this._destinationGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
      appearance1.BackColor = System.Drawing.SystemColors.ControlLight;
      this._destinationGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance1;
      this._destinationGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this._destinationGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this._destinationGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this._destinationGrid.Location = new System.Drawing.Point(3, 16);
      this._destinationGrid.Name = "_destinationGrid";
      this._destinationGrid.Size = new System.Drawing.Size(373, 290);
      this._destinationGrid.TabIndex = 0;
      this._destinationGrid.Text = "grid1";
      // 
      // _destinationData
      // 
      this._destinationData.AllowAdd = false;
      this._destinationData.AllowDelete = false;
      this._destinationData.CellDataUpdated += new Infragistics.Win.UltraWinDataSource.CellDataUpdatedEventHandler(this.CellDataUpdated);
      this._destinationData.CellDataRequested += new Infragistics.Win.UltraWinDataSource.CellDataRequestedEventHandler(this.CellDataRequested);
      // 
      // bottomButtonLayoutPanel
      // 
      this.bottomButtonLayoutPanel.ColumnCount = 3;
      this.bottomButtonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.bottomButtonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.bottomButtonLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
      this.bottomButtonLayoutPanel.Controls.Add(this.cancelBtn, 2, 0);
      this.bottomButtonLayoutPanel.Controls.Add(this.okBtn, 0, 0);
      this.bottomButtonLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.bottomButtonLayoutPanel.Location = new System.Drawing.Point(3, 374);
      this.bottomButtonLayoutPanel.Name = "bottomButtonLayoutPanel";
      this.bottomButtonLayoutPanel.RowCount = 1;
      this.bottomButtonLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.bottomButtonLayoutPanel.Size = new System.Drawing.Size(769, 34);
      this.bottomButtonLayoutPanel.TabIndex = 0;
      // 
      // cancelBtn
      // 
      this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.cancelBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.CancelButton;
      this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelBtn.Location = new System.Drawing.Point(622, 3);
      this.cancelBtn.Name = "cancelBtn";
      this.cancelBtn.Size = new System.Drawing.Size(144, 28);
      this.cancelBtn.TabIndex = 1;
      this.cancelBtn.Text = "Cancel Transfer";
      this.cancelBtn.Click += new System.EventHandler(this.cancelBtn_Click);
      // 
      // okBtn
      // 
      this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                  | System.Windows.Forms.AnchorStyles.Left) 
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.okBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.AcceptButton;
      this.okBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okBtn.Location = new System.Drawing.Point(3, 3);
      this.okBtn.Name = "okBtn";
      this.okBtn.Size = new System.Drawing.Size(144, 28);
      this.okBtn.TabIndex = 0;
      this.okBtn.Text = "Continue with Transfer";
      // 
      // middleButtonLayoutPanel1
      // 
      this.middleButtonLayoutPanel1.ColumnCount = 7;
      this.middleButtonLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.middleButtonLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.middleButtonLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.middleButtonLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.middleButtonLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.middleButtonLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
      this.middleButtonLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
      this.middleButtonLayoutPanel1.Controls.Add(this.autoSelectBtn, 3, 0);
      this.middleButtonLayoutPanel1.Controls.Add(this._sourceOnlyBtn, 1, 0);
      this.middleButtonLayoutPanel1.Controls.Add(this._destOnlyBtn, 5, 0);
      this.middleButtonLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.middleButtonLayoutPanel1.Location = new System.Drawing.Point(3, 324);
      this.middleButtonLayoutPanel1.Name = "middleButtonLayoutPanel1";
      this.middleButtonLayoutPanel1.RowCount = 1;
      this.middleButtonLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
      this.middleButtonLayoutPanel1.Size = new System.Drawing.Size(769, 44);
      this.middleButtonLayoutPanel1.TabIndex = 2;
      // 
      // autoSelectBtn
      // 
      this.autoSelectBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.ToolButton;
      this.autoSelectBtn.Dock = System.Windows.Forms.DockStyle.Fill;
      this.autoSelectBtn.Location = new System.Drawing.Point(337, 3);
      this.autoSelectBtn.Name = "autoSelectBtn";
      this.autoSelectBtn.Size = new System.Drawing.Size(94, 38);
      this.autoSelectBtn.TabIndex = 1;
      this.autoSelectBtn.Text = "Autoselect";
      this.autoSelectBtn.Click += new System.EventHandler(this.autoSelectBtn_Click);
      // 
      // _sourceOnlyBtn
      // 
      this._sourceOnlyBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.ToolButton;
      this._sourceOnlyBtn.Dock = System.Windows.Forms.DockStyle.Fill;
      this._sourceOnlyBtn.Location = new System.Drawing.Point(120, 3);
      this._sourceOnlyBtn.Name = "_sourceOnlyBtn";
      this._sourceOnlyBtn.Size = new System.Drawing.Size(94, 38);
      this._sourceOnlyBtn.TabIndex = 0;
      this._sourceOnlyBtn.Text = "Check All Source";
      this._sourceOnlyBtn.Click += new System.EventHandler(this._sourceOnlyBtn_Click);
      // 
      // _destOnlyBtn
      // 
      this._destOnlyBtn.ButtonType = Zallenix.WinformsControls.Button.ButtonsTypes.ToolButton;
      this._destOnlyBtn.Dock = System.Windows.Forms.DockStyle.Fill;
      this._destOnlyBtn.Location = new System.Drawing.Point(554, 3);
      this._destOnlyBtn.Name = "_destOnlyBtn";
      this._destOnlyBtn.Size = new System.Drawing.Size(94, 38);
      this._destOnlyBtn.TabIndex = 2;
      this._destOnlyBtn.Text = "Check All Destination";
      this._destOnlyBtn.Click += new System.EventHandler(this._destOnlyBtn_Click);
      // 
      // MultipleRowMergeDlg
      // 
      this.AcceptButton = this.okBtn;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.cancelBtn;
      this.ClientSize = new System.Drawing.Size(775, 411);
      this.Controls.Add(this.mainRowsLayoutPanel);
      this.Name = "MultipleRowMergeDlg";
      this.Text = "Multiple Row Merge";
      this.mainRowsLayoutPanel.ResumeLayout(false);
      this.dualGridsLayoutPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._sourceGB)).EndInit();
      this._sourceGB.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._sourceGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._sourceData)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._destinationGB)).EndInit();
      this._destinationGB.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._destinationGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._destinationData)).EndInit();
      this.bottomButtonLayoutPanel.ResumeLayout(false);
      this.middleButtonLayoutPanel1.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
  } // MultipleRowMergeDlg
} // namespace
