/*
 * Copies static LTCSP definition tables, one version at a time, from the source datasource into
 * the destination. Entry points pick the versions: a selection dialog for Oracle sources,
 * otherwise every distinct VRSN_NUM in NGS_VRSN. They pass them to the collection overload, which
 * opens one destination transaction per version, calls TransferSingleVersion, and commits or rolls
 * back. TransferSingleVersion builds a SingleRowTableContrast per table, filtered by the version
 * clause, adjusts some rows and saves the tables in a fixed order inside the caller's transaction.
 * A TransferCancelException drops only the current version, while a TransferCancelAllException
 * stops the whole run.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Zallenix.Core;
using Zallenix.Core.Extensions;
using Zallenix.Db;
using Zallenix.WinformsControls;
using System.Collections.Specialized;

namespace Zallenix.Transfer
{
    //*********************************************************************
    //
    //             T r a n s f e r L T C S P S t a t i c
    //                    
    // Static Data transfer of LTCSP Elements 
    //
    // * Since LTCSP structure is convoluted different versions may
    //   will sometimes contain copies of each other sometimes not
    //   it is possible to merge each version or keep all three separately.
    //   The parent class will not copy the problem tables but we leave it up
    //   to the user as to whether they wish to overwrite a static version with
    //   that found in the source database.
    //*********************************************************************
    

    public class TransferLTCSPStatic : TransferParent
    {
        protected bool _bIsSurvey;
        public bool IsSurvey  { get { return _bIsSurvey; } set { _bIsSurvey = value; } }

        /// <summary>
        /// Constructor. 
        /// 
        /// </summary>
        public TransferLTCSPStatic(TransferDatasource inSource, TransferDatasource inDestination, TransferParameters inParams)
            : base(inSource, inDestination, inParams) 
        {
        }

        /// <summary>
        /// Second way to build the transfer: it takes an existing TransferParent instead of
        /// separate source, destination and parameters.
        /// </summary>
        public TransferLTCSPStatic(TransferParent inParent)
            : base(inParent)
        {
        }

        //*******************************************************************************
        //
        //             T r a n s f e r M u l t i p l e V e r s i o n s W i t h S e l e c t i o n
        //
        //
        //   If the source database is oracle, the ltcsp version table is accessed 
        //   to display a list of available versions. These can be chosen to import.
        //*******************************************************************************
        public bool TransferMultipleVersionsWithSelection()
        {
            // Only Oracle sources get the version picker; any other database type copies every
            // version listed in the source's NGS_VRSN.
            if (_source.Database.DatabaseType == DatabaseTypes.Oracle)
            {  
                using (LTCSPStaticVersionSelectDlg dlg = new LTCSPStaticVersionSelectDlg(_source))
                {
                    // Closing the dialog with anything but OK returns false before any transaction is
                    // opened, so nothing is written.
                    if (dlg.ShowDialog() != DialogResult.OK) return false;

                    // The dialog's TransferList supplies the chosen version IDs, and each is handled
                    // by the per-version loop.
                    return TransferMultipleVersions(dlg.TransferList);
                }
            }
            else
                return TransferMultipleVersions();
            
        }


        //*************************************************************************
        //
        //             T r a n s f e r M u l t i p l e V e r s i o n s
        //
        // If the operation is aborted by the user the entire process halts. Otherwise 
        // each transfer is committed and other versions continue transfering.
        //*************************************************************************
        public bool TransferMultipleVersions(StringCollection versionIDs)
        {
            // True once at least one version has transferred, and it stays true even if later
            // versions fail or the run is cancelled, so the caller can tell that something was
            // written.
            bool bTransfered = false;
            // Count of versions whose TransferSingleVersion returned true; it feeds the final
            // summary message.
            int entryCount = 0;
            int entireCount;
            try
            {
                // One-based position shown in the status text, e.g. the first of three versions
                // reads "(1/3)".
                entireCount = 1;
                
                // Each version runs in its own transaction, so a failure in one version does not
                // undo versions already committed.
                foreach (string versionID in versionIDs)
                {
                    try
                    {
                        // The transaction must be open before TransferSingleVersion runs, because
                        // every table save for this version goes through it and is made permanent
                        // only by the Commit below.
                        _destination.BeginTransaction();

                        ShowOverallStatusMessage(string.Format("Transferring LTCSP Version {0} ({1}/{2})", 
                            versionID, entireCount, versionIDs.Count));

                        // TransferSingleVersion returns false only when AllowTransfer fails. In
                        // that case nothing is saved, entryCount does not move, and the empty
                        // transaction is still committed.
                        if (TransferSingleVersion(versionID))
                        {
                            bTransfered = true;
                            entryCount++;
                        }
                        
                        // Advanced only after TransferSingleVersion returns without an exception,
                        // just before Commit.
                        entireCount++;
                        
                        // Commit happens only after every table of this version has been saved, so
                        // a version is stored whole or not at all.
                        _destination.Transaction.Commit();
                    }
                    catch (Exception ex)
                    {
                        // A cancel-all is rethrown so the outer catch ends the loop; the version
                        // in progress is rolled back there instead of here.
                        if (ex is TransferCancelAllException)
                            throw ex;

                        else if (ex is TransferCancelException)
                        {
                            // A single-version cancel tells the user, rolls back only this
                            // version, and lets the loop go on to the next version ID.
                            MessageBox.Show("Transfer of version " + versionID + " aborted by user.");
                            _destination.Transaction.Rollback();
                        }
                        else
                        {
                            // Any other error is shown and this version is rolled back, but the
                            // loop still continues. With three versions where the second fails,
                            // the summary reads "Successfully transfered 2 of 3".
                            ShowUserFriendlyException(ex);
                            _destination.Transaction.Rollback();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached for a cancel-all, or for an exception thrown while handling another one.
                // Versions committed before this point stay in the destination.
                _destination.Transaction.Rollback();

                if (ex is TransferCancelAllException)
                {
                    // On a cancel-all the status is not hidden and no summary is shown; the caller
                    // only gets whether anything was committed earlier.
                    MessageBox.Show("Transfer of multiple versions aborted by user.");
                    return bTransfered;
                }
                else throw ex;
            }
            
            // Reached only when the loop finishes. This is the one path that hides the status
            // display and reports how many of the requested versions succeeded.
            TransferParent.HideStatus();
            MessageBox.Show(string.Format("Successfully transfered {0} of {1} LTCSP Static Data Versions.", entryCount, versionIDs.Count));
            return bTransfered;
        }

        //******************************************************************************************************************
        //
        //             T r a n s f e r M u l t i p l e V e r s i o n s
        //
        // This does not account for version names. So if a version does not merge with the locally stored version it
        // is still imported as a separate version regardless of what the version names are. if version names are identical
        // there are potential conflicts.
        //
        //  If the operation is aborted by the user the entire process halts. Otherwise 
        // each transfer is committed and other versions continue transfering.
        //******************************************************************************************************************
        public bool TransferMultipleVersions()
        {
            try
            {
                // Reads the distinct version numbers from the source's NGS_VRSN through a
                // read-only table, so every version the source knows about is copied, with no user
                // choice.
                DataTable dtbl = _source.GetRODataTable("Select Distinct VRSN_NUM From NGS_VRSN");
                
                StringCollection versions = new StringCollection();
                // Copies the VRSN_NUM column of each row into the collection, so the loop receives
                // one ID per distinct version.
                versions.ReadDataTable(dtbl, "VRSN_NUM");

                // The transfer runs inside this try, so any exception rethrown from it arrives
                // wrapped with the message below as its inner exception.
                return TransferMultipleVersions(versions);
            }
            catch (Exception ex)
            {
                throw new Exception("Unable to obtain list of LTCSP versions", ex);
            }
        }



        //********************************************
        //
        // A l l o w T r a n s f e r 
        //
        // return true if the transfer would not cause a crash.
        // returns false if either source or destination is NULL.
        //*********************************************
        public bool AllowTransfer()
        {   
            // The only check is that both datasources exist; connection state and table contents
            // are not checked here.
            if (_source == null || _destination == null) return false;

            return true;
        }


        //*************************************************
        //
        // T r a n s f e r S i n g l e V e r s i o n
        // 
        // Transfers all data required for displaying a single numeric
        // LTCSP version. All current data in the that version will be 
        // removed even if it is merging with existing data.
        //
        //*************************************************
        public bool TransferSingleVersion(string versionID)
        {
            // Hopefully this will never happen
            if (_transferLog == null) _transferLog = new TransferLog();

            // The presence of the other data should be enough to indicate that the
            // first table is not null. However, we write data AFTER each transfer.
            // so if something goes wrong in the middle we will have problematic results.
            if (!AllowTransfer()) return false;


            // Every table below is saved in this order within the transaction the caller opened.
            // An exception from any of them leaves the caller to roll back the tables already
            // saved for this version.
            try
            {
                // Filter applied to both sides of each versioned table. The version text is placed
                // into the clause as given, e.g. versionID "3" gives "VRSN_NUM = 3".
                string sClause = string.Format("VRSN_NUM = {0:0.00}", versionID);
                
                // Pairs the source and destination rows of NGS_DEFN_CARE_AREA_PROBES for this
                // version, one TransferRowInfo per row.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_CARE_AREA_PROBES", sClause))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo row in rowContrast.Rows)
                    {
                        // Only rows that already exist in the destination get their ID column's
                        // merge value set from the source ID. New rows need no adjustment.
                        if (row.DestinationEmpty == false)
                        {
                            row.SetMergeValue("NGS_DEFN_CARE_AREA_PROBES_ID", row.GetSourceValue("NGS_DEFN_CARE_AREA_PROBES_ID"));
                        }
                    }
                    
                    // The same three-step pattern repeats for each table: simplified logging, the
                    // DeleteExtraDestinationRowsOnSave flag, then Save. The setup must come before
                    // Save for the save to use it.
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                // The version table itself is saved after the probes, and it is filtered by the
                // same version clause.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_VRSN", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_IND", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_CARE_AREA", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_CARE_AREA_IND", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_INTRVW_RSPNS", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                // Uses the same ID handling as the probes table: rows already in the destination
                // take NGS_DEFN_PROBE_RULE_ID from the source.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_PROBE_RULE", sClause))
                {
                    // Probe/Rule IDs:
                    foreach (SingleRowTableContrast.TransferRowInfo row in rowContrast.Rows)
                    {
                        if (row.DestinationEmpty == false)
                        {
                            row.SetMergeValue("NGS_DEFN_PROBE_RULE_ID", row.GetSourceValue("NGS_DEFN_PROBE_RULE_ID"));
                        }
                    }

                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                // Rule rows follow the same pattern, taking NGS_DEFN_RULE_ID from the source where
                // the destination row exists.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_RULE", sClause))
                {
                    // Rule IDs:
                    foreach (SingleRowTableContrast.TransferRowInfo row in rowContrast.Rows)
                    {
                        if (row.DestinationEmpty == false)
                        {
                            row.SetMergeValue("NGS_DEFN_RULE_ID", row.GetSourceValue("NGS_DEFN_RULE_ID"));
                        }
                    }

                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }



                // From here through NGS_DEFN_SMPL_MENU_MAP the tables are saved without any
                // per-row changes, and the clause limits each one to the current version.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_SMPL_SZ", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_FACTSK", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_FACTSK_CE", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_FACTSK_MTRX", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_FACTSK_MTRX_CE", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_FACTSK_RSPNS", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_FACTSK_RSPNS_TAG", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_FACTSK_CARE_AREA", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_INVST", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_INVST_CARE_AREA", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_INVST_CE", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_INVST_RSPNS", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_INVST_RSPNS_TAG", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_INVST_INSTR", sClause))
                {
                    rowContrast.SimplifiedLogging = true;

                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                // Every row, whether or not the destination has it, takes its DATA_OBJ value from
                // the source. This differs from the ID tables, which act only on rows present in
                // the destination.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_GNRC_CLOBS", sClause))
                {
                    rowContrast.SimplifiedLogging = true;

                    // We need to revert to using source data.
                    foreach (SingleRowTableContrast.TransferRowInfo row in rowContrast.Rows)
                    {
                        // Only the DATA_OBJ column is switched to the source; the row's other
                        // columns are left as the contrast compared them.
                        row.UseSource("DATA_OBJ");
                    }

                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_TEAM_MTG", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_SMPL_MENU", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }


                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_SMPL_MENU_MAP", sClause))
                {
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                // Entrance conference rows use the same ID rule as the probe and rule tables,
                // applied to NGS_DEFN_ENTRNC_CNFRNC_ID.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_DEFN_ENTRNC_CNFRNC", sClause))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo row in rowContrast.Rows)
                    {
                        if (!row.DestinationEmpty)
                        {
                            row.SetMergeValue("NGS_DEFN_ENTRNC_CNFRNC_ID", row.GetSourceValue("NGS_DEFN_ENTRNC_CNFRNC_ID"));
                        }
                    }

                    rowContrast.SimplifiedLogging = true;
                    rowContrast.DeleteExtraDestinationRowsOnSave = true;
                    rowContrast.Save();
                }

                // The report tables use " 1 = 1 " rather than the version clause, so all their
                // rows are compared on every call, once for each version in a multi-version run.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_RPT_MSTR", " 1 = 1 "))
                {
                    // Named CLOB field is mograted separately
                    foreach (SingleRowTableContrast.TransferRowInfo ri in rowContrast.Rows)
                    {
                        // Rows with equal LAST_UPDT_DT are left as the contrast built them; only
                        // rows whose timestamps differ are compared.
                        if (!ri.IsFieldSame("LAST_UPDT_DT"))
                        {
                            string sSource = ri.GetSourceValue("LAST_UPDT_DT").ToString();
                            string sDestination = ri.GetDestinationValue("LAST_UPDT_DT").ToString();
                            DateTime srcDate = Convert.ToDateTime(sSource);
                            DateTime dstDate = Convert.ToDateTime(sDestination);

                            // A negative result means the source row is older than the destination
                            // row, so the whole row keeps its destination values. A newer or equal
                            // source date leaves the row unchanged.
                            int nResult = DateTime.Compare(srcDate, dstDate);
                            if (nResult < 0)
                            {
                                ri.AllUseDestination();
                            }
                        }
                    }

                    // Unlike the versioned tables, DeleteExtraDestinationRowsOnSave is not set
                    // here before saving.
                    rowContrast.SimplifiedLogging = true;
                    rowContrast.Save();
                }

                // Same newer-row rule as NGS_RPT_MSTR, applied to the NGS_RPT_JASPER rows.
                using (SingleRowTableContrast rowContrast = GetSingleRowTableContrast("NGS_RPT_JASPER", " 1 = 1 "))
                {
                    // Named CLOB field is mograted separately
                    foreach (SingleRowTableContrast.TransferRowInfo ri in rowContrast.Rows)
                    {
                        if (!ri.IsFieldSame("LAST_UPDT_DT"))
                        {
                            string sSource = ri.GetSourceValue("LAST_UPDT_DT").ToString();
                            string sDestination = ri.GetDestinationValue("LAST_UPDT_DT").ToString();
                            DateTime srcDate = Convert.ToDateTime(sSource);
                            DateTime dstDate = Convert.ToDateTime(sDestination);

                            int nResult = DateTime.Compare(srcDate, dstDate);
                            if (nResult < 0)
                            {
                                ri.AllUseDestination();
                            }
                        }
                    }

                    rowContrast.SimplifiedLogging = true;
                    rowContrast.Save();
                }

            }
            catch (Exception ex)
            {
                // The catch only rethrows, so the cancel exceptions reach the loop in
                // TransferMultipleVersions(StringCollection) unchanged and are told apart by their
                // type there.
                throw ex;
            }

            // True whenever every table saved without an exception. The caller counts this as a
            // successful version.
            return true;
        }
    }
}
