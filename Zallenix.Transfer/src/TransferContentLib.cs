/*
 * Copies the whole CONTENTLIBRARY table from source to destination in one transaction and lets the
 * user confirm the result before it commits. TransferAll saves a single unfiltered contrast, shows
 * the transfer log in the finalize dialog, and commits only when the dialog returns OK.
 */
using System;
using Zallenix.Db;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Transfer covering swtching and rollback cases
    /// </summary>
    public class TransferContentLib : TransferParent
    {
        #region Protected Attributes
        /// <summary>
        /// The StaffIDs
        /// </summary>
        protected System.Collections.Specialized.StringCollection _m_scStaffIDs;
        #endregion
        #region Public Constructors
        public TransferContentLib(TransferDatasource inSource,
            TransferDatasource inDestination,
            TransferParameters inParams)
            : base(inSource, inDestination, inParams)
        { }
        #endregion

        #region Public Methods - Wrapper   
        /// <summary>
        /// Transfers the content library.
        /// </summary>
        /// <returns>bool.</returns>
        public bool TransferAll()
        {
            ShowOverallStatusMessage("Transferring Content Library...");

            try
            {
                _destination.BeginTransaction();

                // An existing log is reused, so messages from an earlier transfer on this object
                // stay in it.
                if (_transferLog == null)
                    _transferLog = new TransferLog();

                // The empty filter selects every row of the table.
                using (SingleRowTableContrast contrast = GetSingleRowTableContrast("CONTENTLIBRARY", ""))
                {
                    contrast.Save();
                }

                //Transfer of Content Library does not take into consideration modification dates. It is an all or nothing
                //transfer.


                TransferParent.HideStatus();

                System.Windows.Forms.DialogResult x;
                using (FinalizeTransferDlg dlg = new FinalizeTransferDlg(_transferLog))
                {
                    x = dlg.ShowDialog();
                }

                // Any dialog result other than OK, such as closing the dialog, rolls back
                // everything just saved and returns false.
                if (x != System.Windows.Forms.DialogResult.OK)
                {
                    _destination.Transaction.Rollback();
                    return false;
                }

                _destination.Transaction.Commit();
                return true;
            }
            catch (Exception exc)
            {
                // Rollback comes first for every failure. Both cancel kinds only show a message,
                // while other errors are wrapped and shown, and then control falls through to
                // return false.
                _destination.Transaction.Rollback();
                if (exc is TransferCancelAllException ||
                    exc is TransferCancelException)
                {
                    TransferParent.HideStatus();
                    System.Windows.Forms.MessageBox.Show("Transfer of Content Library aborted by user.");
                    return false;
                }

                TransferParent.HideStatus();

                Exception x = new Exception("Content Library Transfer failed.", exc);
                TransferParent.ShowUserFriendlyException(x);
            }
            return false;
        }
        #endregion
    }
}
