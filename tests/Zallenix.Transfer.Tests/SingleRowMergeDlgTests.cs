/*
 * Two application databases get a FACILITY row F0001 that differs only in FACTYPE, and a
 * single-row contrast of that row feeds the merge dialog. The test shows the dialog modelessly and
 * checks its title and a one-row conflict grid. It also checks that both filter options sit inside
 * their container.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using Zallenix.Db;
using static Zallenix.Transfer.Tests.TransferFolder;

namespace Zallenix.Transfer.Tests
{
    public class SingleRowMergeDlgTests
    {
        [Fact]
        public void MergeDialogOpensListingTheDifferingField()
        {
            using (var folder = new TransferFolder())
            {
                Database source = folder.AppDatabase("source.mdb");
                Database destination = folder.AppDatabase("destination.mdb");
                Insert(source, "FACILITY", "FACID", "F0001", "NAME", "Alpine Manor", "FACTYPE", "0211");
                // NAME is the same on both sides and only FACTYPE differs ("0211" against "0111"),
                // so the grid is expected to hold exactly one row.
                Insert(destination, "FACILITY", "FACID", "F0001", "NAME", "Alpine Manor", "FACTYPE", "0111");
                using (TransferDatasource src = TransferDatasource.InstantiateFromDatabase(source))
                using (TransferDatasource dst = TransferDatasource.InstantiateFromDatabase(destination))
                using (var contrast = new SingleRowTableContrast(src, dst, new TransferLog()))
                {
                    contrast.Load("FACILITY", "FACID = 'F0001'", "FACID = 'F0001'");
                    using (var dialog = new SingleRowMergeDlg(contrast.Rows[0]))
                    {
                        dialog.Show();
                        // Lets the newly shown dialog process its pending window messages before
                        // its controls are searched and measured.
                        Application.DoEvents();
                        var grid = (UltraGrid)dialog.Controls.Find("SingleRowMergeGrid", true)[0];
                        Assert.True(dialog.Visible);
                        Assert.Equal("Field Conflicts Exist for Table: Facility", dialog.Text);
                        Assert.Equal(1, grid.Rows.Count);
                        var filter = dialog.Controls.Find("filterRB", true)[0];
                        Assert.Equal(2, filter.Controls.Count);
                        // Each option must start above the bottom of the filter's client area and
                        // end within its width; the option's text names the failing option in the
                        // assertion message.
                        foreach (Control option in filter.Controls)
                            Assert.True(option.Top < filter.ClientSize.Height && option.Right <= filter.ClientSize.Width, option.Text);
                        dialog.Close();
                    }
                }
            }
        }
    }
}
