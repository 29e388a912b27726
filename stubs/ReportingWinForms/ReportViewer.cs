// Stand-in for Microsoft.Reporting.WinForms.ReportViewer: a plain renderer of a local report.
// It shows each table of the report definition as a read-only grid of its data source's rows
// (one column per detail-row field, under the header texts) and each text box outside a table
// as fixed text.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : UserControl
    {
        private LocalReport _localReport = new LocalReport();
        private readonly FlowLayoutPanel _page;

        public ReportViewer()
        {
            _page = new FlowLayoutPanel();
            _page.Dock = DockStyle.Fill;
            _page.AutoScroll = true;
            _page.FlowDirection = FlowDirection.TopDown;
            _page.WrapContents = false;
            _page.BackColor = Color.White;
            Controls.Add(_page);
        }

        public LocalReport LocalReport
        {
            get { return _localReport; }
        }

        /// <summary>No tool bar is drawn; the value is kept.</summary>
        public bool ShowToolBar { get; set; }

        /// <summary>A fresh LocalReport: no definition, no data sources; the page is emptied.</summary>
        public void Reset()
        {
            _localReport = new LocalReport();
            Clear();
        }

        /// <summary>Shows nothing.</summary>
        public void Clear()
        {
            foreach (Control c in ToArray(_page.Controls))
            {
                _page.Controls.Remove(c);
                c.Dispose();
            }
        }

        /// <summary>Renders the local report's definition with its data sources.</summary>
        public void RefreshReport()
        {
            Clear();
            XmlDocument doc = _localReport.LoadDefinition();
            if (doc == null)
            {
                return;
            }
            Render(doc.DocumentElement, _page);
        }

        /// <summary>
        /// Only Table and Textbox elements are drawn. Charts, images, lists and matrices give
        /// nothing, and a text box outside a table shows its Value literally, even an expression
        /// like "=Fields!X.Value".
        /// </summary>
        private void Render(XmlElement element, Control page)
        {
            foreach (XmlNode node in element.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null)
                {
                    continue;
                }
                if (child.LocalName == "DataSets" || child.LocalName == "DataSources")
                {
                    continue;
                }
                if (child.LocalName == "Table")
                {
                    page.Controls.Add(RenderTable(child));
                }
                else if (child.LocalName == "Textbox")
                {
                    System.Windows.Forms.Label text = new System.Windows.Forms.Label();
                    text.AutoSize = true;
                    text.Text = Child(child, "Value") == null ? "" : Child(child, "Value").InnerText;
                    page.Controls.Add(text);
                }
                else
                {
                    Render(child, page);
                }
            }
        }

        private DataGridView RenderTable(XmlElement table)
        {
            DataGridView grid = new DataGridView();
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.BackgroundColor = Color.White;
            grid.Width = Math.Max(Width - 30, 200);
            grid.Height = Math.Max(Height - 30, 100);

            List<string> headers = CellValues(Child(table, "Header"));
            List<string> details = CellValues(Child(table, "Details"));
            for (int i = 0; i < details.Count; i++)
            {
                grid.Columns.Add("c" + i, i < headers.Count ? headers[i] : "");
            }

            XmlElement dataSetName = Child(table, "DataSetName");
            // Only a DataTable fills the grid. A list of objects or a BindingSource, both of which
            // the real viewer accepts, leaves the grid empty.
            ReportDataSource source = _localReport.DataSources.Find(dataSetName == null ? null : dataSetName.InnerText);
            DataTable rows = source == null ? null : source.Value as DataTable;
            if (rows != null)
            {
                foreach (DataRow row in rows.Rows)
                {
                    object[] values = new object[details.Count];
                    for (int i = 0; i < details.Count; i++)
                    {
                        values[i] = Evaluate(details[i], row);
                    }
                    grid.Rows.Add(values);
                }
            }
            return grid;
        }

        /// <summary>"=Fields!NAME.Value" gives the row's NAME; any other value is shown as written.</summary>
        private static object Evaluate(string expression, DataRow row)
        {
            // Only a plain field reference is evaluated. For "=Fields!Name.Value" (length 18),
            // Substring(8, 4) yields "Name", while "=Sum(Fields!X.Value)" is shown as written
            // because no other expressions are supported.
            string e = expression.Trim();
            if (e.StartsWith("=Fields!") && e.EndsWith(".Value"))
            {
                string field = e.Substring(8, e.Length - 14);
                return row.Table.Columns.Contains(field) ? row[field] : null;
            }
            return e;
        }

        /// <summary>The Value of each Textbox under the element, in document order.</summary>
        private static List<string> CellValues(XmlElement section)
        {
            List<string> values = new List<string>();
            if (section != null)
            {
                foreach (XmlElement box in section.GetElementsByTagName("Textbox", section.NamespaceURI))
                {
                    XmlElement value = Child(box, "Value");
                    values.Add(value == null ? "" : value.InnerText);
                }
            }
            return values;
        }

        internal static XmlElement Child(XmlElement parent, string localName)
        {
            foreach (XmlNode node in parent.ChildNodes)
            {
                if (node is XmlElement && node.LocalName == localName)
                {
                    return (XmlElement)node;
                }
            }
            return null;
        }

        private static Control[] ToArray(Control.ControlCollection controls)
        {
            Control[] array = new Control[controls.Count];
            controls.CopyTo(array, 0);
            return array;
        }
    }
}
