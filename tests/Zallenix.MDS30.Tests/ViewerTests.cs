/*
 * Drives the viewer's MainForm on facility 100 of a fresh ViewerDatabase and checks the tree, the
 * assessment grid, the tabs and the report it produces. Private controls and managers are reached
 * by reflection through Field. Clicks go straight to the grid's protected mouse handlers, and
 * Application.DoEvents runs what they queue. A Windows Forms timer started before the form is
 * built closes every ExceptionReporter it finds and stores its text, so each test ends by
 * asserting that list is empty. Screenshots taken through Screen and compared pixel by pixel check
 * what the tree draws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Microsoft.Reporting.WinForms;
using Xunit;
using Zallenix.Core;

namespace Zallenix.MDS30.Tests
{
    /// <summary>
    /// The viewer's jobs through MainForm and its managers, on facility 100 of a ViewerDatabase.
    /// An error the form reports (ExceptionReporter) is closed and fails the test.
    /// </summary>
    public class ViewerTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own database file and form, because xUnit builds a new instance of
        /// the class for every test.
        /// </summary>
        private readonly ViewerDatabase _db = new ViewerDatabase();
        private readonly List<string> _errors = new List<string>();
        /// <summary>
        /// A Windows Forms Timer ticks on the UI thread only while messages are pumped, here inside
        /// Show and the DoEvents calls, so reporters are caught at those points.
        /// </summary>
        private readonly Timer _errorWatch = new Timer { Interval = 100 };
        private readonly MainForm _form;

        public ViewerTests()
        {
            _errorWatch.Tick += (s, e) =>
            {
                // ToArray snapshots OpenForms first, because closing a form while iterating the
                // live collection would change it under the loop.
                foreach (ExceptionReporter reporter in Application.OpenForms.OfType<ExceptionReporter>().ToArray())
                {
                    _errors.Add(reporter.Text + ": " + reporter.Exception);
                    reporter.Close();
                }
            };
            // Starting before MainForm is built lets a reporter opened while the form loads be
            // caught too.
            _errorWatch.Start();
            _form = new MainForm("TX", "100", "Test Facility", "123456");
            _form.Show();
        }

        public void Dispose()
        {
            // The timer stops before the form goes, so no tick runs against forms being disposed;
            // the database file is deleted last.
            _errorWatch.Dispose();
            _form.Dispose();
            _db.Dispose();
        }

        private T Field<T>(string inName)
        {
            // GetField returns null for a renamed or missing field, so this then throws
            // NullReferenceException rather than a clearer failure.
            return (T)typeof(MainForm).GetField(inName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(_form);
        }

        private UltraTreeNode Group(string inLetter)
        {
            // Nodes[0] is the tree's root; the groups under it are keyed "Alpha: " plus a letter
            // or a group name such as All Roster or Other.
            return Field<UltraTree>("ResidentTree").Nodes[0].Nodes["Alpha: " + inLetter];
        }

        private static string[] Keys(UltraTreeNode inNode)
        {
            // Keys are returned in tree order, so a test can compare the whole sequence in one
            // assert.
            return Enumerable.Range(0, inNode.Nodes.Count).Select(i => inNode.Nodes[i].Key).ToArray();
        }

        /// <summary>Captions of the shown grid columns, in display order.</summary>
        private string[] ShownColumns()
        {
            UltraGridBand band = Field<UltraGrid>("GridAssessment").DisplayLayout.Bands[0];
            return Enumerable.Range(0, band.Columns.Count).Select(i => band.Columns[i])
                .Where(c => !c.Hidden).OrderBy(c => c.Header.VisiblePosition).Select(c => c.Header.Caption).ToArray();
        }

        private void SelectResident(string inLetter, int inResidentId)
        {
            // Selecting the resident node under a letter group, keyed ResidentID:, is what loads
            // that resident's assessments into the grid.
            Group(inLetter).Nodes["ResidentID:" + inResidentId].Selected = true;
        }

        /// <summary>A user's click on the grid row, with the events it queues run.</summary>
        private void ClickRow(int inRow)
        {
            UltraGrid grid = Field<UltraGrid>("GridAssessment");
            // Aiming 5 pixels inside the row's ASSESSMENT_TYPE cell keeps the point off the cell
            // border, so the grid resolves the click to row inRow.
            Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["ASSESSMENT_TYPE"].Index, inRow, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0);
            // OnMouseDown and OnMouseUp are protected, so they are invoked by reflection, in the
            // order a real click raises them.
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                grid.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { click });
            Application.DoEvents();
        }

        private string ReportedAssessmentType()
        {
            ReportDataSource source = Field<Microsoft.Reporting.WinForms.ReportViewer>("rptViewer").LocalReport.DataSources.Single();
            // Reads ASSESSMENT_TYPE from the first row of the report's only data table; Single
            // throws if the viewer holds more or fewer than one source.
            return (string)((DataTable)source.Value).Rows[0]["ASSESSMENT_TYPE"];
        }

        /// <summary>Captions of the shown grid columns, in the order they are drawn.</summary>
        private string[] DrawnColumns()
        {
            return Field<UltraGrid>("GridAssessment").Columns.Cast<UltraGridColumn>().Where(c => !c.Hidden)
                .OrderBy(c => c.DisplayIndex).Select(c => c.Header.Caption).ToArray();
        }

        /// <summary>The control as the screen shows it once the queued events and paints have run.</summary>
        private static Bitmap Screen(Control inControl)
        {
            // Five rounds of DoEvents with 50 ms pauses give queued layout and paint messages time
            // to run before the copy.
            for (int i = 0; i < 5; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            // The client area is taken in screen coordinates because CopyFromScreen reads what is
            // really on screen, so the form must be shown and uncovered.
            Rectangle area = inControl.RectangleToScreen(inControl.ClientRectangle);
            Bitmap shot = new Bitmap(area.Width, area.Height);
            using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(area.Location, Point.Empty, area.Size);
            return shot;
        }

        private static bool Same(Bitmap a, Bitmap b)
        {
            // Both bitmaps come from the same control, so a's size serves for both; any single
            // differing pixel makes the result false.
            for (int x = 0; x < a.Width; x++)
                for (int y = 0; y < a.Height; y++)
                    if (a.GetPixel(x, y) != b.GetPixel(x, y)) return false;
            return true;
        }

        [Fact]
        public void TreeGroupsResidentsByLetterAndHidesThoseDischargedPastTheLimit()
        {
            // The caption puts the CCN passed to MainForm in brackets and names the 30-day
            // discharge limit.
            Assert.Equal("Test Facility (CCN: 123456) Excluding Residents Discharged More than 30 Days Ago", _form.Text);
            // All Roster lists residents 4, 1 and 3 as their last names sort, the apostrophe-led
            // name first; 2 is past the limit and 5 is in facility 200.
            Assert.Equal(new[] { "ResidentIDa:4", "ResidentIDa:1", "ResidentIDa:3" }, Keys(Group("All Roster")));
            Assert.Equal(new[] { "ResidentID:1" }, Keys(Group("A")));
            Assert.Equal(new[] { "ResidentID:3" }, Keys(Group("B")));
            // A last name that starts with an apostrophe falls under Other rather than under a
            // letter.
            Assert.Equal(new[] { "ResidentID:4" }, Keys(Group("Other")));
            Assert.Equal("Adams, Amy", Group("A").Nodes[0].Text);
            Assert.Equal(22, ((TabControl)Field<Zallenix.WinformsControls.TabControl>("TabViewAssessment")).TabCount);
            Assert.Empty(_errors);
        }

        [Fact]
        public void ExpandingAResidentListsItsAssessmentsUnderEachOfItsNodes()
        {
            // Resident 1 has a node in All Roster, keyed ResidentIDa:, and another in group A,
            // keyed ResidentID:; expanding each must fill both.
            UltraTreeNode roster = Group("All Roster").Nodes["ResidentIDa:1"];
            UltraTreeNode letter = Group("A").Nodes["ResidentID:1"];
            roster.Expanded = true;
            letter.Expanded = true;

            // A child's text is type, short date and CCN, and Admission, the earliest and
            // lowest-numbered of the three, comes first.
            string first = "Admission - " + new DateTime(2026, 1, 5).ToShortDateString() + " - (CCN: 123456)";
            foreach (UltraTreeNode resident in new[] { roster, letter })
            {
                Assert.Equal(3, resident.Nodes.Count);
                Assert.Equal(first, resident.Nodes[0].Text);
                Assert.Contains("Assessment", resident.Nodes[2].Key);
            }
            Assert.Empty(_errors);
        }

        [Fact]
        public void SelectingAResidentFillsTheGridWithTheSectionsColumns()
        {
            SelectResident("A", 1);

            // Resident 1 has the three assessments 11 to 13; resident 3's single assessment must
            // not appear.
            Assert.Equal(3, Field<UltraGrid>("GridAssessment").Rows.Count);
            // On the tab shown at start only A0310A and A0310F join the two fixed columns; B0100
            // is loaded but belongs to another tab's filter.
            Assert.Equal(new[] { "Assessment Type", "Target Date", "A0310A OBRA Reason", "A0310F Entry/Discharge" }, ShownColumns());
            Assert.Empty(_errors);
        }

        [Fact]
        public void PickingAssessmentsInEitherOrderShowsThePickedOnesReport()
        {
            SelectResident("A", 1);

            // Row 1 is clicked first and then row 0, so moving to an earlier row is checked as
            // well as moving to a later one.
            ClickRow(1);
            Assert.Equal("Quarterly", ReportedAssessmentType());
            ClickRow(0);
            Assert.Equal("Admission", ReportedAssessmentType());
            Assert.Empty(_errors);
        }

        [Fact]
        public void FocusingAndExpandingTheTreeKeepTheViewAndDrawOneRowPerAssessment()
        {
            UltraTree tree = Field<UltraTree>("ResidentTree");
            SelectResident("A", 1);
            Group("A").Expanded = true;
            Field<UltraGrid>("GridAssessment").Focus();

            tree.Focus();
            // A first capture lets pending paints finish while the tree has focus, before the
            // expansion under test.
            Screen(tree).Dispose();
            Group("A").Nodes["ResidentID:1"].Expanded = true;

            // The shot taken right after expanding is compared with one taken after a forced full
            // Refresh; equal pixels mean the expansion left nothing stale or blank.
            Bitmap shown = Screen(tree);
            tree.Refresh();
            Assert.True(Same(shown, Screen(tree)), "the tree is drawn as it is after the expansion");
            // Expanding must neither reload the grid nor move the selection off resident 1.
            Assert.Equal(3, Field<UltraGrid>("GridAssessment").Rows.Count);
            Assert.Equal("ResidentID:1", tree.SelectedNodes[0].Key);
            Assert.Empty(_errors);
        }

        [Fact]
        public void EachTabsColumnsStandWhereTheGridManagerPutsThemAndTheFixedOnesStayInView()
        {
            TabControl tabs = Field<Zallenix.WinformsControls.TabControl>("TabViewAssessment");
            UltraGrid grid = Field<UltraGrid>("GridAssessment");
            SelectResident("A", 1);
            ClickRow(1);

            // Tab 6 keeps only G0110A1 beside the two fixed columns.
            tabs.SelectedIndex = 6;
            Assert.Equal(new[] { "Assessment Type", "Target Date", "G0110A1 Bed Mobility" }, DrawnColumns());
            tabs.SelectedIndex = tabs.TabCount - 1;
            Assert.Equal(new[] { "Assessment Type", "Target Date", "A0310A OBRA Reason", "A0310F Entry/Discharge", "B0100 Comatose" }, DrawnColumns().Take(5));
            // Making Z0100A current scrolls the grid to the far right. A0310A is then off screen
            // with zero display width, while the fixed type and date columns stay side by side at
            // the left edge.
            grid.CurrentCell = ((DataGridView)grid).Rows[0].Cells["Z0100A"];
            Assert.Equal(0, grid.GetColumnDisplayRectangle(grid.Columns["A0310A"].Index, false).Width);
            Rectangle type = grid.GetColumnDisplayRectangle(grid.Columns["ASSESSMENT_TYPE"].Index, false);
            Assert.True(type.Width > 0 && type.X < 10 && grid.GetColumnDisplayRectangle(grid.Columns["TRGT_DT"].Index, false).X == type.Right);
            // Back on tab 0, the A0310A column is on screen again.
            tabs.SelectedIndex = 0;
            Assert.NotEqual(0, grid.GetColumnDisplayRectangle(grid.Columns["A0310A"].Index, false).Width);
            Assert.Empty(_errors);
        }

        [Fact]
        public void ACellThatDiffersFromTheRowAboveIsMarked()
        {
            SelectResident("A", 1);

            UltraGrid grid = Field<UltraGrid>("GridAssessment");
            // A0310F reads 01, 99, 99 down the rows: row 1 differs from row 0 and is red, and row
            // 2 matches row 1 and is not. B0100 goes from 0 to 1 on row 1.
            Assert.NotEqual(Color.Red, grid.Rows[0].Cells["A0310F"].Appearance.ForeColor);
            Assert.Equal(Color.Red, grid.Rows[1].Cells["A0310F"].Appearance.ForeColor);
            Assert.NotEqual(Color.Red, grid.Rows[2].Cells["A0310F"].Appearance.ForeColor);
            Assert.Equal(Color.Red, grid.Rows[1].Cells["B0100"].Appearance.ForeColor);
            Assert.Empty(_errors);
        }

        [Fact]
        public void SwitchingTabsRefiltersTheColumnsAndBuildsTheSectionReport()
        {
            SelectResident("A", 1);
            // Assessment 12, the Quarterly one, is set as the report's assessment before the tab
            // switch.
            Field<GridManager>("_m_AssessGridMgr").SetAssessmentID("12");

            ((TabControl)Field<Zallenix.WinformsControls.TabControl>("TabViewAssessment")).SelectedIndex = 1;

            Assert.Equal(new[] { "Assessment Type", "Target Date", "B0100 Comatose" }, ShownColumns());
            Assert.Equal(Color.Red, Field<UltraGrid>("GridAssessment").Rows[1].Cells["B0100"].Appearance.ForeColor);
            LocalReport report = Field<Microsoft.Reporting.WinForms.ReportViewer>("rptViewer").LocalReport;
            // Tab 1 loads the Section_B report, fed by one MDS30_Assessment table that holds only
            // assessment 12's row.
            Assert.EndsWith("Section_B.rdlc", report.ReportEmbeddedResource);
            ReportDataSource source = report.DataSources.Single();
            Assert.Equal("MDS30_Assessment", source.Name);
            DataRow row = ((DataTable)source.Value).Rows.Cast<DataRow>().Single();
            Assert.Equal("Quarterly", row["ASSESSMENT_TYPE"]);
            Assert.Equal("1", row["B0100"]);
            Assert.Empty(_errors);
        }
    }
}
