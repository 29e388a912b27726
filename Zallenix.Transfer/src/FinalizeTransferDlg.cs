/*
 * Builds a modal dialog in code that shows a transfer log's message table in a read-only grid
 * under a caption that SetCaption can replace. Both buttons carry a DialogResult, so either press
 * closes the form and ShowDialog returns OK or Cancel, while AcceptButton and CancelButton map
 * Enter and Escape to them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Modal review of a transfer's log. OK finalizes the transfer; Cancel or closing the window
	/// lets the caller roll it back.
	/// </summary>
	public class FinalizeTransferDlg : Form
	{
		private Label _captionLabel;
		private DataGridView _logGrid;
		private Button _okButton;
		private Button _cancelButton;

		public FinalizeTransferDlg(TransferLog inTransferLog)
		{
			_captionLabel = new Label();
			_captionLabel.Text = "Please review the transfer and finalize it.";
			_captionLabel.SetBounds(12, 12, 576, 36);
			_captionLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

			_logGrid = new DataGridView();
			_logGrid.SetBounds(12, 52, 576, 300);
			_logGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			_logGrid.ReadOnly = true;
			_logGrid.AllowUserToAddRows = false;
			_logGrid.AllowUserToDeleteRows = false;
			_logGrid.RowHeadersVisible = false;
			_logGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			// The grid binds to the log's own table, not a copy, so it shows whatever rows that
			// table holds.
			_logGrid.DataSource = inTransferLog._messageTable;
			// The log keeps each entry's type as its number; the grid shows the type's name.
			_logGrid.CellFormatting += (sender, e) =>
			{
				// Only string cell values are converted, so a column typed as a number shows its
				// raw number. A stored "2" is parsed and shown as the LogMessageType name with
				// value 2.
				if (_logGrid.Columns[e.ColumnIndex].DataPropertyName == "MSGTYPE" && e.Value is string)
					e.Value = ((TransferLog.LogMessageType)Convert.ToInt32(e.Value)).ToString();
			};

			_okButton = new Button();
			_okButton.Name = "okButton";
			_okButton.Text = "Finalize";
			_okButton.DialogResult = DialogResult.OK;
			// With a 600-pixel-wide client area, Cancel spans 492 to 588 and OK spans 392 to 488.
			// Bottom-right anchors keep that 12-pixel margin when the form is resized.
			_okButton.SetBounds(392, 362, 96, 26);
			_okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			_cancelButton = new Button();
			_cancelButton.Name = "cancelButton";
			_cancelButton.Text = "Cancel";
			_cancelButton.DialogResult = DialogResult.Cancel;
			_cancelButton.SetBounds(492, 362, 96, 26);
			_cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

			Text = "Finalize Transfer";
			ClientSize = new Size(600, 400);
			StartPosition = FormStartPosition.CenterScreen;
			ShowInTaskbar = false;
			AcceptButton = _okButton;
			CancelButton = _cancelButton;
			Controls.AddRange(new Control[] { _captionLabel, _logGrid, _okButton, _cancelButton });
		}

		public void SetCaption(string inCaption)
		{
			_captionLabel.Text = inCaption;
		}
	}
}
