using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zallenix.Core
{
	/// <summary>
	/// Summary description for ReportViewer.
	/// </summary>
	public class ReportViewer : System.Windows.Forms.Form
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private CrystalDecisions.Windows.Forms.CrystalReportViewer _crystalReportViewer;
		private CrystalDecisions.CrystalReports.Engine.ReportDocument _reportDocument;
		private string _reportsPath = "";
		private string _reportName;
		private System.Data.DataSet _reportDataset;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if(_reportDocument != null)
				{
					_reportDocument.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
			_crystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			_reportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
			this.SuspendLayout();
			// 
			// _crystalReportViewer
			// 
			this._crystalReportViewer.ActiveViewIndex = -1;
			this._crystalReportViewer.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
			this._crystalReportViewer.Dock =  System.Windows.Forms.DockStyle.Fill;
			this._crystalReportViewer.Location = new System.Drawing.Point(0, 0);
			this._crystalReportViewer.Name = "_crystalReportViewer";
			this._crystalReportViewer.SelectionFormula = "";
			this._crystalReportViewer.Size = new System.Drawing.Size(292, 266);
			this._crystalReportViewer.TabIndex = 0;
			this._crystalReportViewer.ViewTimeSelectionFormula = "";
			// 
			// ReportViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.Controls.Add(this._crystalReportViewer);
			this.Name = "ReportViewer";
			this.Text = "ReportViewer";
			this.Activated +=  new System.EventHandler(this.ReportViewer_Activated);
			this.ResumeLayout(false);
		}

		#region Properties
		public string ReportsPath
		{
			get { return _reportsPath; }
			set { _reportsPath = value; }
		}
		public string ReportName
		{
			get { return _reportName; }
			set { _reportName = value; }
		}
		public System.Data.DataSet ReportDataSource
		{
			set
			{
				_reportDataset = value;
			}
		}
		public CrystalDecisions.CrystalReports.Engine.ReportDocument Report { get { return _reportDocument; } }
		#endregion

		#region Constructor + Operations
		public ReportViewer()
		{
			InitializeComponent();
		}
		private void BindReport()
		{
			string reportFullPath = GetFullReportPath();
			if (System.IO.File.Exists( reportFullPath ) && _reportDataset != null)
			{
				_reportDocument.Load(reportFullPath);
				_reportDocument.SetDataSource(_reportDataset);

				_crystalReportViewer.ReportSource = _reportDocument;
				_crystalReportViewer.DisplayGroupTree = false;

				// subreports?
				foreach(CrystalDecisions.CrystalReports.Engine.Section section in _reportDocument.ReportDefinition.Sections)
				{
					foreach(CrystalDecisions.CrystalReports.Engine.ReportObject reportObject in section.ReportObjects)
					{
						if(reportObject.Kind == CrystalDecisions.Shared.ReportObjectKind.SubreportObject)
						{
							CrystalDecisions.CrystalReports.Engine.SubreportObject subRep = (CrystalDecisions.CrystalReports.Engine.SubreportObject)reportObject;
							CrystalDecisions.CrystalReports.Engine.ReportDocument subRepDoc = subRep.OpenSubreport(subRep.SubreportName);
							subRepDoc.SetDataSource(_reportDataset);
						}
					}
				}
			}
			else
			{
				MessageBox.Show("Unable to load report " + reportFullPath + ".");
			}
		}
		private string GetFullReportPath()
		{
			if (_reportsPath == "")
				return System.IO.Path.Combine(AppData.Instance.ReportPath, _reportName);
			else
				return _reportsPath;
		}
		#endregion

		#region Event handlers
		private void ReportViewer_Activated(object sender, System.EventArgs e)
		{
			Activated -= new System.EventHandler(this.ReportViewer_Activated);
			BindReport();
		}
		#endregion
	}
}
