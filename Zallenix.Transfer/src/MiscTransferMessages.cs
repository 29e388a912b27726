/*
 * Asks the user, through modal Yes/No warning dialogs, to confirm cancelling either a single
 * transfer or a whole batch of transfers, and returns true only when Yes is chosen.
 */
using System;
using System.Windows.Forms;

namespace Zallenix.Transfer
{
    public class MiscTransferMessages
    {
        public static Boolean ConfirmTransferCancel()
        {
            // The second button, No, is the default, so pressing Enter keeps the transfer running.
            DialogResult bReturn = System.Windows.Forms.MessageBox.Show("Are you sure you wish to cancel this transfer?  No changes will be written to the destination but any merge decisions will be lost.", "Confirm Transfer Cancel",
        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            return bReturn == DialogResult.Yes ? true : false;
        }
        public static Boolean ConfirmTransferCancelAll()
        {
            // This prompt has the same shape as the single-transfer one, but warns that transfers
            // already finished stay in place.
            DialogResult bReturn = System.Windows.Forms.MessageBox.Show("Are you sure you wish to cancel these transfers?  Any successful transfers that have already occured can not be recalled.", "Confirm Transfer Cancel",
        MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

            return bReturn == DialogResult.Yes ? true : false;
        }
    }
}
