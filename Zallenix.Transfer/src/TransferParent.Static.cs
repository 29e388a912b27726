using System;
using System.Windows.Forms;

using Zallenix.Core;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Inherited by all Transfer classes, static methods and variable go here.
	/// </summary>
	public partial class TransferParent
	{
		
		/// <summary>
		/// Hides the transfer state dialog box - in events that the merge dialog boxes popup
		/// we want to make sure that the transfer state dialog box is hidden so the dialog boxes
		/// will pop up on top by default and the user doesn't have to drag the merge dialog boxes
		/// down to the bottom of the transfer state dialog.
		/// </summary>
		public static void HideStatus()
		{
			if (_statusDialog != null && _statusDialog.IsDisposed == false )
			{
				_statusDialog.Hide();
			}

			// Application.DoEvents lets the hide repaint before the caller opens a modal merge
			// dialog, so that dialog is not drawn under the stale status window.
			Application.DoEvents();
		}

		
		/// <summary>
		/// Shows a plain message box if any exception in the chain is a TransferUserException,
		/// otherwise the full exception report. Holding Ctrl while dismissing the message box also
		/// opens the full report for the outer exception.
		/// </summary>
		public static void ShowUserFriendlyException(Exception inException)
		{
			// Walk the chain of inner exceptions - if any of them are type
			// TransferUserException we pop up a
			// user friendly messagebox with the 'Message' property instead of
			// popping up a bugreporting dlg.
			for (Exception nextException = inException; nextException != null; nextException = nextException.InnerException)
			{
				if (nextException is TransferUserException)
				{
					MessageBox.Show(nextException.Message, "Transfer Error");
					// ModifierKeys is read after the message box closes, so Ctrl must be held at
					// the moment of dismissal.
					if (Control.ModifierKeys == Keys.Control)
					{
						ExceptionReporter.Show("Transfer Error", inException);
					}
					return;
				}
			}
			
			// Didn't find a user exception, just use the standard exception.
			ExceptionReporter.Show("Transfer Error", inException);
		}
		
	} // class
} // namespace
