/*
 * Drives a resident-assessment viewer form. The constructor reads a discharge-day setting, has the
 * tree manager build the resident tree and adds one tab per section. Expanding a resident node
 * loads that resident's assessment nodes, and selecting it fills the grid through the grid manager
 * for the tab already open. Activating a grid row stores its assessment id in the grid manager and
 * replays the tab-change handler, which reloads the section grid and rebuilds the embedded report.
 * Each report data set's SQL is read from the report's own XML. The handlers share the resident
 * id, the state code, the two managers and one report data source.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Data;
using System.Data.OracleClient;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;

using Zallenix.Core;
using Zallenix.WinformsControls;
using Zallenix.Db;
using Infragistics.Win.UltraWinTree;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.Misc;
using Microsoft.Reporting.WinForms;

namespace Zallenix.MDS30
{
	/// <summary>
	/// Most handlers catch their own exceptions and report them through ExceptionReporter, so one
	/// failed load leaves the form open.
	/// </summary>
	public class MainForm : Form
	{
        /// <summary>
        /// Set once in the constructor and handed to the tree manager together with _m_StateCd.
        /// </summary>
        string _m_FacIntID;
        string _m_StateCd;
        /// <summary>
        /// Id of the resident last selected or expanded. Each tree event first sets it to empty,
        /// and it gets a real id only when the node is a resident node.
        /// </summary>
        string _m_ResId;

        /// <summary>
        /// The ReportDataSource that LoadReport creates anew, names, fills and adds for each data
        /// set of the chosen report.
        /// </summary>
        ReportDataSource _m_RptDataSrc;

        ResidentTreeManager _m_ResTreeMan;
        /// <summary>
        /// Holds the loaded assessments and the current assessment id; the tab, row and hover
        /// handlers all read from it.
        /// </summary>
        GridManager _m_AssessGridMgr;

        private System.ComponentModel.IContainer components;
        private Zallenix.WinformsControls.SplitContainer MainSplitContainer;
        private Zallenix.WinformsControls.SplitContainer ContentSplitContainer;
        private Zallenix.WinformsControls.Grid GridAssessment;
        private Zallenix.WinformsControls.TabControl TabViewAssessment;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Zallenix.WinformsControls.Tree ResidentTree;
        private Zallenix.WinformsControls.Panel panel1;
        private Zallenix.WinformsControls.Panel panel2;
        private Zallenix.WinformsControls.Label Sectionlbl;
        private Microsoft.Reporting.WinForms.ReportViewer rptViewer;
        private Zallenix.WinformsControls.PictureBox pbBravilioLeaf;
        private Zallenix.WinformsControls.Label lblViewerTitle;
        private System.Windows.Forms.ToolTip toolTip1;

        public MainForm(
                        string inStateCd
                        , string inFacIntId
                        , string inFacName
                        , string inProvNum
                        )
        {
            // Must run first, because the code below fills ResidentTree and TabViewAssessment,
            // which this call creates.
            InitializeComponent();
           
            // Set state as a member variable because facilityIntiD not singular or unqiue to facility
            _m_FacIntID = inFacIntId;
            _m_StateCd = inStateCd;

            // Needed for charting
            _m_RptDataSrc = new ReportDataSource();
			
            // Initialize Managers
            _m_AssessGridMgr = new GridManager();
            _m_ResTreeMan = new ResidentTreeManager();

            // If reading the setting or loading residents fails, the error is shown and the form
            // still opens, possibly with an empty tree and no section tabs.
            try
            {
                this.Text = inFacName + " (CCN: " + inProvNum + ")";

                _m_ResTreeMan.FacIntId = _m_FacIntID;
                _m_ResTreeMan.StateCd = _m_StateCd;

                // Looks up the discharge-day limit for the running application. One particular
                // AppID is read under a different fixed id. Any other id has single quotes doubled
                // so it stays one SQL string literal, e.g. O'X becomes O''X, and "" + turns a null
                // AppID into an empty string.
                string selSql = "SELECT value FROM alpinesetup "
                            + "WHERE id = 'ALL' "
                            + "AND settingtype = 'ALL' "
                            + "AND setting = 'ASSESSMENTDISCHARGEDAYS' "
                            + "AND appid = '"
                            + ( AppData.Instance.AppID == "BRAVILIO4WIN" ? "FACDEM" : ( "" + AppData.Instance.AppID ).Replace( "'", "''" ) )
                            + "'";

                using ( DataTable dt = AppData.Instance.Database.GetDataTable( selSql, System.Data.CommandType.Text ) )
                {
                    // Only the first row is read. If no row is found, DischargeDays is not set
                    // here.
                    if ( dt.Rows.Count > 0 )
                    {
                        string discDays = dt.Rows[0]["value"].ToString();

                        // An empty value gives 0 and "30" gives 30. A value that is not numeric,
                        // or is outside the Int16 range, throws and is caught by the handler
                        // below.
                        _m_ResTreeMan.DischargeDays = ( ( discDays.Length <= 0 ) ? ( 0 ) : ( System.Convert.ToInt16( discDays ) ) );

                        // The title mentions the exclusion only for an MsAccess database with a
                        // positive limit.
                        if ( AppData.Instance.Database.DatabaseType.Equals( DatabaseTypes.MsAccess )
                             && ( _m_ResTreeMan.DischargeDays > 0 ) )
                        {
                            this.Text = this.Text + " Excluding Residents Discharged More than " + discDays + " Days Ago";
                        }
                    }
                }

                // The manager builds its own tree, and only a clone of that tree's first root node
                // is added to the visible control.
                _m_ResTreeMan.LoadResidents();
                ResidentTree.Nodes.Add(_m_ResTreeMan.GetResidentTree().Nodes[0].Clone());
                ResidentTree.Refresh();

                // Expand Facility Group Node by default
                ResidentTree.Nodes[0].Expanded = true;

                // Initialize Section Tabs
                InitializeSectionTabs();
            }
            catch (Exception ex)
            {
                ExceptionReporter.Show ("Viewer Initialization Error", ex);
            }
        }

        /// <summary>
        /// Initialize MDS Section Tabs.
        /// </summary>
        private void InitializeSectionTabs()
        {
            // Each tab's text is the section letter and its key is "Section_" plus the letter,
            // e.g. Section_GG. The grid load uses the text, and LoadReport looks for an embedded
            // report named after the key.
            string[] tabNames = ("A,B,C,D,E,F,G,GG,H,I,J,K,L,M,N,O,P,Q,V,X,Z,All").Split(new char[] { ',' });
            for (int i = 0; i < tabNames.Length; i++)
            {
                TabViewAssessment.Tabs.Add("Section_" + tabNames[i], tabNames[i]);
            }
        }

        /// <summary>
        /// Resident Tree (After Select) Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ResidentTree_AfterSelect(object sender, SelectEventArgs e)
        {
            // Get and store the current mouse cursor
            Cursor oldCursor = Cursor.Current;

            // Set the cursor
            Cursor.Current = Cursors.WaitCursor;
            
            // Get the selected node
            UltraTreeNode curNode = e.NewSelections[0];
            // Cleared first so that a root or group selection leaves no resident id from an
            // earlier node.
            _m_ResId = "";

            // Nodes whose key contains "Assessment" match neither branch below; for them only the
            // bold active appearance is applied.
            try
            {
                // Clear grid and report if the user clicks on the tree root or a group node
                if (curNode.IsRootLevelNode || curNode.Key.Contains("Alpha"))
                {
                    // The root node and any node whose key contains "Alpha" count as group nodes,
                    // so the grid and report are emptied.
                    _m_AssessGridMgr.ResetAssessGrid(ref this.GridAssessment);
                    this.GridAssessment.Refresh();
                    this.rptViewer.Clear();
                }

                // Load Assessment data for selected assessment node
                if (!curNode.IsRootLevelNode && !curNode.Key.Contains("Alpha") && !curNode.Key.Contains("Assessment"))
                {
                    // Get resident id from grid node
                    _m_ResId = curNode.DataKey.ToString();

                    // The resident's data is loaded before the section load, so the grid shows the
                    // new resident in the tab that is already selected.
                    _m_AssessGridMgr.LoadAssessGrid(_m_ResId, _m_StateCd);
                    _m_AssessGridMgr.LoadTableBySection(this.TabViewAssessment.SelectedTab.Text, ref this.GridAssessment);

                    // Refresh grid
                    GridAssessment.Refresh();
                }

                // Make active node text bold
                curNode.Override.ActiveNodeAppearance.FontData.Bold = DefaultableBoolean.True;
            }
            catch (Exception ex)
            {
                ExceptionReporter.Show("Error Loading Assessment Data", ex);
            }

            // Reset the cursor
            Cursor.Current = oldCursor;
        }

        private void ResidentTree_AfterExpand(object sender, NodeEventArgs e)
        {
            // Get and store the current mouse cursor.
            Cursor oldCursor = Cursor.Current;

            // Set the cursor.
            Cursor.Current = Cursors.WaitCursor;

            // Get the expanded node.
            UltraTreeNode curNode = e.TreeNode;
            // Same resident-node test as selection, so expanding the root or a group node loads
            // nothing.
            _m_ResId = "";

            try
            {
                // Load Assessment documents for selected resident node
                if (!curNode.IsRootLevelNode && !curNode.Key.Contains("Alpha") && !curNode.Key.Contains("Assessment"))
                {
                    // Define Assessment data table
                    DataTable assesDt = new DataTable();

                    // Get resident id from grid node
                    _m_ResId = curNode.DataKey.ToString();

                    // Load assessment data for selected resident node
                    assesDt = _m_AssessGridMgr.LoadAssessmentNode(_m_ResId, _m_StateCd);
                    // Passes the assessment table and the expanded node to the tree manager; the
                    // tree refresh that follows redraws the node.
                    _m_ResTreeMan.LoadAssessments(assesDt, ref curNode);
                    ResidentTree.Refresh();

                    // Make sure node is visible
                    ResidentTree.Nodes[0].Expanded = true;

                    // Refresh assessment grid
                    GridAssessment.Refresh();
                }

            }
            catch (Exception ex)
            {
                ExceptionReporter.Show("Error Loading Tree Node", ex);
            }

            // Reset cursor.
            Cursor.Current = oldCursor;
        }

        private void GridAssessment_AfterRowActivate(object sender, EventArgs e)
        {
            UltraGrid uGrid = (UltraGrid)sender;

            try
            {
                // Load row's assessment id
                _m_AssessGridMgr.SetAssessmentID(uGrid.ActiveRow.Cells["MDS_ASMT_ID"].Value.ToString());
                // Calls the tab handler directly with a null event argument, which that handler
                // never reads. Because an assessment id has just been set, the handler reloads
                // both the section grid and the report.
                TabViewAssessment_SelectedTabChanged(TabViewAssessment, null);
            }
            catch (Exception ex)
            {
                ExceptionReporter.Show("Error Loading Tab/Report View", ex);
            }
        }

        /// <summary>
        /// Grid Assessment (Initialize Row) Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridAssessment_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Process Rows
            for (int i = 0; i < this.GridAssessment.Rows.Count; i++)
            {
                // Process cells, column 0 is a non-changing description (from code master)
                for (int j = 5; j < e.Row.Cells.Count; j++)
                {
                    // Each cell is compared with the same column in the next row, and the later
                    // row's cell is marked. For example, if row 0 holds "1" and row 1 holds "2",
                    // row 1's cell turns red. The first row is never marked.
                    string curColValue = this.GridAssessment.Rows[i].Cells[j].Value.ToString();

                    // Set variable to use if row index is +1
                    int nextRowIndexValue = 0;
                    nextRowIndexValue = i + 1;

                    // If next row index exists
                    if (nextRowIndexValue < this.GridAssessment.Rows.Count)
                    {
                        string nextColValue = this.GridAssessment.Rows[nextRowIndexValue].Cells[j].Value.ToString();

                        // Set cell text color to red if prior cell is different value
                        if (curColValue != nextColValue)
                        {
                            this.GridAssessment.Rows[nextRowIndexValue].Cells[j].Appearance.ForeColor = Color.Red;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tab Control (After Select) Event Handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TabViewAssessment_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            Zallenix.WinformsControls.TabControl tabCtrl = (Zallenix.WinformsControls.TabControl)sender;
            string selTabKey = tabCtrl.SelectedTab.Key;

            // Nothing loads until a grid row has set an assessment id, so switching tabs before
            // that only changes the tab.
            if (_m_AssessGridMgr.GetAssessmentID() != null)
            {
                _m_AssessGridMgr.LoadTableBySection(tabCtrl.SelectedTab.Text, ref this.GridAssessment);
                this.GridAssessment.Refresh();

                // Load report viewer.
                LoadReport(selTabKey);
            }
        }

        // Mouse Hover On Cell Event Handler
        private void GridAssessment_MouseEnterElement(object sender, UIElementEventArgs e)
        {
            try
            {
                // Get the current cell using the mouse entered element
                UltraGridCell curCell = (UltraGridCell)e.Element.GetContext(typeof(UltraGridCell));

                // Ignore if it was not on a cell
                if (curCell != null)
                {
                    // Exclude Show Tool Tip For First Column (Attribute Description)
                    if (curCell.Column.Index > 0)
                    {
                        // Find column tool tip definition
                        foreach (DataColumn c in _m_AssessGridMgr.GetColMaster())
                        {
                            // The column-master entry is matched on its COLUMN_KEY property
                            // against the grid column's Tag, and the same tag is used to look up
                            // the value description.
                            if (c.ExtendedProperties["COLUMN_KEY"].Equals(curCell.Column.Tag))
                            {
                                // Get description of value for show
                                // only true dates have this attribute name
                                if (curCell.Column.DataType.FullName == "System.DateTime")
                                {
                                    // Date cells are passed as a short date string, and a DBNull
                                    // date is passed as an empty string, so the description lookup
                                    // always gets text.
                                    toolTip1.Show(c.ExtendedProperties["TOOLTIP"].ToString() + " = "
                                                            + _m_AssessGridMgr.GetColumnValueDesc(curCell.Column.Tag.ToString(),
                                                                                                  (curCell.Value == System.DBNull.Value ? "" : ((DateTime)curCell.Value).ToShortDateString())
                                                                                                 )
                                                                                    , GridAssessment
                                                                                    );
                                }
                                else
                                {
                                    // Other cells are passed as their plain string value.
                                    toolTip1.Show(c.ExtendedProperties["TOOLTIP"].ToString() + " = "
                                                            + _m_AssessGridMgr.GetColumnValueDesc(curCell.Column.Tag.ToString(),
                                                                                                  curCell.Value.ToString()
                                                                                                 )
                                                                                , GridAssessment
                                                                                );
                                }
                                
                            }
                        }

                        // Activate tooltip
                        toolTip1.Active = true;
                    } // End If On Body Column
                    else
                    {
                        // Turn Off Tooltip
                        toolTip1.Hide(GridAssessment);
                    }

                } // End If Cell
                else
                {
                    // Turn Off Tooltip
                    toolTip1.Hide(GridAssessment);
                }

            }
            catch (Exception ex)
            {
                ExceptionReporter.Show("Error Loading Hover Value", ex);
            }
        }

        private void LoadReport(string selTabKey)
        {
            // The report is found by a case-insensitive substring match on the tab key plus
            // ".rdlc", and the last matching resource wins. For example, key Section_A matches any
            // resource name containing "section_a.rdlc". If nothing matches, the ReportNotFound
            // name is kept.
            string reportKeyName = selTabKey + ".rdlc";
            string reportName = "ReportNotFound.rdlc";
            string curReportSql = "";

            Assembly asm = Assembly.GetExecutingAssembly();

            // Get report XML from assembly
            foreach (string res in asm.GetManifestResourceNames())
            {
                if (res.ToLower().IndexOf(reportKeyName.ToLower()) > -1)
                {
                    reportName = res;
                }
            }

            // Reset viewer
            rptViewer.Reset();
            rptViewer.ShowToolBar = false;

            // ---------------------------
            // Load Report Viewer Elements
            if (_m_AssessGridMgr.HasAssessments())
            {
                // The definition must be set before GetDataSourceNames, which lists the data sets
                // that this report declares.
                rptViewer.LocalReport.ReportEmbeddedResource = reportName;
                IList<string> reportDSNames = rptViewer.LocalReport.GetDataSourceNames();

                foreach (string s in reportDSNames)
                {
                    // A new stream is opened for each data set because getReportSql reads it with
                    // a StreamReader, and disposing that reader closes the stream.
                    Stream asmRptStrm = asm.GetManifestResourceStream(reportName);
                    _m_RptDataSrc = new ReportDataSource();
                    _m_RptDataSrc.Name = s;
					
                    // Load SQL
                    curReportSql = getReportSql(asmRptStrm,s);

                    // Load dataset
                    _m_RptDataSrc.Value = _m_AssessGridMgr.GetDataSet(curReportSql);

                    // Add dataset as a datasource to the report
                    rptViewer.LocalReport.DataSources.Add(_m_RptDataSrc);
                }

                rptViewer.RefreshReport();
            }
            else
            {
                // Clear out report viewer if no assessments
                rptViewer.Clear();
            }

        }

        private void SubreportProcessingEventHandler(object sender, SubreportProcessingEventArgs e)
        {
            // Finds the subreport definition with the same substring match as LoadReport, but
            // leaves the name empty when no resource matches.
            string reportName = e.ReportPath + ".rdlc";
            string reportStreamName = "";
            Assembly asm = Assembly.GetExecutingAssembly();

            // Get report XML from assembly
            foreach (string res in asm.GetManifestResourceNames())
            {
                if (res.ToLower().IndexOf(reportName.ToLower()) > -1)
                {
                    reportStreamName = res;
                }
            }

            // The sender is the LocalReport being processed; the subreport definition is loaded
            // into it from the matching resource stream.
            LocalReport tmpSubReport = (LocalReport)sender;
            tmpSubReport.LoadSubreportDefinition(e.ReportPath, asm.GetManifestResourceStream(reportStreamName));
            tmpSubReport.GetParameters();

            ReportParameter rptParmTmp = new ReportParameter("ASMT_ID", "111");
            tmpSubReport.SetParameters(new ReportParameter[] { rptParmTmp });
            e.DataSources.Add(new ReportDataSource(e.ReportPath,_m_AssessGridMgr.GetDataSet("tst")));
            tmpSubReport.Refresh();
        }

        /// <summary>
        /// Parses the report definition and returns the CommandText of the DataSet element whose
        /// Name equals inDataSetName, with line breaks replaced by spaces. Returns null when no
        /// data set matches.
        /// </summary>
        private string getReportSql(Stream inRptXML, string inDataSetName)
        {
            string out_Sql = "";
            string xmlStr = "";

            XmlDocument RptXmlDoc = new XmlDocument();
            // With no resolver, loading the XML fetches no external DTDs or entities.
            RptXmlDoc.XmlResolver = null;
            XmlNodeList queryElements;
            XmlNode curNode = null;

            using (StreamReader sr = new StreamReader(inRptXML)) 
            {
                xmlStr = sr.ReadToEnd();
            }

            if (xmlStr != null)
            {
                RptXmlDoc.LoadXml(xmlStr);
            }

            // Get report node related to the selected report
            queryElements = RptXmlDoc.GetElementsByTagName("DataSet");
            // Every DataSet is checked, so if two share the name, the last one wins.
            foreach (XmlNode inNode in queryElements)
            {
                if (inNode.Attributes.GetNamedItem("Name").Value.Equals(inDataSetName))
                {
                    curNode = FindXmlNode(inNode, "CommandText");
                }
            }

            // Load SQL - remove all line breaks
            out_Sql = ((curNode == null) ? ( null ) : ( curNode.InnerText.Replace( "\r", " " ) ));
            out_Sql = ((curNode == null) ? ( null ) : ( out_Sql.Replace( "\n", " " ) ));

            return out_Sql;
        }

        /// <summary>
        /// Depth-first search in document order. It returns the node itself if its name matches
        /// exactly, otherwise the first match among its descendants, otherwise null. For example,
        /// DataSet &gt; Query &gt; CommandText returns the CommandText under the first Query that
        /// has one.
        /// </summary>
        private XmlNode FindXmlNode(XmlNode inNode, string inElementName)
        {
            // Return current node if element name is the same
            if (inNode.Name.Equals(inElementName))
            {
                return inNode; 
            }

            // Look for node
            foreach (XmlNode node in inNode.ChildNodes)
			{
				XmlNode childNode = FindXmlNode(node, inElementName);
				
                if (childNode != null)
                {
                    return childNode;
                }
			}
            return null;
        }

		/// <summary>
		/// Disposes the designer container, then runs Utility.DisposeControl on the form, then the
		/// base Dispose; the last two run whether or not disposing is true.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			Utility.DisposeControl( this );
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds the layout: a header panel on top, and below it a split with the resident tree on
		/// the left and the section tabs on the right. All tabs share one page holding a horizontal
		/// split, with the grid above the report viewer, so changing tabs only changes what is
		/// loaded. The tree, tab and grid event handlers are wired here.
		/// </summary>
		private void InitializeComponent()
		{
        	this.components = new System.ComponentModel.Container();
        	Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
        	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
        	Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
        	Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
        	this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        	this.panel1 = new Zallenix.WinformsControls.Panel();
        	this.lblViewerTitle = new Zallenix.WinformsControls.Label();
        	this.pbBravilioLeaf = new Zallenix.WinformsControls.PictureBox();
        	this.MainSplitContainer = new Zallenix.WinformsControls.SplitContainer();
        	this.ResidentTree = new Zallenix.WinformsControls.Tree();
        	this.panel2 = new Zallenix.WinformsControls.Panel();
        	this.Sectionlbl = new Zallenix.WinformsControls.Label();
        	this.TabViewAssessment = new Zallenix.WinformsControls.TabControl();
        	this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
        	this.ContentSplitContainer = new Zallenix.WinformsControls.SplitContainer();
        	this.GridAssessment = new Zallenix.WinformsControls.Grid();
        	this.rptViewer = new Microsoft.Reporting.WinForms.ReportViewer();
        	this.panel1.SuspendLayout();
        	this.MainSplitContainer.Panel1.SuspendLayout();
        	this.MainSplitContainer.Panel2.SuspendLayout();
        	this.MainSplitContainer.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.ResidentTree)).BeginInit();
        	this.panel2.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.TabViewAssessment)).BeginInit();
        	this.TabViewAssessment.SuspendLayout();
        	this.ultraTabSharedControlsPage1.SuspendLayout();
        	this.ContentSplitContainer.Panel1.SuspendLayout();
        	this.ContentSplitContainer.Panel2.SuspendLayout();
        	this.ContentSplitContainer.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.GridAssessment)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// panel1
        	// 
        	this.panel1.BackColor = System.Drawing.Color.Transparent;
        	this.panel1.BackgroundImage = global::Zallenix.MDS30.Properties.Resources.ViewerBack;
        	this.panel1.Controls.Add(this.lblViewerTitle);
        	this.panel1.Controls.Add(this.pbBravilioLeaf);
        	this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
        	this.panel1.Location = new System.Drawing.Point(0, 0);
        	this.panel1.Name = "panel1";
        	this.panel1.Size = new System.Drawing.Size(1027, 54);
        	this.panel1.TabIndex = 8;
        	// 
        	// lblViewerTitle
        	// 
        	appearance3.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
        	appearance3.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        	this.lblViewerTitle.Appearance = appearance3;
        	this.lblViewerTitle.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.lblViewerTitle.Location = new System.Drawing.Point(54, 10);
        	this.lblViewerTitle.Name = "lblViewerTitle";
        	this.lblViewerTitle.Size = new System.Drawing.Size(294, 39);
        	this.lblViewerTitle.TabIndex = 7;
        	this.lblViewerTitle.Text = "Bravilio MDS Viewer";
        	// 
        	// pbBravilioLeaf
        	// 
        	appearance16.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
        	appearance16.BorderAlpha = Infragistics.Win.Alpha.Transparent;
        	appearance16.ForegroundAlpha = Infragistics.Win.Alpha.Transparent;
        	appearance16.ImageAlpha = Infragistics.Win.Alpha.UseAlphaLevel;
        	appearance16.ImageBackgroundAlpha = Infragistics.Win.Alpha.Transparent;
        	this.pbBravilioLeaf.Appearance = appearance16;
        	this.pbBravilioLeaf.BorderShadowColor = System.Drawing.Color.Empty;
        	this.pbBravilioLeaf.Image = ((object)(resources.GetObject("pbBravilioLeaf.Image")));
        	this.pbBravilioLeaf.ImageTransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
        	this.pbBravilioLeaf.Location = new System.Drawing.Point(3, 5);
        	this.pbBravilioLeaf.Name = "pbBravilioLeaf";
        	this.pbBravilioLeaf.Size = new System.Drawing.Size(54, 47);
        	this.pbBravilioLeaf.TabIndex = 6;
        	// 
        	// MainSplitContainer
        	// 
        	this.MainSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.MainSplitContainer.Location = new System.Drawing.Point(3, 55);
        	this.MainSplitContainer.Name = "MainSplitContainer";
        	// 
        	// MainSplitContainer.Panel1
        	// 
        	this.MainSplitContainer.Panel1.AutoScroll = true;
        	this.MainSplitContainer.Panel1.Controls.Add(this.ResidentTree);
        	// 
        	// MainSplitContainer.Panel2
        	// 
        	this.MainSplitContainer.Panel2.Controls.Add(this.panel2);
        	this.MainSplitContainer.Panel2.Controls.Add(this.TabViewAssessment);
        	this.MainSplitContainer.Size = new System.Drawing.Size(1024, 604);
        	this.MainSplitContainer.SplitterDistance = 206;
        	this.MainSplitContainer.TabIndex = 7;
        	// 
        	// ResidentTree
        	// 
        	this.ResidentTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.ResidentTree.HideSelection = false;
        	this.ResidentTree.ImageTransparentColor = System.Drawing.Color.Transparent;
        	this.ResidentTree.Location = new System.Drawing.Point(0, 19);
        	this.ResidentTree.Name = "ResidentTree";
        	this.ResidentTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
        	this.ResidentTree.Size = new System.Drawing.Size(206, 583);
        	this.ResidentTree.TabIndex = 0;
        	this.ResidentTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.ResidentTree_AfterSelect);
        	this.ResidentTree.AfterExpand += new Infragistics.Win.UltraWinTree.AfterNodeChangedEventHandler(this.ResidentTree_AfterExpand);
        	// 
        	// panel2
        	// 
        	this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.panel2.Controls.Add(this.Sectionlbl);
        	this.panel2.Location = new System.Drawing.Point(2, -2);
        	this.panel2.Name = "panel2";
        	this.panel2.Size = new System.Drawing.Size(810, 19);
        	this.panel2.TabIndex = 1;
        	// 
        	// Sectionlbl
        	// 
        	this.Sectionlbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.Sectionlbl.Location = new System.Drawing.Point(3, 2);
        	this.Sectionlbl.Name = "Sectionlbl";
        	this.Sectionlbl.Size = new System.Drawing.Size(100, 16);
        	this.Sectionlbl.TabIndex = 0;
        	this.Sectionlbl.Text = "Section";
        	// 
        	// TabViewAssessment
        	// 
        	appearance17.FontData.BoldAsString = "True";
        	this.TabViewAssessment.ActiveTabAppearance = appearance17;
        	this.TabViewAssessment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
        	this.TabViewAssessment.Controls.Add(this.ultraTabSharedControlsPage1);
        	this.TabViewAssessment.Location = new System.Drawing.Point(3, 19);
        	this.TabViewAssessment.Name = "TabViewAssessment";
        	this.TabViewAssessment.SharedControls.AddRange(new System.Windows.Forms.Control[] {
									this.ContentSplitContainer});
        	this.TabViewAssessment.SharedControlsPage = this.ultraTabSharedControlsPage1;
        	this.TabViewAssessment.Size = new System.Drawing.Size(811, 586);
        	this.TabViewAssessment.TabIndex = 0;
        	this.TabViewAssessment.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.TabViewAssessment_SelectedTabChanged);
        	// 
        	// ultraTabSharedControlsPage1
        	// 
        	this.ultraTabSharedControlsPage1.Controls.Add(this.ContentSplitContainer);
        	this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
        	this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
        	this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(807, 563);
        	// 
        	// ContentSplitContainer
        	// 
        	this.ContentSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.ContentSplitContainer.Location = new System.Drawing.Point(0, 0);
        	this.ContentSplitContainer.Name = "ContentSplitContainer";
        	this.ContentSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
        	// 
        	// ContentSplitContainer.Panel1
        	// 
        	this.ContentSplitContainer.Panel1.Controls.Add(this.GridAssessment);
        	// 
        	// ContentSplitContainer.Panel2
        	// 
        	this.ContentSplitContainer.Panel2.Controls.Add(this.rptViewer);
        	this.ContentSplitContainer.Size = new System.Drawing.Size(807, 563);
        	this.ContentSplitContainer.SplitterDistance = 267;
        	this.ContentSplitContainer.TabIndex = 0;
        	// 
        	// GridAssessment
        	// 
        	appearance2.BackColor = System.Drawing.SystemColors.Window;
        	appearance2.BorderColor = System.Drawing.SystemColors.InactiveCaption;
        	this.GridAssessment.DisplayLayout.Appearance = appearance2;
        	this.GridAssessment.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        	this.GridAssessment.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
        	appearance4.BackColor = System.Drawing.SystemColors.ActiveBorder;
        	appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
        	appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
        	appearance4.BorderColor = System.Drawing.SystemColors.Window;
        	this.GridAssessment.DisplayLayout.GroupByBox.Appearance = appearance4;
        	appearance6.ForeColor = System.Drawing.SystemColors.GrayText;
        	this.GridAssessment.DisplayLayout.GroupByBox.BandLabelAppearance = appearance6;
        	this.GridAssessment.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
        	this.GridAssessment.DisplayLayout.GroupByBox.Hidden = true;
        	appearance18.BackColor = System.Drawing.SystemColors.ControlLightLight;
        	appearance18.BackColor2 = System.Drawing.SystemColors.Control;
        	appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        	appearance18.ForeColor = System.Drawing.SystemColors.GrayText;
        	this.GridAssessment.DisplayLayout.GroupByBox.PromptAppearance = appearance18;
        	this.GridAssessment.DisplayLayout.MaxColScrollRegions = 1;
        	this.GridAssessment.DisplayLayout.MaxRowScrollRegions = 1;
        	appearance19.BackColor = System.Drawing.SystemColors.Window;
        	appearance19.ForeColor = System.Drawing.SystemColors.ControlText;
        	this.GridAssessment.DisplayLayout.Override.ActiveCellAppearance = appearance19;
        	appearance9.BackColor = System.Drawing.SystemColors.Highlight;
        	appearance9.ForeColor = System.Drawing.SystemColors.HighlightText;
        	this.GridAssessment.DisplayLayout.Override.ActiveRowAppearance = appearance9;
        	this.GridAssessment.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
        	this.GridAssessment.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
        	appearance20.BackColor = System.Drawing.SystemColors.Window;
        	this.GridAssessment.DisplayLayout.Override.CardAreaAppearance = appearance20;
        	appearance27.BorderColor = System.Drawing.Color.Silver;
        	appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
        	this.GridAssessment.DisplayLayout.Override.CellAppearance = appearance27;
        	this.GridAssessment.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
        	this.GridAssessment.DisplayLayout.Override.CellPadding = 0;
        	appearance25.BackColor = System.Drawing.SystemColors.Control;
        	appearance25.BackColor2 = System.Drawing.SystemColors.ControlDark;
        	appearance25.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
        	appearance25.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
        	appearance25.BorderColor = System.Drawing.SystemColors.Window;
        	this.GridAssessment.DisplayLayout.Override.GroupByRowAppearance = appearance25;
        	appearance26.TextHAlignAsString = "Left";
        	this.GridAssessment.DisplayLayout.Override.HeaderAppearance = appearance26;
        	this.GridAssessment.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        	this.GridAssessment.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
        	appearance24.BackColor = System.Drawing.SystemColors.Window;
        	appearance24.BorderColor = System.Drawing.Color.Silver;
        	this.GridAssessment.DisplayLayout.Override.RowAppearance = appearance24;
        	this.GridAssessment.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
        	appearance21.BackColor = System.Drawing.SystemColors.ControlLight;
        	this.GridAssessment.DisplayLayout.Override.TemplateAddRowAppearance = appearance21;
        	this.GridAssessment.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
        	this.GridAssessment.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
        	this.GridAssessment.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
        	this.GridAssessment.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.GridAssessment.Location = new System.Drawing.Point(0, 0);
        	this.GridAssessment.Name = "GridAssessment";
        	this.GridAssessment.Size = new System.Drawing.Size(807, 267);
        	this.GridAssessment.TabIndex = 0;
        	this.GridAssessment.Text = "grid1";
        	this.GridAssessment.AfterRowActivate += new System.EventHandler(this.GridAssessment_AfterRowActivate);
        	this.GridAssessment.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.GridAssessment_InitializeRow);
        	this.GridAssessment.MouseEnterElement += new Infragistics.Win.UIElementEventHandler(this.GridAssessment_MouseEnterElement);
        	// 
        	// rptViewer
        	// 
        	this.rptViewer.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.rptViewer.Location = new System.Drawing.Point(0, 0);
        	this.rptViewer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
        	this.rptViewer.Name = "rptViewer";
        	this.rptViewer.Size = new System.Drawing.Size(807, 292);
        	this.rptViewer.TabIndex = 0;
        	// 
        	// MainForm
        	// 
        	this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        	this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        	this.ClientSize = new System.Drawing.Size(1027, 662);
        	this.Controls.Add(this.panel1);
        	this.Controls.Add(this.MainSplitContainer);
        	this.Name = "MainForm";
        	this.ShowIcon = false;
        	this.panel1.ResumeLayout(false);
        	this.MainSplitContainer.Panel1.ResumeLayout(false);
        	this.MainSplitContainer.Panel2.ResumeLayout(false);
        	this.MainSplitContainer.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.ResidentTree)).EndInit();
        	this.panel2.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.TabViewAssessment)).EndInit();
        	this.TabViewAssessment.ResumeLayout(false);
        	this.ultraTabSharedControlsPage1.ResumeLayout(false);
        	this.ContentSplitContainer.Panel1.ResumeLayout(false);
        	this.ContentSplitContainer.Panel2.ResumeLayout(false);
        	this.ContentSplitContainer.ResumeLayout(false);
        	((System.ComponentModel.ISupportInitialize)(this.GridAssessment)).EndInit();
        	this.ResumeLayout(false);
		}
	}
}
