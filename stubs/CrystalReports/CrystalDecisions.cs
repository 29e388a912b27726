// Plain stand-in for the Crystal Reports runtime (a report renderer that cannot be had here), with
// only the members Zallenix.Core's ReportViewer calls. A ReportDocument loads a report file by
// name and keeps the data bound to it; its layout (sections, subreports) is not read, so it has
// no sections. The viewer control draws the name of the report it shows and the tables bound to it.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CrystalDecisions.Shared
{
    public enum ReportObjectKind
    {
        FieldObject,
        TextObject,
        SubreportObject
    }
}

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : IDisposable
    {
        private readonly ReportDefinition _reportDefinition = new ReportDefinition();

        public string FileName { get; private set; }

        public DataSet DataSource { get; private set; }

        public ReportDefinition ReportDefinition { get { return _reportDefinition; } }

        public void Load(string filename)
        {
            if (!File.Exists(filename))
                throw new FileNotFoundException("Load report failed.", filename);
            FileName = filename;
        }

        public void SetDataSource(DataSet dataSet)
        {
            DataSource = dataSet;
        }

        public void Dispose() { }
    }

    public class ReportDefinition
    {
        private readonly List<Section> _sections = new List<Section>();

        public List<Section> Sections { get { return _sections; } }
    }

    public class Section
    {
        private readonly List<ReportObject> _reportObjects = new List<ReportObject>();

        public List<ReportObject> ReportObjects { get { return _reportObjects; } }
    }

    public class ReportObject
    {
        public virtual Shared.ReportObjectKind Kind { get { return Shared.ReportObjectKind.FieldObject; } }
    }

    public class SubreportObject : ReportObject
    {
        private readonly ReportDocument _subreport = new ReportDocument();

        public override Shared.ReportObjectKind Kind { get { return Shared.ReportObjectKind.SubreportObject; } }

        public string SubreportName { get; set; }

        public ReportDocument OpenSubreport(string subreportName)
        {
            return _subreport;
        }
    }
}

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Control
    {
        private object _reportSource;

        public int ActiveViewIndex { get; set; }

        public BorderStyle BorderStyle { get; set; }

        public string SelectionFormula { get; set; }

        public string ViewTimeSelectionFormula { get; set; }

        public bool DisplayGroupTree { get; set; }

        public object ReportSource
        {
            get { return _reportSource; }
            set { _reportSource = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var report = _reportSource as CrystalReports.Engine.ReportDocument;
            if (report == null)
                return;
            string text = Path.GetFileName(report.FileName);
            if (report.DataSource != null)
                text += Environment.NewLine + string.Join(Environment.NewLine,
                    report.DataSource.Tables.Cast<DataTable>().Select(t => t.TableName + ": " + t.Rows.Count + " rows"));
            TextRenderer.DrawText(e.Graphics, text, Font, ClientRectangle, ForeColor, TextFormatFlags.WordBreak);
            if (BorderStyle == BorderStyle.FixedSingle)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Color.Gray, ButtonBorderStyle.Solid);
        }
    }
}
