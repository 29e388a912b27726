/*
 * Reads a source's distinct version numbers and copies them into a table with a boolean tick
 * column set to true. It binds that table to an editable grid. OK's handler collects the ticked
 * numbers into TransferList and closes only when at least one is ticked. Cancel closes through its
 * DialogResult and leaves TransferList untouched.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Lists the LTCSP versions of a source (NGS_VRSN) with a tick box each; OK hands the ticked
	/// VRSN_NUM values to the caller in TransferList.
	/// </summary>
	public class LTCSPStaticVersionSelectDlg : Form
	{
		private DataTable _sourceTable;
		private StringCollection _transferList;
		private DataGridView _versionGrid;
		private Button _okButton;
		private Button _cancelButton;

		/// <summary>
		/// The ticked versions; null until OK is pressed.
		/// </summary>
		public StringCollection TransferList { get { return _transferList; } }

		public LTCSPStaticVersionSelectDlg(TransferDatasource inSource)
		{
			// The query result is only a staging table. It is replaced at the end of the
			// constructor by the table that has a tick column.
			_sourceTable = inSource.GetRODataTable("select distinct VRSN_NUM from NGS_VRSN order by VRSN_NUM");
			// Every version starts ticked; the grid shows a tick box for the boolean column.
			DataTable table = new DataTable();
			table.Columns.Add("SELECTED", typeof(bool));
			table.Columns.Add("VRSN_NUM", typeof(string));
			foreach (DataRow row in _sourceTable.Rows)
			{
				// Convert.ToString turns each version into a string, and a null database value
				// into an empty string, so the (string) cast in okButton_Click holds for every
				// row.
				table.Rows.Add(true, Convert.ToString(row["VRSN_NUM"]));
			}
			_sourceTable = table;

			_versionGrid = new DataGridView();
			_versionGrid.SetBounds(12, 12, 336, 240);
			_versionGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_versionGrid.AllowUserToAddRows = false;
			_versionGrid.AllowUserToDeleteRows = false;
			_versionGrid.RowHeadersVisible = false;
			_versionGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			_versionGrid.DataSource = _sourceTable;

			_okButton = new Button();
			_okButton.Text = "OK";
			_okButton.SetBounds(152, 262, 96, 26);
			_okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			// OK has no DialogResult of its own, so a press only runs this handler, which can
			// refuse to close. The AcceptButton route raises the same Click.
			_okButton.Click += new EventHandler(okButton_Click);

			_cancelButton = new Button();
			_cancelButton.Text = "Cancel";
			_cancelButton.DialogResult = DialogResult.Cancel;
			_cancelButton.SetBounds(252, 262, 96, 26);
			_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			Text = "Select LTCSP Versions - Source (From): " + inSource.Description;
			ClientSize = new Size(360, 300);
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			AcceptButton = _okButton;
			CancelButton = _cancelButton;
			Controls.AddRange(new Control[] { _versionGrid, _okButton, _cancelButton });
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// Commits a tick box still in edit mode, so the last click counts when the rows are
			// read.
			_versionGrid.EndEdit();
			_transferList = new StringCollection();
			foreach (DataRow row in _sourceTable.Rows)
			{
				if ((bool)row["SELECTED"])
				{
					_transferList.Add((string)row["VRSN_NUM"]);
				}
			}
			// After a refused OK, TransferList is an empty collection rather than null, and the
			// dialog stays open.
			if (_transferList.Count == 0)
			{
				MessageBox.Show("At least one version must be selected to continue.");
				return;
			}
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
