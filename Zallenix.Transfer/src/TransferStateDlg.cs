using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Non-modal window showing the progress of a transfer, with buttons to cancel the current
	/// item or the whole run. The transfer polls GetTransferStatus after each status update.
	/// </summary>
	public class TransferStateDlg : Form
	{
		public enum TransferStatus { NORMAL, CANCEL, CANCELALL }

		private Label _overallLabel;
		private Label _itemLabel;
		private Button _cancelButton;
		private Button _cancelAllButton;
		private TransferStatus _transferStatus = TransferStatus.NORMAL;

		public TransferStateDlg()
		{
			_overallLabel = new Label();
			_overallLabel.SetBounds(12, 12, 436, 36);
			_itemLabel = new Label();
			_itemLabel.SetBounds(12, 52, 436, 36);
			_cancelButton = new Button();
			_cancelButton.Text = "Cancel";
			_cancelButton.SetBounds(252, 96, 96, 26);
			_cancelButton.Click += new EventHandler(cancelButton_Click);
			_cancelAllButton = new Button();
			_cancelAllButton.Text = "Cancel All";
			_cancelAllButton.SetBounds(352, 96, 96, 26);
			_cancelAllButton.Click += new EventHandler(cancelAllButton_Click);

			Text = "Transfer Status";
			ClientSize = new Size(460, 134);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Controls.AddRange(new Control[] { _overallLabel, _itemLabel, _cancelButton, _cancelAllButton });
		}

		public string OverallText
		{
			get { return _overallLabel.Text; }
			set { _overallLabel.Text = value; }
		}

		public string ItemText
		{
			get { return _itemLabel.Text; }
			set { _itemLabel.Text = value; }
		}

		public void HideCancelAll()
		{
			_cancelAllButton.Visible = false;
		}

		/// <summary>
		/// Returns the user's request; a CANCEL ends only the current item, so it is cleared once
		/// returned, while CANCELALL stays.
		/// </summary>
		public TransferStatus GetTransferStatus()
		{
			TransferStatus status = _transferStatus;
			if (status == TransferStatus.CANCEL)
			{
				_transferStatus = TransferStatus.NORMAL;
			}
			return status;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			if (MiscTransferMessages.ConfirmTransferCancel())
			{
				_transferStatus = TransferStatus.CANCEL;
			}
		}

		private void cancelAllButton_Click(object sender, EventArgs e)
		{
			if (MiscTransferMessages.ConfirmTransferCancelAll())
			{
				_transferStatus = TransferStatus.CANCELALL;
			}
		}
	}
}
