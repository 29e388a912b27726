/*
 * Copies root rows of the LETTERS table with ISVIEW = 0 from the source database to the
 * destination inside one destination transaction. Both methods build a row contrast for a filter,
 * then count the rows missing from the destination and the rows that differ. They ask whether
 * differing rows should be overwritten and then save the contrast: Yes saves the changes and the
 * new rows, No keeps only the new rows, and Cancel throws to abort. TransferByLetterID limits the
 * rows to a list of IDs and runs only for two database pairs. TransferAllLetters takes every
 * letter and rolls back on any failure.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Transfers Letters/code Letter rows.  Only transfers the root letters and not the Headings and Paragraphs in the form (since the Headings and Paragraphs are pointed to by the root).
    /// </summary>
    public class TransferLetters : TransferParent    
    {
        public TransferLetters(TransferDatasource inSource, TransferDatasource inDestination, TransferParameters inParams) :
            base(inSource, inDestination, inParams)
        {
            
        }

        #region transfer

        /// <summary>
        /// Returns true only after the rows are saved, the summary is shown and the transaction is
        /// committed; the IDs choose which letters are taken.
        /// </summary>
        public bool TransferByLetterID(StringCollection LetterIDs)
        {
            ShowOverallStatusMessage("Transferring Letters...");

            
            try
            {

                _destination.BeginTransaction();

                // Keeps a log set by an earlier step and creates one only when none exists.
                if (_transferLog == null)
                {
                    _transferLog = new TransferLog();
                }
                

                // Only the SQL Server to Oracle and Oracle to Access pairs run the transfer; any
                // other pair skips this block and the method returns false.
                if ((_source.Database.DatabaseType == Zallenix.Db.DatabaseTypes.SQLServer && _destination.Database.DatabaseType == Zallenix.Db.DatabaseTypes.Oracle) ||
                    (_source.Database.DatabaseType == Zallenix.Db.DatabaseTypes.Oracle && _destination.Database.DatabaseType == Zallenix.Db.DatabaseTypes.Access))
                {

                    // NOTE: We don't transfer all Letters.  There are some in the source database that
                    //  are standard forms that the activation will have already in the destination 
                    //  that we want to keep.  So we control which letters are transfered with a 
                    //  list of Ids.

                    string letters = "";
                    int letterCount = 0;

                    foreach (string letterID in LetterIDs)
                    {
                        if (letters.Length > 0)
                        {
                            letters += ", ";
                        }
                        // Each ID is quoted with embedded single quotes doubled, and a null
                        // becomes an empty string, so the IDs A and O'B give the filter ISVIEW = 0
                        // and letterID In ('A', 'O''B').
                        letters += "'" + (letterID ?? "").Replace("'", "''") + "'";
                    }
                    letters = " ISVIEW = 0 and letterID In (" + letters + ")";

                    using (SingleRowTableContrast contrast = GetSingleRowTableContrast("LETTERS", letters))
                    {
                        // Starts from every contrasted row; the counts below narrow it to the rows
                        // that are actually saved.
                        letterCount = contrast.Rows.Count;

                        int changeCount = 0;
                        int numNew = 0;
                        int numUnchanged = 0;
                        // A row with no destination counterpart counts as new, and one that exists
                        // but differs counts as changed; identical rows add to neither. For
                        // example, 5 rows with 2 missing and 1 different give numNew 2 and
                        // changeCount 1.
                        foreach (SingleRowTableContrast.TransferRowInfo row in contrast.Rows)
                        {
                            numUnchanged++;
                            if (row.DestinationEmpty)
                            {
                                numNew++;
                            }
                            else if (!row.Same)
                            {
                                changeCount++;
                            }
                        }
                        letterCount = numNew + changeCount;

                        // The question is asked only when existing letters would be overwritten;
                        // when there are only new rows, the save runs straight away.
                        if (changeCount > 0)
                        {
                            string message = string.Format(
                                "Do you wish to update letters in the destination that are" +
                                " different?  If you answer yes" +
                                " then {0} existing letters will be changed and {1} new" +
                                " letters will be added.  If you answer no then only" +
                                " new letters will be added.", 
                                changeCount, numNew);
                            DialogResult response = MessageBox.Show(message, "Letter Transfer", MessageBoxButtons.YesNoCancel);

                            if (response == DialogResult.Cancel)
                            {
                                throw new TransferCancelException();
                            }

                            if (response == DialogResult.No)
                            {
                                // Narrows every row to a new-only transfer, so destination letters
                                // that differ are left as they are.
                                contrast.AllTransferOnlyNew();
                                letterCount = numNew;
                            }
                        }
                        // The commit below runs only after Save and the summary message, so an
                        // exception from either one skips it.
                        contrast.Save();  
                    }
                    
                    TransferParent.HideStatus();

                    // The wording follows the transfer direction, so an import of 3 rows reads
                    // Letters import successful. 3 letter(s) imported.
                    string completionString = "Letters " + (_transferParameters.TransferType == GeneralTransferType.Import ? "import" : "export") + " successful.\n" +
                        letterCount + " letter(s) " + (_transferParameters.TransferType == GeneralTransferType.Import ? "imported" : "exported") + ".";
                    MessageBox.Show(completionString);


                    _destination.Transaction.Commit();
                    return true;
                }
            }
            catch (Exception e)
            {
                // A cancel ends this step with a message and a false result;
                // any other exception goes on to the caller.
                _destination.Transaction.Rollback();
                if (e is TransferCancelException || e is TransferCancelAllException)
                {
                    MessageBox.Show("Transfer of Letters aborted by user.");
                    return false;
                }
                else
                {
                    throw e;
                }
            }
            _destination.Transaction.Rollback();
            return false;

        }

        /// <summary>
        /// Transfers every non-view letter without an ID list and without logging, and runs for any
        /// database pair.
        /// </summary>
        public bool TransferAllLetters()
        {
            _destination.BeginTransaction();
            // Replaces any existing log with the no-log instance for this transfer.
            _transferLog = TransferLog.noLog;

            try
            {

                ShowOverallStatusMessage("Transferring all letters");

                using (SingleRowTableContrast contrast = GetSingleRowTableContrast("LETTERS", "ISVIEW = 0"))
                {
                    int changeCount = 0;
                    int numNew = 0;
                    int numUnchanged = 0;
                    // Same counting as in TransferByLetterID: rows missing from the destination
                    // are new, and existing rows that differ are changed.
                    foreach (SingleRowTableContrast.TransferRowInfo row in contrast.Rows)
                    {
                        numUnchanged++;
                        if (row.DestinationEmpty)
                        {
                            numNew++;
                        }
                        else if (!row.Same)
                        {
                            changeCount++;
                        }
                    }

                    // The overwrite question is asked only when at least one existing letter
                    // differs.
                    if (changeCount > 0)
                    {
                        string message = string.Format(
                            "Do you wish to update letters in the destination that are" +
                            " different?  If you answer yes" +
                            " then {0} existing letters will be changed and {1} new" +
                            " letters will be added.  If you answer no then only" +
                            " new letters will be added.",
                            changeCount, numNew);
                        DialogResult response = MessageBox.Show(message, "Letter Transfer", MessageBoxButtons.YesNoCancel);

                        if (response == DialogResult.Cancel)
                        {
                            throw new TransferCancelException();
                        }

                        if (response == DialogResult.No)
                        {
                            contrast.AllTransferOnlyNew();
                        }
                    }
                    contrast.Save();
                }
            }
            catch (Exception e)
            {
                // Every failure undoes the destination changes first, and then the type of
                // exception decides the outcome.
                _destination.Transaction.Rollback();
                if (e is TransferCancelException)
                {
                    // transfer aborted.  This was expected.  Just quit.
                    MessageBox.Show("Transfer of letters aborted by user.");
                    return false;
                }
                else if (e is TransferCancelAllException)
                { 
                    // A cancel-all is passed to the caller after the rollback rather than handled
                    // here.
                    throw e;
                }
                else
                {
                    // Other errors are wrapped with a letters message, shown to the user, and
                    // reported as false rather than thrown.
                    Exception ex = new Exception("Transfer of letters failed.", e);
                    TransferParent.ShowUserFriendlyException(ex);
                    return false;
                }
                
            }

            // Reached only when the try block completes without an exception.
            _destination.Transaction.Commit();

            return true;

        }

        #endregion transfer

    }
}
