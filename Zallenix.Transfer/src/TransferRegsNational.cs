/*
 * Copies regulation sets one at a time. TransferMultipleRegs splits each requested entry into a
 * set ID and a version, then calls TransferSingleReg for it. TransferSingleReg opens one
 * destination transaction and works through five tables in a fixed order: set header, tags, tag
 * citations, allowed regulations and specialty links. For each table it compares source rows with
 * destination rows, saves the selected rows, writes the log and commits. Any exception rolls back
 * only the current set. Cancelling one set returns false and the batch goes on, while cancel-all
 * is rethrown and stops the loop.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Data.OleDb;
using Zallenix.Core;
using Zallenix.Core.Extensions;
using Zallenix.Db;

namespace Zallenix.Transfer
{
    public class TransferRegsNational : TransferParent
    {
        /// <summary>
        /// All three arguments pass to TransferParent unchanged; the parameters must really be a
        /// TransferRegsParameters, since TransferSingleReg casts them.
        /// </summary>
        public TransferRegsNational(TransferDatasource inSource, TransferDatasource inDestination, TransferRegsParameters inParams) : base(inSource, inDestination, inParams)
        {
        }

        /// <summary>
        /// Returns true if at least one set committed; sets finished before a cancel-all stay
        /// committed, because each has its own transaction.
        /// </summary>
        public bool TransferMultipleRegs(StringCollection regsetIDs)
        {
            bool wasAnySuccessful = false;
            
            try
            {
                // The counter is 1-based for display only, so the third of five entries shows
                // "3/5".
                int counter = 1;
                foreach (string idVersion in regsetIDs)
                {
                    ShowOverallStatusMessage(string.Format("Transferring regulation {0}/{1}", counter, regsetIDs.Count));
                    // The first four characters are taken as the set ID and the rest as the
                    // version, so "ABCD12" yields version "12"; Substring(4) throws
                    // ArgumentOutOfRangeException for entries shorter than four characters.
                    string regID = idVersion.Left(4);
                    string version = idVersion.Substring(4);

                    // A false result, from a single-set cancel or a failure, does not stop the
                    // loop; the next entry is still tried.
                    if (TransferSingleReg(regID, version))
                        wasAnySuccessful = true;
                    
                    counter++;
                }
            }
            catch (Exception e)
            {
                // Only cancel-all ends the batch quietly here; every other exception reaches the
                // caller.
                if (e is TransferCancelAllException)
                {
                    MessageBox.Show("Transfer of multiple regulations aborted by user.");
                    return wasAnySuccessful;
                }
                else
                {
                    throw e;
                }
            }
            return wasAnySuccessful;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside the quoted literals of the filters
        /// below, for example O'NEIL becomes O''NEIL; null stays null and concatenates as empty
        /// text.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public bool TransferSingleReg(string regsetID, string regversion)
        {
            // The transaction starts before any table work, so all five tables commit or roll back
            // together; every path ends in either the rollback in the catch or the commit at the
            // end.
            _destination.BeginTransaction();
            // The log is replaced for each set, so the log file and the finalize dialog cover only
            // the current set.
            _transferLog = new TransferLog();
            // Throws InvalidCastException if the base holds any other parameter type.
            TransferRegsParameters tparam = (TransferRegsParameters)_transferParameters;
            string safeSetID = SqlQuote(regsetID);
            string safeVersion = SqlQuote(regversion);

            try
            {
              // ASP_REGLTN_SET - single row transfer, though may be a patch
                using (SingleRowTableContrast contrastRegltnSet = GetSingleRowTableContrastNatl("ASP_REGLTN_SET", "REGS", "REGSETID = '" + safeSetID + "' AND REG_VERS = '" + safeVersion + "' ", "REGSETID = '" + safeSetID + "'"))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing ASP_REGLTN_SET for RegSetID {0}", regsetID));

                    // Exactly one header row per ID and version is required; zero or several rows
                    // abort the set through the catch and roll it back.
                    if (contrastRegltnSet.Rows.Count != 1)
                        throw new Exception("There should only be one ASP_REGLTN_SET record");

                    SingleRowTableContrast.TransferRowInfo rowInfo = contrastRegltnSet.Rows[0];
                    // Without patching, an existing header is left untouched, yet the tables after
                    // it are still processed.
                    if (tparam.Patch || rowInfo.DestinationEmpty)
                        contrastRegltnSet.Save();
                    else{
                        string msg = string.Format("Regulation Set ({0}-{1}) already exists and will not be transferred.", regsetID, rowInfo.GetSourceValue("Reg_Title"));
                        ShowItemStatusMessage(msg);
                        _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, msg);
                    }
                }

              // ASP_REGLTN_CTN_LST - could be many rows returned to patch/transfer
                using (SingleRowTableContrast contrastCtnLst = GetSingleRowTableContrastNatl("ASP_REGLTN_CTN_LST", "TAGS", "REGSETID = '" + safeSetID +
                                                                                           "' AND CNVRSN_STUS_CD <> '04' " +
                                                                                           "AND CNVRSN_STUS_CD <> '05' " +
                                                                                           "AND SUNSET_SW <> '1' " +
                                                                                           "AND REG_VERS = '" + safeVersion + "' " +
                                                                                           "AND (CNVRTD_TO_LST LIKE ('%' || TAG || '%') OR NEW_TAG_SW = '1')", "REGSETID = '" + safeSetID + "'"))
                {
                    // The source filter drops conversion status 04 and 05 and sunset tags, and
                    // keeps a tag only if its code appears inside CNVRTD_TO_LST or NEW_TAG_SW is
                    // 1; the last filter omits the version.
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing ASP_REGLTN_CTN_LST for RegSetID {0}", regsetID));
                    
                    // In patch mode, destination rows of the set with no source match are deleted
                    // on save, so tags removed in the source disappear.
                    if(tparam.Patch)
                      contrastCtnLst.DeleteExtraDestinationRowsOnSave = true;

                    // loop through the transfer rows to see if this is a single row transfer (not a patch)
                    foreach(SingleRowTableContrast.TransferRowInfo rowInfo in contrastCtnLst.Rows)
                    {
                        // Without patching, existing tags are switched off one by one, so a set
                        // mixing new and existing tags still inserts the new ones.
                        if(!rowInfo.DestinationEmpty && !tparam.Patch)
                        {
                            rowInfo.PerformTransfer = false;
                            string msg = string.Format("Tag ({0}-{1}) already exists in Set ({2}) and will not be transferred",  
                                                           rowInfo.GetSourceValue("Tag"), 
                                                           rowInfo.GetSourceValue("Title"), 
                                                           regsetID);
                          ShowItemStatusMessage(msg);
                          _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, msg);
                        }
                    }
                    contrastCtnLst.Save();
                }

              // ASP_REGLTN_CTN_CFRS - patch may have multiple rows (can't have a tag CFR w/o tag identifier)
              using (SingleRowTableContrast contrastCtnCfrs = GetSingleRowTableContrastNatl("ASP_REGLTN_CTN_CFRS", "REGLTN_CTN_CFRS", "REGLTN_SET_ID = '" + 
                                                                                          safeSetID + "' AND CNVRSN_STUS_CD <> '04' AND CNVRSN_STUS_CD <> '05' AND REGLTN_VRSN_NUM = '" + safeVersion + 
                                                                                          "'and tag_id in (select tag from asp_regltn_ctn_lst where regsetid = regltn_set_id and reg_vers = regltn_vrsn_num " +
                                                                                          "and tag = tag_id and asp_regltn_ctn_lst.cnvrsn_stus_cd = asp_regltn_ctn_cfrs.cnvrsn_stus_cd " +
                                                                                          "AND SUNSET_SW <> '1' AND (CNVRTD_TO_LST LIKE ('%' || TAG_id || '%') OR NEW_TAG_SW = '1')) ", "REGLTN_SET_ID = '" + safeSetID + "'"))
             {
               // The citation subquery repeats the tag filter with matching set, version and
               // status, so a citation is copied only when its tag also qualifies for transfer.
               _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing ASP_REGLTN_CTN_CFRS for RegSetID {0}", regsetID));
               
               if(tparam.Patch)
                 contrastCtnCfrs.DeleteExtraDestinationRowsOnSave = true;

               // loop through the transfer rows to see if this is a single row transfer (not a patch)
               foreach(SingleRowTableContrast.TransferRowInfo rowInfo in contrastCtnCfrs.Rows)
                {
                    if(!rowInfo.DestinationEmpty && !tparam.Patch)
                    {
                        rowInfo.PerformTransfer = false;
                        string msg = string.Format("Tag CFR ({0}-{1}) already exists in Set ({2}) and will not be transferred",  rowInfo.GetSourceValue("TAG_ID"), rowInfo.GetSourceValue("CFR_TXT"), regsetID);
                        ShowItemStatusMessage(msg);
                        _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, msg);
                    }
                }
                contrastCtnCfrs.Save();
            }

              // ASP_REGLTN_ALOWD_REGS - always provides updates/deletes on regulation transfers
              using (SingleRowTableContrast contrastRegltnAllowed = GetSingleRowTableContrastNatl("ASP_REGLTN_ALOWD_REGS", "ALLOWEDREGS", "REGSETID = '" + safeSetID + "' AND REG_VERS = '" + safeVersion + "' ", "REGSETID = '" + safeSetID + "'"))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing ASP_REGLTN_ALOWD_REGS for RegSetID {0}", regsetID));

                    // Allowed regulations always mirror the source for this set, even without
                    // patching: extra destination rows are deleted on save.
                    contrastRegltnAllowed.DeleteExtraDestinationRowsOnSave = true;
                    contrastRegltnAllowed.Save();
                }

              // ASP_DFCNCY_TAG_CLIA_SPCLTY - always provides updates/deletes on regulation transfers
              using (SingleRowTableContrast contrastDfcncy = GetSingleRowTableContrastNatl("ARM_DFCNCY_TAG_CLIA_SPCLTY", "ASP_DFCNCY_TAG_CLIA_SPCLTY", "REGSETID = '" + safeSetID + "' AND REG_VERS = '" + safeVersion + "' ", "REGSETID = '" + safeSetID + "'"))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, string.Format("Processing ARM_DFCNCY_TAG_CLIA_SPCLTY for RegSetID {0}", regsetID));

                    // Specialty links likewise always mirror the source, deleting extra
                    // destination rows whether or not patching.
                    contrastDfcncy.DeleteExtraDestinationRowsOnSave = true;
                    contrastDfcncy.Save();
                }

                // The log file is written only after every table has saved and before the commit;
                // failure paths show the log in the dialog instead.
                if (tparam.LogFile != null)
                    _transferLog.OutputToStream(tparam.LogFile);
            }
            catch (Exception ex)
            {
                // Status is hidden before the modal dialog, and the rollback runs only after the
                // user closes it.
                HideStatus();
                using (FinalizeTransferDlg dlg = new FinalizeTransferDlg(_transferLog))
                    dlg.ShowDialog();
                _destination.Transaction.Rollback();
                // A single-set cancel returns false so the batch continues; cancel-all is rethrown
                // after the rollback so TransferMultipleRegs can stop.
                if(ex is TransferCancelException)
                {
                   MessageBox.Show("Transfer of national regulation " + regsetID + " aborted by user."); 
                   return false; 
                }
                else if (ex is TransferCancelAllException)
                    throw ex;
                else
                {
                    // Any other error is wrapped with the set ID and shown, and false lets the
                    // batch move to the next set.
                    Exception wrapped = new Exception("Transfer of national regulation " + regsetID + " failed.", ex);
                    ShowUserFriendlyException(wrapped);
                    return false;
                }
            }

            // Reached only when every table saved without an exception.
            _destination.Transaction.Commit();
            return true;
        }
    }
}
