/*
 * Copies regulation sets from the source to the destination, each in its own destination
 * transaction, by building a SingleRowTableContrast for each related table filtered on the set ID
 * and saving it. TransferSingleReg handles REGS, then TAGS, ASP_DFCNCY_TAG_CLIA_SPCLTY,
 * REGLTN_CTN_CFRS and ALLOWEDREGS. It commits only if every step finishes and rolls back on any
 * exception. Both TransferMultipleRegs overloads loop over IDs and call it; the parameterless one
 * sets the shared Patch flag on the parameters object before each call, and TransferSingleReg then
 * reads it. DuplicateRegSet copies one set's rows under a new ID, and TransferAllowedRegsTable
 * moves facility allowances for many sets in one transaction.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Zallenix.Core;
using Zallenix.Core.Extensions;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Transfer covering swtching and rollback cases
    /// </summary>
    public class TransferRegs : TransferParent
    {
        public TransferRegs(TransferDatasource inSource, TransferDatasource inDestination,
            TransferRegsParameters inParams)
            : base(inSource, inDestination, inParams)
        { }

        /// <summary>
        /// Escapes single quotes in a value embedded in a SQL string literal.
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubling each quote keeps the value inside its literal, so O'Neil becomes O''Neil;
            // null is returned as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Transfers the given sets in order and returns true if at least one TransferSingleReg
        /// call committed. A cancel of one set is handled inside TransferSingleReg, which returns
        /// false, so the loop moves on; only TransferCancelAllException reaches this method and
        /// stops the loop. Patch is not written here, so each set uses whatever value the shared
        /// parameters object already holds.
        /// </summary>
        public bool TransferMultipleRegs(StringCollection regsetIDs)
        {
            bool transferResult = false;

            try
            {
                // The counter is one-based for the progress text: with three IDs the messages read
                // 1/3, 2/3 and 3/3.
                int setTransferred = 1;

                foreach (string strRegSetID in regsetIDs)
                {
                    ShowOverallStatusMessage("Transferring regulation " + (setTransferred) + "/" + regsetIDs.Count);
                    if (TransferSingleReg(strRegSetID))
                    {
                        transferResult = true;
                    }
                    ++setTransferred;
                }
            }
            catch (Exception exc)
            {
                // Cancel-all stops the remaining sets but still reports whether any earlier set
                // committed; every other exception propagates to the caller.
                if (exc is TransferCancelAllException)
                {
                    System.Windows.Forms.MessageBox.Show("Transfer of multiple regulations aborted by user.");
                    return transferResult;
                }
                else
                {
                    throw exc;
                }
            }
            return transferResult;
        }

        /// <summary>
        /// Transfers all regulation sets
        /// </summary>
        /// <returns></returns>
        public bool TransferMultipleRegs()
        {
            bool transferResult = false;

            TransferRegsParameters par = (TransferRegsParameters)_transferParameters;
            try
            {
                // The query flags a row as a patch when the two characters after the first '.' in
                // reg_vers are not '00'. For example, reg_vers 3.00 gives ispatch N and 3.02 gives
                // Y.
                DataTable regsetids = _source.GetRODataTable("select distinct regsetid, iif ((mid(reg_vers,instr(reg_vers, '.')+1, 2) = '00') , 'N' ,  'Y' )  as ispatch from regs");

                string regsetID;

                // Patch must be written before TransferSingleReg runs, because that method reads
                // it from the same parameters object to decide whether an existing destination
                // REGS row is saved over and extra tags are removed.
                foreach (DataRow row in regsetids.Rows)
                {
                    if (
                        row["ispatch"].Equals("Y")
                        )
                    {
                        par.Patch = true;
                    }
                    else
                    {
                        par.Patch = false;
                    }


                    regsetID = row["regsetid"].ToString();
                    if (TransferSingleReg(regsetID))
                    {
                        transferResult = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in this block is wrapped in the same "Unable to obtain list"
                // exception, including a cancel-all thrown out of TransferSingleReg or an error
                // during a later set.
                transferResult = false;
                throw new Exception("Unable to obtain list of regset IDs", ex);
            }
            return transferResult;
        }

        /// <summary>
        /// Transfers the single reg.
        /// </summary>
        /// <param name="regsetID">The regset ID.</param>
        /// <returns></returns>
        public bool TransferSingleReg(string regsetID)
        {
            // The transaction is opened before anything is read, so every table saved below
            // commits or rolls back together. The log is recreated for each set, so it holds only
            // this set's messages.
            _destination.BeginTransaction();
            _transferLog = new TransferLog();

            TransferRegsParameters par = (TransferRegsParameters)_transferParameters;
            try
            {
                using (SingleRowTableContrast contrastREGS =
                        GetSingleRowTableContrast("REGS", "REGSETID = '" + EscapeSql(regsetID) + "'"))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing REGS for REGSETID {0}", regsetID));

                    // Zero or several contrast rows both fail here, rolling back the set.
                    if (contrastREGS.Rows.Count != 1)
                    {
                        throw new Exception("There should only be one REGS record");
                    }

                    SingleRowTableContrast.TransferRowInfo row = contrastREGS.Rows[0];

                    // On a SQL Server destination, a set whose source regclass is S is first
                    // checked against the destination's federal sets; other classes and other
                    // destination types skip that check.
                    if (_destination.Database.DatabaseType == Db.DatabaseTypes.SqlServer)
                    {
                        //FairAccess scenario

                        if (row.GetSourceValue("regclass") == "S")
                        {
                            // If the ID already exists in the destination as a class F set, the
                            // throw below rolls back the set and reports failure. Otherwise REGS
                            // is saved only in patch mode or when no destination row exists.
                            if (!CheckReg(regsetID))
                            {
                                if (par.Patch || row.DestinationEmpty)
                                {
                                    contrastREGS.Save();
                                }
                                else
                                {
                                    // Skipping REGS is not an error: the method goes on to the
                                    // child tables and still commits and returns true.
                                    string itemStatus = string.Format("Regulation Set ({0}-{1}) already exists and will not be transferred.", regsetID, row.GetSourceValue("Reg_Title"));
                                    ShowItemStatusMessage(itemStatus);
                                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, itemStatus);
                                }
                            }
                            else
                            {
                                string itemStatus = string.Format("Regulation Set ({0}-{1}) already exists as a Federal Regulation Set and will not be transferred.", regsetID, row.GetSourceValue("Reg_Title"));
                                ShowItemStatusMessage(itemStatus);
                                _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, itemStatus);

                                // Throwing, rather than only logging, sends control to the catch,
                                // which shows the log, rolls back and returns false for this set.
                                throw new Exception(itemStatus);
                            }
                        }
                        else
                        {
                            if (par.Patch || row.DestinationEmpty)
                            {
                                contrastREGS.Save();
                            }
                            else
                            {
                                string itemStatus = string.Format("Regulation Set ({0}-{1}) already exists and will not be transferred.", regsetID, row.GetSourceValue("Reg_Title"));
                                ShowItemStatusMessage(itemStatus);
                                _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, itemStatus);
                            }
                        }
                    }
                    else
                    {
                        //QualityNet Scenario. 
                        if (par.Patch || row.DestinationEmpty)
                        {
                            contrastREGS.Save();
                        }
                        else
                        {
                            string itemStatus = string.Format("Regulation Set ({0}-{1}) already exists and will not be transferred.", regsetID, row.GetSourceValue("Reg_Title"));
                            ShowItemStatusMessage(itemStatus);
                            _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, itemStatus);
                        }
                    }
                }

                using (SingleRowTableContrast contrastTags =
                        GetSingleRowTableContrast("TAGS", "REGSETID = '" + EscapeSql(regsetID) + "'"))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing TAGS for REGSETID {0}", regsetID));

                    // In patch mode the tag save runs with DeleteExtraDestinationRowsOnSave on.
                    // Outside patch mode it does not, and existing tags are excluded one by one
                    // below.
                    if (par.Patch)
                    {
                        contrastTags.DeleteExtraDestinationRowsOnSave = true;
                    }
                    foreach (SingleRowTableContrast.TransferRowInfo row in contrastTags.Rows)
                    {
                        // Example: outside patch mode, a tag present in both databases is marked
                        // not to transfer and logged, while a tag only in the source is still
                        // saved.
                        if (!row.DestinationEmpty && !par.Patch)
                        {
                            row.PerformTransfer = false;
                            string itemStatus = string.Format("Tag ({0}-{1}) already exists in Set ({2}) and will not be transferred", row.GetSourceValue("Tag"), row.GetSourceValue("Title"), regsetID);
                            ShowItemStatusMessage(itemStatus);
                            _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, itemStatus);
                        }
                    }
                    contrastTags.Save();
                }


                using (SingleRowTableContrast contrastClinSpec =
                        GetSingleRowTableContrast("ASP_DFCNCY_TAG_CLIA_SPCLTY", "REGSETID = '" + EscapeSql(regsetID) + "'"))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing ASP_DFCNCY_TAG_CLIA_SPCLTY for REGSETID {0}", regsetID));

                    // Specialty links, cited rules and facility allowances are always saved with
                    // DeleteExtraDestinationRowsOnSave on, whatever Patch says.
                    contrastClinSpec.DeleteExtraDestinationRowsOnSave = true;
                    contrastClinSpec.Save();
                }

                // This table keys on REGLTN_SET_ID rather than REGSETID, so the filter names that
                // column.
                using (SingleRowTableContrast contrastCFRs =
                        GetSingleRowTableContrast("REGLTN_CTN_CFRS", "REGLTN_SET_ID = '" + EscapeSql(regsetID) + "'"))
                {

                    // A missing REGLTN_CTN_CFRS table throws, rolling back REGS, TAGS and the
                    // specialty rows already saved in this transaction.
                    if (contrastCFRs.TableIsMissing)
                    {
                        throw new Exception("This regulation transfer can not proceed because the REGLTN_CTN_CFRS table is missing.");
                    }

                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing REGLTN_CTN_CFRS for REGSETID {0}", regsetID));

                    contrastCFRs.DeleteExtraDestinationRowsOnSave = true;
                    contrastCFRs.Save();
                }



                using (SingleRowTableContrast contrastAllowedRegs =
                    GetSingleRowTableContrast("ALLOWEDREGS", "REGSETID = '" + EscapeSql(regsetID) + "'"))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing ALLOWEDREGS for REGSETID {0}", regsetID));

                    contrastAllowedRegs.DeleteExtraDestinationRowsOnSave = true;
                    contrastAllowedRegs.Save();
                }


                // The log is written to the stream only on success, before the commit; a failed
                // set's log is shown in the dialog instead.
                if (par.LogFile != null)
                {
                    _transferLog.OutputToStream(par.LogFile);
                }
            }
            catch (Exception exc)
            {
                // The finalize dialog with this set's log is shown before the rollback for every
                // failure, including user cancels.
                TransferParent.HideStatus();
                using (FinalizeTransferDlg dlg = new FinalizeTransferDlg(_transferLog))
                    dlg.ShowDialog();

                _destination.Transaction.Rollback();

                // A single-set cancel returns false so a caller's loop can continue. Cancel-all is
                // rethrown after the rollback so TransferMultipleRegs can stop. Other errors are
                // shown to the user and return false.
                if (exc is TransferCancelException)
                {
                    System.Windows.Forms.MessageBox.Show("Transfer of regulation " + regsetID + " aborted by user.");
                    return false;
                }
                else if (exc is TransferCancelAllException)
                {
                    throw exc;
                }
                else
                {
                    Exception x = new Exception("Transfer of regulation " + regsetID + " failed.", exc);
                    TransferParent.ShowUserFriendlyException(x);
                    return false;
                }
            }

            // This line is also reached when REGS was skipped as already existing, so true means
            // the transaction committed, not that REGS was written.
            _destination.Transaction.Commit();
            return true;
        }

        /// <summary>
        /// Duplicates the reg set.
        /// </summary>
        /// <param name="inOldRegSetID">The old reg set ID.</param>
        /// <param name="inNewRegSetID">The new reg set ID.</param>
        /// <returns>True if successful.</returns>
        public bool DuplicateRegSet(string inOldRegSetID, string inNewRegSetID)
        {
            ShowOverallStatusMessage("Duplicating Regulation Set " + inOldRegSetID + "...");

            ShowItemStatusMessage("Verifying Regulation Set ID's");
            // The check runs against the source before any transaction is opened. It needs exactly
            // one REGS row for the old ID and none for the new one: counts 1 and 0 go on, while 1
            // and 1, or 0 and 0, return false. If the query returns no row, the check is skipped.
            string sqlVerify = string.Format(
                "Select (Select Count(0) From REGS Where REGSETID = '{0}') As OldCount, (Select Count(0) From REGS Where REGSETID = '{1}') As NewCount From Dual",
                EscapeSql(inOldRegSetID), EscapeSql(inNewRegSetID));
            DataTable dtVerify = _source.GetRODataTable(sqlVerify);
            if (dtVerify.Rows.Count > 0)
            {
                DataRow r = dtVerify.Rows[0];
                if (Convert.ToDecimal(r["OldCount"]) != 1 || Convert.ToDecimal(r["NewCount"]) >= 1)
                    return false;
            }

            try
            {
                _destination.BeginTransaction();

                // Each contrast gets the old-ID filter and the new-ID filter. REGLTN_CTN_CFRS
                // needs its own pair because its key column is REGLTN_SET_ID.
                string sqlWhere = ("REGSETID = '" + EscapeSql(inOldRegSetID) + "'");
                string sqlSetID = ("REGSETID = '" + EscapeSql(inNewRegSetID) + "'");

                string sqlLinkedWhere = ("REGLTN_SET_ID = '" + EscapeSql(inOldRegSetID) + "'");
                string sqlLinkedSetID = ("REGLTN_SET_ID = '" + EscapeSql(inNewRegSetID) + "'");

                using (SingleRowTableContrast contrast = GetSingleRowTableContrast("REGS", sqlWhere, sqlSetID))
                {
                    if (contrast.Rows.Count != 1)
                        throw new Exception("There should only be one REGS record");

                    SingleRowTableContrast.TransferRowInfo row = contrast.Rows[0];

                    if (!row.DestinationEmpty)
                    {
                        TransferParent.HideStatus();
                        _destination.Transaction.Rollback();
                        return false;
                    }

                    // AllUseSource takes every column from the source row, and then the ID column
                    // is overwritten with the new ID, so the copy differs from the original only
                    // in its set ID.
                    row.AllUseSource();
                    row.SetMergeValue("REGSETID", inNewRegSetID);
                    contrast.Save();
                }

                using (SingleRowTableContrast contrastTags = GetSingleRowTableContrast("TAGS", sqlWhere, sqlSetID))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo row in contrastTags.Rows)
                    {
                        // Any child row already under the new ID throws, which rolls back the REGS
                        // row and every table saved before it.
                        if (!row.DestinationEmpty)
                            throw new Exception("Unknown tags exist for this regulation set.");

                        row.AllUseSource();
                        row.SetMergeValue("REGSETID", inNewRegSetID);
                    }
                    contrastTags.Save();
                }

                using (SingleRowTableContrast contrastAPP = GetSingleRowTableContrast("ASP_DFCNCY_TAG_CLIA_SPCLTY", sqlWhere, sqlSetID))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo row in contrastAPP.Rows)
                    {
                        if (!row.DestinationEmpty)
                            throw new Exception("Unknown ASP_DFCNCY_TAG_CLIA_SPCLTY records exist for this regulation set.");

                        row.AllUseSource();
                        row.SetMergeValue("REGSETID", inNewRegSetID);
                    }
                    contrastAPP.Save();
                }

                using (SingleRowTableContrast contrastAR = GetSingleRowTableContrast("ALLOWEDREGS", sqlWhere, sqlSetID))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo row in contrastAR.Rows)
                    {
                        if (!row.DestinationEmpty)
                            throw new Exception("Unknown Facility Type allowances exist for this regulation set.");

                        row.AllUseSource();
                        row.SetMergeValue("REGSETID", inNewRegSetID);
                    }
                    contrastAR.Save();
                }

                using (SingleRowTableContrast contrastCFR = GetSingleRowTableContrast("REGLTN_CTN_CFRS", sqlLinkedWhere, sqlLinkedSetID))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo row in contrastCFR.Rows)
                    {
                        if (!row.DestinationEmpty)
                            throw new Exception("Unknown CFRs exist for this regulation set.");

                        row.AllUseSource();
                        row.SetMergeValue("REGLTN_SET_ID", inNewRegSetID);
                    }
                    contrastCFR.Save();
                }

                // The status is hidden before the commit, so the success box appears without it.
                TransferParent.HideStatus();

                _destination.Transaction.Commit();
                System.Windows.Forms.MessageBox.Show("Successfully duplicated regulation set " + inOldRegSetID + " as " + inNewRegSetID + ".");
                return true;
            }
            catch (Exception exc)
            {
                TransferParent.HideStatus();
                _destination.Transaction.Rollback();

                // Unlike TransferSingleReg, both cancel kinds are absorbed here and return false;
                // nothing is rethrown.
                if (exc is TransferCancelException || exc is TransferCancelAllException)
                {
                    System.Windows.Forms.MessageBox.Show("Duplication of regulation " + inOldRegSetID + " cancelled by user.");
                    return false;
                }

                Exception x = new Exception("Duplication of regulation " + inOldRegSetID + " failed.", exc);
                TransferParent.ShowUserFriendlyException(x);
                return false;
            }

        }
        /// <summary>
        /// Checks for Federal Reg in state Reg Table
        /// </summary>
        /// <param name="inRegSetID">The regulation set ID.</param>
        /// <returns></returns>
        public bool CheckReg(string inRegSetID)
        {
            // Returns true only when the destination's asp_regltn_set has a row with this ID and
            // regclass F. No matching row gives false. The query goes to the destination, not the
            // source.
            bool fedReg = true;

            string sql = String.Format(@"SELECT regsetid FROM asp_regltn_set WHERE regsetid = '{0}' AND regclass = 'F' ", EscapeSql(inRegSetID));
            
            DataTable dtVerify = _destination.GetRODataTable(sql);
            if (dtVerify.Rows.Count == 0 )
                fedReg = false;

            return fedReg;

        }

        /// <summary>
        /// Transfers ALLOWEDREGS for all given sets in one transaction and returns true on commit.
        /// </summary>
        public bool TransferAllowedRegsTable(StringCollection regsetIDs)
        {
            _destination.BeginTransaction();
            StringCollection escapedIDs = new StringCollection();
            foreach (string id in regsetIDs)
                escapedIDs.Add(EscapeSql(id));
            // Each ID is escaped, then the IDs are joined with "', '" and wrapped in quotes, so A
            // and O'B give 'A', 'O''B' for the IN list.
            string regsetIDString = "'" + escapedIDs.ConvertToString("', '") + "'";

            try
            {
                using (SingleRowTableContrast contrastAllowedRegs =
                GetSingleRowTableContrast("ALLOWEDREGS", "REGSETID in (" + regsetIDString + ")"))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL,
                        string.Format("Processing ALLOWEDREGS for REGSETIDs {0}", regsetIDs.ConvertToString()));

                    contrastAllowedRegs.DeleteExtraDestinationRowsOnSave = true;
                    contrastAllowedRegs.Save();
                }

            }
            catch (Exception exc)
            {
                _destination.Transaction.Rollback();

                // Cancel handling matches TransferSingleReg, but no finalize dialog is shown and
                // the status display is left as it is.
                if (exc is TransferCancelException)
                {
                    System.Windows.Forms.MessageBox.Show("Transfer of ALLOWEDTYPES aborted by user.");
                    return false;
                }
                else if (exc is TransferCancelAllException)
                {
                    throw exc;
                }
                else
                {
                    Exception x = new Exception("Transfer of ALLOWEDTYPES failed.", exc);
                    TransferParent.ShowUserFriendlyException(x);
                    return false;
                }
            }

            _destination.Transaction.Commit();
            return true;
        }
    }

}
