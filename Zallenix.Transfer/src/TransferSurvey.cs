/*
 * Copies surveys and their dependent records from a source datasource into a destination
 * datasource, using one destination transaction per survey. TransferMultipleSurveys can be reached
 * through a selection dialog. It may widen the list with related LTCSP surveys, then calls
 * TransferSingleSurvey for each ID. The calls share state through TransferSurveyParameters: which
 * facilities, general tables and LTCSP surveys were already handled, and which CLIA transfers
 * succeeded. TransferSingleSurvey walks the tables one at a time through SingleRowTableContrast
 * objects, applies merge rules, destination checks and user prompts, and then either commits or
 * rolls back and releases the survey locks on both sides. SpecialtyMerge and MergeCharacterFlags
 * merge coded field values, and SqlText and SqlTextList double single quotes for values placed
 * inside quoted SQL literals.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Data;
using Zallenix.Core;
using Zallenix.Core.Extensions;
using System.Data.OracleClient;
using Zallenix.Db;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Survey-specific transfer built on TransferParent, whose _source, _destination,
    /// _transferParameters and _transferLog fields carry state between the methods below;
    /// _transferParameters is cast to TransferSurveyParameters wherever survey options are read.
    /// </summary>
    public class TransferSurvey : TransferParent
    {
        /// <summary>
        /// The base constructor runs first, then the same-server check; a rejected pair reaches
        /// whoever constructs the object as a TransferUserException, so no transfer object exists
        /// for it.
        /// </summary>
        public TransferSurvey(TransferDatasource inSource, TransferDatasource inDestination, TransferSurveyParameters inParams) :
            base (inSource, inDestination, inParams)
        {
            // If both datasources are databases, and they are both Sql Server databases, and they belong to the
            // same instance of Sql Server, we will not allow them to do a transfer.
            // This is because it is too easy to accidently blast away the destination surveys when you are only
            // trying to blast away the destination general tables.
            Database srcDBObj = inSource.Database;
            Database destDBObj = inDestination.Database;

            // Server names are compared case-insensitively, so "SQLBOX" and "sqlbox" count as the
            // same instance; database names are not compared, and any pair that is not SQLSERVER
            // on both sides passes.
            if (
                (srcDBObj.DatabaseType == DatabaseTypes.SQLSERVER) 
                && (destDBObj.DatabaseType == DatabaseTypes.SQLSERVER) 
                && (string.Compare (srcDBObj.ConnectionInfo.ServerName, destDBObj.ConnectionInfo.ServerName, StringComparison.OrdinalIgnoreCase) == 0)
                )
            {
                throw new TransferUserException("The source and destination can not be the same database.");
            }
        }

        /// <summary>
        /// Transfer multiple surveys, with the user having a chance to select the surveys first.
        /// </summary>
        /// <param name="eventIDs"></param>
        /// <returns></returns>
        public bool TransferMultipleSurveysWithSelection(StringCollection eventIDs)
        {
            // The dialog receives the caller's eventIDs and the shared parameters; the using block
            // disposes it on every path, including when TransferMultipleSurveys throws.
            using (SurveySelectDlg dlg = new SurveySelectDlg(
                _source, _destination, eventIDs, ((TransferSurveyParameters)_transferParameters)
                ))
            {
                // Any result other than OK, including closing the window, counts as a cancel, and
                // no survey is transferred.
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                // Only the IDs left in the dialog's TransferList are passed on; the return value
                // is true if at least one of them transferred.
                return TransferMultipleSurveys(dlg.TransferList);
            }
        }

        /// <summary>
        /// Transfer multiple surveys.  Returns a boolean that indicates if any of the surveys in the collection
        /// transfered.
        /// </summary>
        /// <param name="eventIDs"></param>
        /// <returns></returns>
        public bool TransferMultipleSurveys(StringCollection eventIDs)
        {
            // flag becomes true once any single survey commits; it is still returned after a
            // cancel-all, so surveys committed before the cancel are reported even though later
            // ones never ran.
            bool flag = false;
            TransferSurveyParameters parms = (TransferSurveyParameters)_transferParameters;
            try
            {
                // LTCSP expansion runs only when the parameters ask for LTCSP shells and the site
                // setting below reads exactly "Y"; otherwise the list is transferred as given.
                if (parms.LTCSPSurveyShellsShouldBeTranfered)
                {
                    string siteLTCSPEnabled = "";
                    // The setting is read from AppData.Instance.Database, not from the source or
                    // the destination; with no matching row the value stays empty and expansion is
                    // skipped.
                    string sql = "SELECT value FROM alpinesetup WHERE id = 'ALL' AND appid = 'ALL' AND settingtype = 'LTCSP' AND setting = 'ROCompEnabled' ";
                    using (DataTable loDt = AppData.Instance.Database.GetDataTable(sql, CommandType.Text))
                    {
                        if (loDt.Rows.Count > 0)
                        {
                            siteLTCSPEnabled = loDt.Rows[0]["value"].ToString();
                        }
                    }

                    if(siteLTCSPEnabled == "Y")
                    {
                        // All requested IDs go into one IN list built by SqlTextList; with an
                        // empty eventIDs the list becomes ('') and no rows come back.
                        string sql2 = string.Format(
                            @"select EVENTID, SURVCATEG, FACID, SURVEXT from SURVEY where EVENTID in ('{0}')",
                            SqlTextList(eventIDs)
                        );
                        DataTable dt = _source.GetRODataTable(sql2);
                        // ltcspEventIDs holds only the related IDs found in this loop; it stays
                        // separate from eventIDs until the existence check below.
                        StringCollection ltcspEventIDs = new StringCollection();
                        foreach (DataRow dr in dt.Rows)
                        {
                            string eventId = Convert.ToString(dr["EVENTID"]);
                            string category = Convert.ToString(dr["SURVCATEG"]);
                            string facId = Convert.ToString(dr["FACID"]);

                            try
                            {
                                // Only surveys whose category string contains "C" can have a
                                // related LTCSP survey; other surveys are skipped without a
                                // lookup.
                                if (category.Contains("C"))
                                {
                                    String relatedEventId = null;
                                    // Oracle sources map the survey through ASP_FMS_MSTR, matching
                                    // HLTH_EVNT_ID and limiting SRC_STATE_CD to the facility's
                                    // state; only the first returned STATE_EVNT_ID is used.
                                    if (_source.Database.DatabaseType == DatabaseTypes.ORACLE)
                                    {
                                        // AS-341811: Find LTCSP(Related Survey) from State which has same Health Event Id.
                                        string sql3 = string.Format(
                                                @"select STATE_EVNT_ID from ASP_FMS_MSTR where HLTH_EVNT_ID = '{0}' and SRC_STATE_CD in (select FAC_ST from FACILITY where FACID = '{1}')",
                                                SqlText(eventId), SqlText(facId)
                                            );
                                        DataTable dt3 = _source.GetRODataTable(sql3);
                                        if (dt3.Rows.Count > 0)
                                        {
                                            relatedEventId = Convert.ToString(dt3.Rows[0]["STATE_EVNT_ID"]);
                                        }
                                    }
                                    else
                                    {
                                        // WHERE 1=0 returns no rows but still fills the column
                                        // list, so it tests whether NGS_SRVY has RLTD_SRVY_ID
                                        // before any query names that column; without the column
                                        // the lookup is skipped and relatedEventId stays null.
                                        string sql3 = @"select * from NGS_SRVY WHERE 1=0";
                                        DataTable dt3 = _source.GetRODataTable(sql3);
                                        bool isLTCSPColumnExits = dt3.Columns.Contains("RLTD_SRVY_ID");
                                        if (isLTCSPColumnExits)
                                        {
                                            string sql4 = string.Format(
                                                @"select RLTD_SRVY_ID from NGS_SRVY where EVNT_ID = '{0}'",
                                                SqlText(eventId)
                                            );
                                            DataTable dt4 = _source.GetRODataTable(sql4);
                                            if (dt4.Rows.Count > 0)
                                            {
                                                relatedEventId = Convert.ToString(dt4.Rows[0]["RLTD_SRVY_ID"]);
                                            }
                                        }
                                    }
                                    // Convert.ToString turns a database null into an empty string
                                    // rather than null, so a row with no related ID still adds ""
                                    // here; the SURVEY existence query below keeps it out of the
                                    // transfer list.
                                    if (relatedEventId != null)
                                    {
                                        ltcspEventIDs.Add(relatedEventId);
                                        // Adding to LTCSPSurveysBeingTransfered is what later
                                        // makes TransferSingleSurvey treat that ID as LTCSP and
                                        // skip its SURVCITE, SURVDL and attachment steps.
                                        parms.LTCSPSurveysBeingTransfered.Add(relatedEventId);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Any lookup failure stops the whole batch before any survey is
                                // transferred; the message names the event ID and keeps the
                                // original exception as the inner exception.
                                throw new Exception("Unable to find LTCSP related surveys for " + eventId, e);
                            }
                        }

                        // Related IDs are kept only if the source SURVEY table actually has them,
                        // so an ID found in the mapping tables but absent from SURVEY is dropped.
                        string sql1 = string.Format(
                            @"select EVENTID from SURVEY where EVENTID in ('{0}')",
                            SqlTextList(ltcspEventIDs)
                        );
                        DataTable dt1 = _source.GetRODataTable(sql1);
                        StringCollection relatedEventIDs = dt1.InstantiateFromDataTable("EVENTID");
                        foreach (string relEventId in relatedEventIDs)
                        {
                            // The caller's collection is changed in place; new IDs are appended at
                            // the end, so they transfer after the requested surveys, and an ID
                            // already listed is not added twice.
                            if (!eventIDs.Contains(relEventId))
                            {
                                eventIDs.Add(relEventId);
                            }
                        }
                    }

                }

                // j is 1-based for the status text, and eventIDs.Count already includes the
                // appended LTCSP surveys; for example, 2 requested plus 1 related shows 1/3, 2/3,
                // 3/3.
                int j = 1;
                foreach (string eventID in eventIDs)
                {
                    ShowOverallStatusMessage(string.Format(
                        "Transferring survey {0}/{1}", j, eventIDs.Count
                        ));
                    // A false return, whether from a failure or from a single-survey cancel, does
                    // not stop the loop; the batch ends only on an exception, and inside its try
                    // block TransferSingleSurvey rethrows only TransferCancelAllException.
                    if (TransferSingleSurvey(eventID))
                    {
                        flag = true;
                    }
                    j++;
                }
            }
            catch (Exception ee)
            {
                // A cancel-all ends the batch with a message; each survey before it committed in
                // its own transaction, so those surveys stay in the destination.
                if (ee is TransferCancelAllException)
                {
                    MessageBox.Show("Transfer of multiple surveys aborted by user.");
                    return flag;
                }
                // Any other exception, including the LTCSP lookup wrapper above, propagates to the
                // caller.
                throw ee;
            }

            return flag;

        }

        /// <summary>
        /// Merge the source and destination specialty lists, consolidating a default specialty ('XXXXH') and a
        /// more specialized specialty ('XXXXM') of the same code into 'XXXXB'.
        /// </summary>
        public string SpecialtyMerge(string inSource, string inDestination)
        {
            // remove double tildas
            inSource = inSource.Replace("~~", "~");
            inDestination = inDestination.Replace("~~", "~");
            // After double separators are reduced to single ones, each piece is one specialty
            // code: the first four characters identify the code, and the fifth character, when
            // present, is its H, M or B qualifier.
            string[] source = inSource.Split(new Char[]{'~'});
            string[] destination = inDestination.Split(new Char[]{'~'});
            bool done;
            int i;
            string strSource;
            int j;
            string strDest;

            // Each source code is handled once, in source order, against the destination array as
            // it stands after the earlier codes.
            for (i=0; i < source.Length; i++)
            {
                done = false;
                strSource = source[i];
                // An empty destination string still splits into one empty element, so the array is
                // resized to i+1 and overwritten, giving a copy of the source list; for example,
                // source "ABCDH" with destination "" returns "ABCDH".
                if (inDestination.Length < 1)
                {
                    Array.Resize<string>(ref destination, i+1);
                    destination[i] = source[i];
                }
                else
                {
                    // The scan stops at the first destination entry with the same four-character
                    // prefix, so later entries with that prefix are never examined; codes shorter
                    // than four characters are compared in full.
                    for (j=0; j < destination.Length && !done; j++)
                    {
                        strDest = destination[j];
                        if (strDest.Substring(0, Math.Min(strDest.Length,4)) == strSource.Substring(0, Math.Min(strSource.Length,4)))
                        {
                            done = true;
                            if(strSource.Length > 4 && strDest.Length > 4)
                            {
                                // An H on one side and an M on the other combine to B; for
                                // example, source "ABCDM" against destination "ABCDH" leaves
                                // "ABCDB". Identical qualifiers, or a source H or M against a
                                // destination B, leave the destination entry unchanged.
                                if(strDest.Substring(4,1)== "H" && strSource.Substring(4,1)=="M" || strDest.Substring(4,1) == "M" && strSource.Substring(4,1) == "H")
                                {
                                    destination[j] = strSource.Substring(0, 4) + "B";
                                }
                                // A source B overwrites the matched destination entry with B,
                                // whatever the destination qualifier was.
                                if(strSource.Substring(4,1) == "B")
                                {
                                    destination[j] = strSource.Substring(0, 4) + "B";
                                }
                            }
                        }
                    }
                    // A source code whose prefix is not in the destination is appended at the end,
                    // so destination entries come first. Trace: source "ABCDM~~EFGHH" and
                    // destination "ABCDH" give "ABCDB~~EFGHH".
                    if (!done)
                    {
                        Array.Resize<string>(ref destination, destination.Length + 1);
                        destination[destination.Length - 1] = source[i];
                    }
                }
            }
            // The result is rejoined with the double separator, so single separators in the input
            // come back as double ones.
            return string.Join("~~", destination);
        }

        /// <summary>
        /// Returns the union of two strings of single-character flags, sorted; for example, source
        /// "CA" and destination "BAC" give the buffer C, A plus B, sorted to "ABC". Array.Sort
        /// orders by char value, so digits come before uppercase letters.
        /// </summary>
        public string MergeCharacterFlags(string inSourceFlag, string inDestinationFlag)
        {
            char[] buffFlag = inSourceFlag.ToCharArray();
            // Each destination character is checked as a one-character string against the whole
            // source string, not against characters already appended.
            for (int i = 0; i < inDestinationFlag.Length; i++)
            {
                if (!inSourceFlag.Contains(inDestinationFlag.Substring(i, 1)))
                {
                    Array.Resize<char>(ref buffFlag, buffFlag.Length + 1);
                    buffFlag[buffFlag.Length - 1] = inDestinationFlag[i];
                }
            }
            Array.Sort<char>(buffFlag);
            return new string(buffFlag);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil; null stays null, which string.Format and concatenation render as an
        /// empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Each value is escaped with SqlText and then passed to ConvertToString with the "','"
        /// separator; callers wrap the result in ('{0}'), so the values A and B'C give
        /// ('A','B''C').
        /// </summary>
        private static string SqlTextList(StringCollection values)
        {
            StringCollection escaped = new StringCollection();
            foreach (string value in values)
            {
                escaped.Add(SqlText(value));
            }
            return escaped.ConvertToString("','");
        }

        /// <summary>
        /// Transfer a single survey. Returns true if the survey was transferred, false if it failed
        /// or was cancelled by the user.
        /// </summary>
        /// <param name="eventID"></param>
        /// <returns></returns>
        public bool TransferSingleSurvey(string eventID)
        {
            // Start off with an empty transfer log for this survey.
            _destination.BeginTransaction();
            // A fresh log for each survey means the finalize dialog at the end shows only this
            // survey's changes; the transaction begun just above is the one committed or rolled
            // back when this method finishes.
            _transferLog = new TransferLog();

            TransferSurveyParameters parms = (TransferSurveyParameters)_transferParameters;
            // These locals are filled inside the try block and read after it, on the commit path,
            // for the facility list, the CLIA record and the remote COVID update.
            string facID = null, facState = null, facIntId = null;
            string provNum = null;
            DateTime exit;
            DateTime surveyDate;
            bool bCLIA = false;
            bool isPrimarySurvey = false;
            bool isQisSurvey = false;
            bool isLTCSP = false;
            bool bMDS30 = false;
            // generalTablesMarked records that this call, and not an earlier survey, set
            // GeneralTablesHaveBeenTransferred, so only this call resets the flag on rollback.
            bool generalTablesMarked = false;
            StringCollection building = new StringCollection();
            // Holds the staff IDs whose imported ASE-Q login was blanked in the SURVTEAM step; the
            // SURVTEAM670 step blanks the same login again on its own PERSONNEL contrast.
            StringCollection afterMergeAslExceptionIds = new StringCollection();
            try
            {
                #region Record Lookups

                string facTypeNum = null;

#region Update Special Surveyor History
                // isLTCSP comes only from the list built by TransferMultipleSurveys; a survey
                // reached any other way is not treated as LTCSP here.
                if(parms.LTCSPSurveysBeingTransfered.Contains(eventID))
                {
                    isLTCSP = true;
                }
                if (_source.Database.DatabaseType == DatabaseTypes.ORACLE)
                {
                    try
                    {
                        // Runs a stored procedure in the source before anything is read; if it
                        // fails, the user is only warned and the transfer goes on with whatever
                        // surveyor data the source holds.
                        _source.ExecuteSQL(String.Format("Begin MDSDBA.OCS_TRANSFER.SrvySpecSrvyrUpdate('{0}'); End;", SqlText(eventID)));
                    }
                    catch (Exception)
                    {
                        string message = "Unable to update any special staff which may be on the survey.\nSpecial Staff on survey may be out of date.";
                        System.Windows.Forms.MessageBox.Show(message, "Special Surveyor Update Error", MessageBoxButtons.OK);
                    }
                }
#endregion

                #region prep work for building

                SingleRowTableContrast contrastFac = null;
                SingleRowTableContrast.TransferRowInfo rowInfoFac = null;

                #endregion

                // SURVEY is contrasted first because every later step needs its facility and
                // dates.
                using (SingleRowTableContrast contrastSurvey = GetSingleRowTableContrast("SURVEY", "EVENTID = '" + SqlText(eventID) + "'"))
                {
                    // Zero rows or more than one row stop the transfer before anything is written.
                    if (contrastSurvey.Rows.Count != 1)
                    {
                        throw new TransferUserException("SURVEY record missing");
                    }
                    SingleRowTableContrast.TransferRowInfo rowInfoSurvey = contrastSurvey.Rows[0];

                    // DateTime.Parse throws on an empty or malformed EXIT_DATE, which the outer
                    // catch turns into a failed, rolled-back transfer.
                    exit = DateTime.Parse(rowInfoSurvey.GetSourceValue("EXIT_DATE"));

                    // The remote COVID update after the commit runs only when the source has
                    // COVID_TSTNG_SW = "1" and the Oracle destination does not yet have it.
                    if (_destination.Database.DatabaseType.Equals(DatabaseTypes.ORACLE) 
                        && rowInfoSurvey.GetSourceValue("COVID_TSTNG_SW").Equals("1") 
                        && !rowInfoSurvey.GetDestinationValue("COVID_TSTNG_SW").Equals("1"))
                    {
                        isPrimarySurvey = true;
                    }

                    // FACID is compared between the two sides of the same event ID, so a
                    // destination survey attached to another facility is never overwritten.
                    if (!rowInfoSurvey.IsFieldSame("FACID"))
                    {
                        throw new TransferUserException(
                            "Survey can not be transferred because the source and destination surveys belong to different facilities."
                            );
                    }
                    facID = rowInfoSurvey.GetSourceValue("FACID");

                    // contrastFac is not in a using block because its row is needed long after the
                    // SURVEY block closes; it is disposed at the end of the try block.
                    contrastFac = GetSingleRowTableContrast("FACILITY", "FACID = '" + SqlText(facID) + "'");
                    
                    if (contrastFac.Rows.Count != 1)
                    {
                        throw new Exception("FACILITY record missing.");
                    }
                    rowInfoFac = contrastFac.Rows[0];

                    // The source must have the FACILITY row; the destination may lack it, except
                    // on an Oracle destination, where the facility has to exist already.
                    if (contrastFac.SourceEmpty)
                    {
                        throw new TransferUserException(
                            "Survey can not be transferred because FACILITY record is missing from the source."
                            );
                    }

                    if (contrastFac.DestinationEmpty && _destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                    {
                        throw new TransferUserException(string.Format(
                            "Survey {0} can not be transferred because facility {1} is not in the state database.", eventID, facID
                            ));
                    }

                    string facType = rowInfoFac.GetSourceValue("FACTYPE");

                    // A FACTYPE beginning "02" marks the survey for the MDS30 step; the
                    // Regulations step can still clear the flag.
                    if (facType.Left(2) == "02")
                    {
                        bMDS30 = true;
                    }

                    if (_destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                    {
                        DataTable dt;
                        // Counts decommission rows for this FACTYPE whose DACTVT_DT is not in the
                        // future; a count above zero blocks the transfer, so a future decommission
                        // date does not block it yet.
                        dt = _destination.GetRODataTable(String.Format(
                        @"select count(FACTYPE) as CNT from ASP_PRVDR_TYPE_BRAVILIO_STUS where FACTYPE = '{0}' and DACTVT_DT <= SYSDATE",
                        SqlText(facType)  ));

                        // Rows[0] exists because a count query without grouping returns one row.
                        if(Convert.ToInt32(dt.Rows[0]["CNT"]) > 0)
                        {
                            throw new TransferUserException(string.Format(
                                "Survey {0} can not be transferred because facility {1} has been decommissioned.", eventID, facID
                                ));
                        }

                        // The FMS decommission check applies only to surveys whose source category
                        // contains "C", and it reads the _NAT table with FNCTN_CD 'FMS'.
                        if(rowInfoSurvey.GetSourceValue("SURVCATEG").Contains("C"))
                        {
                            DataTable dt1;
                            dt1 = _destination.GetRODataTable(String.Format(
                                @"select count(FACTYPE) as CNT from ASP_PRVDR_TYPE_BRAVILIO_STUS_NAT where FACTYPE = '{0}' and FNCTN_CD = 'FMS' and DACTVT_DT <= SYSDATE",
                                SqlText(facType)  ));

                            if(Convert.ToInt32(dt1.Rows[0]["CNT"]) > 0)
                            {
                                throw new TransferUserException(string.Format(
                                    "FMS Survey {0} can not be transferred because the FMS feature has been decommissioned for facility {1}.", eventID, facID
                                    ));
                            }
                        }
                    }

                    facIntId = rowInfoFac.GetSourceValue("FACILITY_INTERNAL_ID");
                    // On an Oracle destination, a source FACILITY_INTERNAL_ID that converts to 0
                    // is replaced with the destination's ID, which later fills the attachment,
                    // CLIA and NGS records.
                    if (TransferHelper.ConvertToInt(facIntId) == 0 && _destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                    {
                        facIntId = rowInfoFac.GetDestinationValue("FACILITY_INTERNAL_ID");
                    }

                    // A source ONSITE_SRVY_NAME of exactly "QIS" skips both survey locks below.
                    if (rowInfoSurvey.GetSourceValue("ONSITE_SRVY_NAME").Equals("QIS"))
                    {
                        isQisSurvey = true;
                    }

                    // An Oracle destination survey that is signed off and has LOCK_SW "1" never
                    // takes core data; this branch always ends in the TransferUserException below.
                    if (
                        _destination.Database.DatabaseType == DatabaseTypes.ORACLE 
                        && !rowInfoSurvey.DestinationEmpty 
                        && rowInfoSurvey.DestinationRow["SGN_OFF_DT"] != DBNull.Value
                        && rowInfoSurvey.DestinationRow["LOCK_SW"].Equals("1")
                        )
                    {
                        DataTable check = _source.GetRODataTable(string.Format(" select evnt_id from ngs_srvy where evnt_id = '{0}' ", SqlText(eventID)));
                        if (check.Rows.Count > 0)
                        {
                            DialogResult response = MessageBox.Show(
                            string.Format("Survey {0} cannot be transferred due to an ePOC lock. Do you want to transfer LTCSP data only? ", eventID),
                            "LTCSP Transfer",
                            MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.None,
                            MessageBoxDefaultButton.Button2
                        );

                            if (response == DialogResult.Yes)
                            {
                                // On Yes, LTCSP data is transferred and committed on its own, and
                                // a new transaction begins, so the throw below rolls back only the
                                // new, empty transaction and the LTCSP records stay.
                                TransferNGS transferNgs = new TransferNGS(this, eventID, facID, facIntId);
                                transferNgs.TransferRecords();
                                _transferParameters.IsLTCSP = true;
                                _destination.Transaction.Commit();
                                _destination.BeginTransaction();
                            }
                        }
                            

                        // Reached after Yes, No or Cancel, and also when the source has no
                        // NGS_SRVY row; the outer catch rolls back, shows this text and returns
                        // false.
                        throw new TransferUserException(string.Format("Core survey data for {0} will not import since survey is posted to the ePOC website and locked. " +
                                        "Survey posting must be removed or survey unlocked to import core survey data. Regardless, if present, LTCSP data will import.", eventID));
                    }

                    // Are there any existing ePOC files or decisions?
                    if (_destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                    {
                        // Adds up the matching rows across the seven ePOC tables for this event in
                        // the destination; if the destination SURVEY has no row, the query returns
                        // nothing and no prompt appears.
                        string existsQuery = string.Format(
                            @"select (select count(EVENTID) from MDSDBA.EPOC_ATCH where EVENTID = SURVEY.EVENTID) + (select count(EVENTID) from MDSDBA.EPOC_AUTO_SV where EVENTID = SURVEY.EVENTID) + (select count(EVENTID) from MDSDBA.EPOC_POST_HSTRY where EVENTID = SURVEY.EVENTID) + (select count(EVENTID) from MDSDBA.EPOC_SRVY_STOP where EVENTID = SURVEY.EVENTID) + (select count(EVENTID) from MDSDBA.EPOC_SURVCITE_DRAFT where EVENTID = SURVEY.EVENTID) + (select count(EVENTID) from MDSDBA.EPOC_SURVCITE_HSTRY where EVENTID = SURVEY.EVENTID) + (select count(EVENTID) from MDSDBA.EPOC_SURVCITE_POST where EVENTID = SURVEY.EVENTID) as cnt from SURVEY where EVENTID = '{0}'" //AS-200463
                            , SqlText(eventID)
                            );

                        DataTable existsDt = _destination.GetRODataTable(existsQuery);
                        if(existsDt.Rows.Count > 0
                            && TransferHelper.ConvertToInt(existsDt.Rows[0]["cnt"]) > 0
                            && System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(
                                "This survey has been previously posted to ePOC. Continue with import?",
                                "ePOC Conflict",
                                MessageBoxButtons.YesNo
                            )
                        )
                        {
                            // A TransferCancelException, unlike a cancel-all, skips only this
                            // survey: the catch rolls back, reports that the survey was aborted
                            // and returns false, and the batch moves on.
                            throw new TransferCancelException();
                        }
                    }

                    // Check survey-level locks
                    if (_source.Database.DatabaseType != DatabaseTypes.AccessLocal && !isQisSurvey) // user shouldn't transfer from Survey Lockbox, but in case they do...
                    {
                        Semaphore semSource = _source.Semaphores.AddNew();
                        // A return of zero means the lock was not granted; locks taken here are
                        // released by ClearAll at the end or on rollback.
                        if (semSource.EventLock(facID, eventID, true) == 0)
                        {
                            throw new TransferUserException(string.Format(
                                "Can not transfer {0} because an survey lock could not be established in {1}.",
                                eventID, _source.Description
                                ));
                        }
                    }

                    // Same rule as the source lock, written as a negated OR: no lock is taken for
                    // an AccessLocal destination or a QIS survey.
                    if (!(_destination.Database.DatabaseType == DatabaseTypes.AccessLocal || isQisSurvey))
                    {
                        Semaphore semDestination = _destination.Semaphores.AddNew();
                        if (semDestination.EventLock(facID, eventID, true) == 0)
                        {
                            throw new TransferUserException(string.Format(
                                "Can not transfer {0} because an survey lock could not be established in {1}.",
                                eventID, _destination.Description
                                ));
                        }
                    }

#region Validate HCAI Filtering Status
                    if (_destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                    {
                        DataTable dt_HCAI = null;
                        // TRACKID is the first four characters of the event ID, so event "AB12C3"
                        // looks up kit "AB12"; Substring throws if the ID is shorter than four
                        // characters.
                        string sql_HCAI = "Select CATEGORY, KITACCEPTED From CERTRAK Where TRACKID = '" + SqlText(eventID.Substring(0, 4)) + "'";

                        dt_HCAI = _destination.GetRODataTable(sql_HCAI);
                        // For an accepted kit of category 22, the destination's EXIT_DATE and
                        // SURV_DATE are kept over the source's; exit and surveyDate are read with
                        // GetSourceValue, so they still hold the source dates.
                        if (dt_HCAI.Rows.Count > 0 && "22" == dt_HCAI.Rows[0]["CATEGORY"].ToString() && "1" == dt_HCAI.Rows[0]["KITACCEPTED"].ToString())
                        {
                            if (!rowInfoSurvey.DestinationEmpty)
                            {
                                rowInfoSurvey.SetMergeValue("EXIT_DATE", rowInfoSurvey.GetDestinationValue("EXIT_DATE"));
                                rowInfoSurvey.SetMergeValue("SURV_DATE", rowInfoSurvey.GetDestinationValue("SURV_DATE"));
                            }
                        }
                    }
#endregion                    

                    string categ = rowInfoSurvey.GetSourceValue("SURVCATEG");
                    string catego = rowInfoSurvey.GetDestinationValue("SURVCATEG");
                    // For example, source "CA" and destination "CE" merge to "ACE"; merging "ABCD"
                    // with "EF" gives six flags, which the check below rejects.
                    string categm = MergeCharacterFlags(categ, catego); // Does the merge catagory too long check as it already inteligently merges categories.
                    #region The merge catagory too long check

                    // Five flags is the limit, so "ABCDE" passes and any six-flag result fails.
                    if (categm.Length > 5)
                    {
                        throw new TransferUserException("Survey can not be transferred because merged Survey Categories can not contain more than 5 categories.");
                    }

                    if (categm.Contains("E") && categm.Contains("I"))
                    {
                        throw new TransferUserException("Survey can not be transferred because merged Survey Categories contain both E and I, which may not exist on the same survey.");
                    }
                    #endregion
                    rowInfoSurvey.SetMergeValue("SURVCATEG", categm);

                    int HasPhotos = 0;   // check if there are source photos to transfer (we want to make sure to mark them as present).
                    // HASPHOTOS becomes 1 if either side has a positive count, so source 0 and
                    // destination 3 give 1, and the merge never clears it.
                    if (TransferHelper.ConvertToInt(rowInfoSurvey.GetSourceValue("HASPHOTOS")) > 0
                    || TransferHelper.ConvertToInt(rowInfoSurvey.GetDestinationValue("HASPHOTOS")) > 0)
                    { 
                        HasPhotos = 1;
                    }
                    rowInfoSurvey.SetMergeValue("HASPHOTOS", Convert.ToString(HasPhotos));

                    // RECYCLE defaults to "0" only when both sides are empty; otherwise it is left
                    // to the merge.
                    if (rowInfoSurvey.GetSourceValue("RECYCLE").Equals("") && rowInfoSurvey.GetDestinationValue("RECYCLE").Equals(""))
                    {
                        rowInfoSurvey.SetMergeValue("RECYCLE", "0");
                    }

                    ShowSingleRowMergeDlgIfApplicable(rowInfoSurvey, string.Format("Merge fields for survey {0}", eventID));

                    // The SURVEY row is saved here, after its merge dialog and before the facility
                    // and the child tables are merged.
                    contrastSurvey.Save();

                    facTypeNum = rowInfoFac.GetSourceValue("FACTYPE");
                    provNum = rowInfoFac.GetSourceValue("MCARE_ID");
                    facState = rowInfoFac.GetSourceValue("FAC_ST");
                    surveyDate = DateTime.Parse(rowInfoSurvey.GetSourceValue("SURV_DATE"));
                }

                // TransferredFacIDs holds the facilities whose survey committed earlier in this
                // run, so FACILITY and BUILDINGS are merged once per facility per batch; facID is
                // added only after a commit.
                if (!parms.TransferredFacIDs.Contains(facID))
                {
#region Facility Record
                    if (rowInfoFac.GetSourceValue("RECYCLE").Equals("") && rowInfoFac.GetDestinationValue("RECYCLE").Equals(""))
                    {
                        rowInfoFac.SetMergeValue("RECYCLE", "0");
                    }

                    ShowSingleRowMergeDlgIfApplicable(rowInfoFac, string.Format("Merge fields for facility {0}({1})",
                        rowInfoFac.GetSourceValue("NAME"), facID
                        ));
                    contrastFac.Save();
#endregion
                }

                // CLIA_FAC is copied only for category 22 facilities and only to non-Oracle
                // destinations, and it is keyed by the integer form of facIntId.
                if (rowInfoFac.GetSourceValue("CATEGORY").Equals("22") && _destination.Database.DatabaseType != DatabaseTypes.ORACLE)
                {
#region CLIA_FAC
                    using (SingleRowTableContrast contrastCliaFac = GetSingleRowTableContrast("CLIA_FAC", "FAC_INTRNL_ID = " + TransferHelper.ConvertToInt(facIntId)))
                    {
                        contrastCliaFac.Save();
                    }
#endregion
                }

                if (!parms.TransferredFacIDs.Contains(facID))
                {
#region Buildings
                    using (SingleRowTableContrast contrastBuildings = GetSingleRowTableContrast("BUILDINGS", "FACID = '" + SqlText(facID) + "'"))
                    {
                        foreach (SingleRowTableContrast.TransferRowInfo bldg in contrastBuildings.Rows)
                        {
                            // On an Oracle destination, a building that does not exist there is
                            // not created; its ID is remembered so that a citation against it can
                            // halt the transfer in the SURVCITE step.
                            if (bldg.DestinationEmpty && DatabaseTypes.ORACLE == _destination.Database.DatabaseType)
                            {
                                building.Add(bldg.GetSourceValue("BUILDID"));
                                bldg.PerformTransfer = false;
                            }
                            ShowSingleRowMergeDlgIfApplicable(bldg, string.Format("Merge fields for building {0} on survey {1}",
                        bldg.GetSourceValue("BUILDID"), eventID
                        ));
                        }
                        contrastBuildings.Save();
                     }
#endregion
                 }

                if (!isLTCSP)
                {
#region SURVCITE
                    using (SingleRowTableContrast contrastSurvcite = GetSingleRowTableContrast("SURVCITE", "EventID = '" + SqlText(eventID) + "'"))
                    {

                        foreach (SingleRowTableContrast.TransferRowInfo citeInfo in contrastSurvcite.Rows)
                        {
                            if (_destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                            {
                                DataTable dt_regcheck = null;
                                // Each citation's regulation set must already exist in the
                                // destination REGS table; none is created here.
                                string sql_regcheck = "Select REGSETID From REGS Where REGSETID = '" + SqlText(citeInfo.GetSourceValue("REGSETID")) + "'";
                                dt_regcheck = _destination.GetRODataTable(sql_regcheck);
                                if (dt_regcheck == null || dt_regcheck.Rows.Count == 0)
                                {
                                    string errorText = "The regulation set(" + citeInfo.GetSourceValue("REGSETID") + ") for survey " + eventID + 
                                        " was not found on the destination Regs table.";
                                    
                                    throw new TransferUserException(errorText);
                                }

                                // This check runs only when the fifth character of the event ID is
                                // "2", and only against the buildings listed above; that list is
                                // empty when this facility was handled earlier in the batch.
                                if (eventID.Substring(4, 1) == "2")
                                {
                                    foreach (string b in building)
                                    {
                                        if (b == citeInfo.GetSourceValue("buildid"))
                                        {
                                            string errorText = "Problem with Building Transfer: " + b
                                                + "(" + facID + ")  This building is not yet in Bravilio Central Office.  Transfer Halted.";
                                            throw new TransferUserException(errorText);
                                        }
                                    }
                                }
                            }

                            ShowTextMergeDlgIfApplicable(citeInfo, "POC", string.Format(
                        "Merge Text for Tag: {0}-{1} on survey {2}",citeInfo.GetSourceValue("REGSETID"), citeInfo.GetSourceValue("TAG"), eventID
                        ));
                            // LABSPECIALTY is set to the SpecialtyMerge result before the field
                            // dialog, so for example an H and an M of the same code become B.
                            citeInfo.SetMergeValue("LABSPECIALTY", SpecialtyMerge(citeInfo.GetSourceValue("LABSPECIALTY"), citeInfo.GetDestinationValue("LABSPECIALTY")));
                            if (!citeInfo.DestinationEmpty)
                            {
                                // A virtual SCOPESEVERITY is set from each side's SCOPE and
                                // SEVERITY through Utility.CalculateScopeSeverity, and only when
                                // the destination already has the citation.
                                citeInfo.SetVirtualField("SCOPESEVERITY",
                                    Utility.CalculateScopeSeverity(citeInfo.GetSourceValue("SCOPE"), citeInfo.GetSourceValue("SEVERITY"))
                                    , Utility.CalculateScopeSeverity(citeInfo.GetDestinationValue("SCOPE"), citeInfo.GetDestinationValue("SEVERITY")));
                            }
                            ShowSingleRowMergeDlgIfApplicable(citeInfo, string.Format("Merge fields for regset {0} on survey {1}",
                        citeInfo.GetSourceValue("REGSETID"), eventID
                        ));
                        }

                        // Citations are saved only after every row has passed the REGS and
                        // building checks, since any failed check throws before this line.
                        contrastSurvcite.Save();
                    }
#endregion
                }

#region Asp NPI Data
                // ASP_NPI_DATA is keyed by the facility's MCARE_ID, read from the source FACILITY
                // row.
                using (SingleRowTableContrast contrastNpiData = GetSingleRowTableContrast("ASP_NPI_DATA", "MCARE_ID = '" + SqlText(provNum) + "'"))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo asp_npi_data in contrastNpiData.Rows)
                    {
                        ShowSingleRowMergeDlgIfApplicable(asp_npi_data, string.Format("Merge fields for asp_npi_data {0} on facility {1}",
                    asp_npi_data.GetSourceValue("NPI_PRVDR_NUM"), facID
                    ));

                        contrastNpiData.Save();
                    }
                }
#endregion

#region TRANSPLANT STUFF
                // Transplant detail rows are matched by the four-character TRACKID; the checks
                // below apply only to rows that are new to an Oracle destination.
                using (SingleRowTableContrast contrastAspCTNCertDetail = GetSingleRowTableContrast("ASP_CTN_ASCTD_DTL", "TRACKID = '" + SqlText(eventID.Substring(0, 4)) + "'"))
                {
                    DataTable dt_srvy_sw = null;
                    // sql_srvy_sw reads the programs for this kit. sql_srvy_sw_newest is the
                    // fallback: the same facility's kit with the latest CERTEXIT on or before the
                    // survey date, taking the highest TRACKID on a tie.
                    string sql_srvy_sw = "Select TRNSPLNT_PGM_TYPE_CD, SRVY_SW, FACILITY_INTERNAL_ID, TRACKID From ASP_CRTFCTN_TRNSPLNT Where TRACKID = '" + SqlText(eventID.Substring(0, 4)) + "'";
                    string sql_srvy_sw_newest = "Select TRNSPLNT_PGM_TYPE_CD, SRVY_SW, FACILITY_INTERNAL_ID, TRACKID From ASP_CRTFCTN_TRNSPLNT "
                        + "Where TRACKID IN (Select MAX(TRACKID) From CERTRAK A Where FACID = '" + SqlText(facID) + "' " 
                        + "And CERTEXIT = (Select Max(CERTEXIT) From CERTRAK B Where B.FACID = A.FACID and CERTEXIT <= TO_DATE( '" + surveyDate.ToShortDateString() + "', 'mm/dd/yyyy')))";
                    string AllTransplantPrograms = "";
                    DateTime TrackID_CERTEXIT = DateTime.MinValue;

                    foreach (SingleRowTableContrast.TransferRowInfo asp_CTN_ASCTD_DTL in contrastAspCTNCertDetail.Rows)
                    {
                        bool bFoundTransplantType = false;

                        // Verify in destination that transplant type and information are the same as source or the Transfer will abort.
                        //  This check eliminates the prompts for transplant information
                        //  and should resolve firm confusion regarding these questions.
                        //  Also, transfering absent kits in capacity survey was causing surveyed transplant types to switch
                        //  back to no survey (00), resulting in right to appeal by the firm.
                        //  If the certification information has been transfered and the transplant times are within
                        //  sixty days of the survey exit, update the surveyed flag for the transplant type.
                        if (asp_CTN_ASCTD_DTL.DestinationEmpty && DatabaseTypes.ORACLE == _destination.Database.DatabaseType)
                        {
                            // The program rows and their CERTEXIT are loaded once and reused for
                            // every transplant detail row; TrackID_CERTEXIT stays
                            // DateTime.MinValue when no CERTRAK row matches.
                            if (dt_srvy_sw == null)
                            {
                                dt_srvy_sw = _destination.GetRODataTable(sql_srvy_sw);
                                // The newest-kit fallback is used only when this kit has no
                                // transplant program rows in the destination.
                                if (dt_srvy_sw.Rows.Count <= 0)
                                {
                                    dt_srvy_sw = _destination.GetRODataTable(sql_srvy_sw_newest);
                                }

                                if (dt_srvy_sw.Rows.Count > 0)
                                {
                                    DataTable dt_findCERTEXIT = null;
                                    string sql_findCERTEXIT = "Select CERTEXIT FROM CERTRAK WHERE TRACKID = '" + SqlText(dt_srvy_sw.Rows[0]["TRACKID"].ToString()) + "'";
                                    dt_findCERTEXIT = _destination.GetRODataTable(sql_findCERTEXIT);
                                    if (dt_findCERTEXIT.Rows.Count > 0)
                                        TrackID_CERTEXIT = DateTime.Parse(dt_findCERTEXIT.Rows[0]["CERTEXIT"].ToString());
                                }
                            }

                            // Get the transplants for this TRACKID
                            DataTable dt_certdata = null;
                            string CITETYPES = "";
                            string sql_certdata = "Select CITETYPES FROM SURVCITE WHERE EVENTID = '" + SqlText(eventID) + "' AND TAG='" + SqlText(asp_CTN_ASCTD_DTL.GetSourceValue("TAG")) + "' AND REGSETID='" + SqlText(asp_CTN_ASCTD_DTL.GetSourceValue("REGSETID")) + "'";
                            dt_certdata = _destination.GetRODataTable(sql_certdata);
                            if (dt_certdata.Rows.Count > 0)
                            {
                                CITETYPES = dt_certdata.Rows[0]["CITETYPES"].ToString();
                            }

                            // Transplant Informal Citation determined after survey in HSPS.  If Informal was not provided
                            //  the surveyed condition status will be set to "Yes" when the survey is side by side opened with
                            //  HSPS2 application.  Field logic:  A=Yes.
                            string surveyedStatus = "";
                            string informalFlag = "";
                            if (CITETYPES.IndexOf("I") >= 0 || CITETYPES.IndexOf("E") >= 0)
                                informalFlag = "1";
                            if (CITETYPES.IndexOf("A") >= 0 || CITETYPES.IndexOf("3") >= 0)
                                surveyedStatus = "1";

                            foreach (DataRow dr_transplant in dt_srvy_sw.Rows)
                            {
                                // Programs are matched by type code; a detail row with no matching
                                // program in the kit is collected and halts the transfer after the
                                // loop.
                                if (asp_CTN_ASCTD_DTL.GetSourceValue("ASCTD_TYPE_CD") == (string)dr_transplant["TRNSPLNT_PGM_TYPE_CD"])
                                {
                                    bFoundTransplantType = true;
                                    if ((string)dr_transplant["SRVY_SW"] == "0")
                                    {
                                        // Be sure data exists before it is overwritten by transfer
                                        if (DateTime.Compare(TrackID_CERTEXIT.AddDays(60), DateTime.Now) < 0)
                                        {
                                            string errorMessage = "Survey for associated kit (TrackID: " + dr_transplant["TRACKID"].ToString()
                                                + ") is more than 60 days old and this survey (" + eventID + ") "
                                                + "includes a citation against a program (" + (string)dr_transplant["TRNSPLNT_PGM_TYPE_CD"]
                                                + ") whose 'Surveyed' status is No.  Transfer Halted.";
                                           throw new TransferUserException(errorMessage);
                                        }
                                        else if (surveyedStatus != "1" || informalFlag == "1")
                                        {
                                            
                                            // Update Certification Transplant switch to surveyed
                                            string sql_updatetransplant = "Update ASP_CRTFCTN_TRNSPLNT set SRVY_SW = '1', TRNSPLNT_PGM_STUS_CD='04' Where TRNSPLNT_PGM_TYPE_CD='"
                                                + SqlText((string)dr_transplant["TRNSPLNT_PGM_TYPE_CD"]) + "' and FACILITY_INTERNAL_ID = " + dr_transplant["FACILITY_INTERNAL_ID"].ToString() + " and TRACKID = '" + SqlText((string)dr_transplant["TRACKID"]) + "'";
                                            // The update runs directly through ExecuteSQL on the
                                            // destination, not through a contrast.
                                            _destination.ExecuteSQL(sql_updatetransplant);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Rows already in the destination, and every row on a non-Oracle
                            // destination, count as found, so they never enter the missing list.
                            bFoundTransplantType = true;  // Take out of Loop & bypass check at end of loop.
                        }
                        if (!bFoundTransplantType)
                        {
                            if (AllTransplantPrograms.Length > 0)
                                AllTransplantPrograms += ", ";
                            AllTransplantPrograms += asp_CTN_ASCTD_DTL.GetSourceValue("ASCTD_TYPE_CD");
                        }
                    }

                    // All missing types are reported together, for example "10, 12", and this
                    // table is not saved.
                    if (AllTransplantPrograms.Length > 0)
                    {
                        string errorMessage = "The following transplant type(s) were not found in the related certification kit.\n\n" + AllTransplantPrograms
                            + ".\n\n  Transfer Halted.";
                        throw new TransferUserException(errorMessage);
                    }

                    contrastAspCTNCertDetail.Save();
                }
#endregion

#region Survey Team
                using (SingleRowTableContrast contrastSurvteam = GetSingleRowTableContrast("SURVTEAM", "EVENTID = '" + SqlText(eventID) + "'"))
                {
#region Personnel
                    // Team members are gathered so their PERSONNEL rows can be contrasted in one
                    // IN list; team rows take all source values, leaving only the surveyor notes
                    // text to merge.
                    if (contrastSurvteam.Rows.Count > 0)
                    {
                        string strIDs = "";
                        // Build personnel record IDs here
                        foreach (SingleRowTableContrast.TransferRowInfo survTeamInfo in contrastSurvteam.Rows)
                        {
                            if (strIDs.Length != 0)
                            {
                                strIDs += ", ";
                            }
                            strIDs += "'" + SqlText(survTeamInfo.GetSourceValue("STAFFID")) + "'";
                            survTeamInfo.AllUseSource();
                            ShowTextMergeDlgIfApplicable(survTeamInfo, "SRVYR_NOTE_TXT", string.Format(
                                "Merge surveyor pre-decision notes for {0}", survTeamInfo.GetSourceValue("STAFFNM")
                                ));
                        }
                        // For destination-only team members, a current leader is demoted to
                        // LLEADER 0 and the change is logged.
                        foreach (DataRow drTeamToDelete in contrastSurvteam.GetExtraDestinationRows())
                        {
                            //AS-313682: Turns out that, if you delete the SURVTEAM record, you do have to also null out the SRVR_ROLE field on SURVEY table. NO!  So, just demote their current leader role.
                            if (TransferHelper.ConvertToInt(drTeamToDelete["LLEADER"]) == 1)
                            {
                                drTeamToDelete["LLEADER"] = 0;
                                _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, "Demoted current leader");
                            }                                                    
                        }
                        using (SingleRowTableContrast contrastPersonnel = GetSingleRowTableContrast(
                            "PERSONNEL", "STAFFID In (" + strIDs + ")"))
                        {
                            // Make sure all source records are present in destination.  If not, Transfer cannot continue.
                            bool foundAll = false;
                            string missingIDs = "";
                            foreach (SingleRowTableContrast.TransferRowInfo pInfo in contrastPersonnel.Rows)
                            {
                                if (pInfo.DestinationEmpty && DatabaseTypes.ORACLE == _destination.Database.DatabaseType)
                                {
                                    foundAll = true;
                                    missingIDs = missingIDs + pInfo.GetSourceValue("STAFFID") + "(" + pInfo.GetSourceValue("STAFFNM") + ")\n";
                                }
                                if (!foundAll)
                                {
                                    // Duplicate logins are checked only for SQLSERVER and
                                    // AccessLocal destinations; if another staff record already
                                    // uses the same ASE-Q login, the user chooses which record
                                    // keeps it.
                                    if (_destination.Database.DatabaseType == DatabaseTypes.SQLSERVER || DatabaseTypes.AccessLocal == _destination.Database.DatabaseType)
                                    {
                                        string email = pInfo.GetSourceValue("ASE_USER_LOGIN_TXT");
                                        if (email.Length > 0)
                                        {
                                            string sql_email = string.Format("Select STAFFID, STAFFNM From PERSONNEL Where ASE_USER_LOGIN_TXT = '{0}' And STAFFID <> '{1}'",
                                                email.Replace("'", "''"), pInfo.GetSourceValue("STAFFID").Replace("'", "''"));
                                            DataTable dt_email = _destination.GetRODataTable(sql_email);
                                            if (dt_email.Rows.Count > 0)
                                            {
                                                DataRow drDestinationPersonnel = dt_email.Rows[0];

                                                string src = string.Format("{0} ({1})", pInfo.GetSourceValue("STAFFNM"), pInfo.GetSourceValue("STAFFID"));
                                                string dest = string.Format("{0} ({1})", drDestinationPersonnel["STAFFNM"], drDestinationPersonnel["STAFFID"]);

                                                string sMessage = string.Format("The imported surveyor record for {0} has the same ASE-Q Login as the existing surveyor record for {1}.\n\nShould the ASE-Q Login be assigned to {2}? If Yes, the ASE-Q Login for {3} will be blanked. If No, the login id for {4} will be blanked.",
                                                    src, dest, src, dest, src);
                                                DialogResult dr = System.Windows.Forms.MessageBox.Show(sMessage, "Duplicate ASE-Q Login",
                                                    MessageBoxButtons.YesNoCancel);
                                                // Yes keeps the login on the imported record and
                                                // blanks it at once on the other destination record.
                                                // No blanks the imported login and remembers the
                                                // staff ID for the SURVTEAM670 step. Cancel skips
                                                // this survey.
                                                if (dr == DialogResult.Yes)
                                                {
                                                    pInfo.UseSource("ASE_USER_LOGIN_TXT");
                                                    _destination.ExecuteSQL("Update PERSONNEL set ASE_USER_LOGIN_TXT = NULL Where STAFFID = '" + SqlText(Convert.ToString(drDestinationPersonnel["STAFFID"])) + "'");
                                                }
                                                else if (dr == DialogResult.No)
                                                {
                                                    pInfo.SetMergeValue("ASE_USER_LOGIN_TXT", "");
                                                    afterMergeAslExceptionIds.Add(pInfo.GetSourceValue("STAFFID"));
                                                }
                                                else
                                                {
                                                    throw new TransferCancelException();
                                                }
                                            }
                                            else
                                            {
                                                // With no conflicting record, the source login is
                                                // used.
                                                pInfo.UseSource("ASE_USER_LOGIN_TXT");
                                            }
                                        }
                                    }
                                }
                            }
                            // The full list of missing staff is reported at once, and neither
                            // PERSONNEL nor SURVTEAM is saved.
                            if (foundAll)
                            {
                                string strMsg = "The following team member(s) were not found in the destination Personnel Table:\n\n" + missingIDs + "\nThe destination database has not been changed.";
                                throw new TransferUserException(strMsg);
                            }

                            // PERSONNEL is saved only for non-Oracle destinations; on Oracle it is
                            // read only to check that each member is present.
                            if (DatabaseTypes.ORACLE != _destination.Database.DatabaseType)
                            {
                                contrastPersonnel.Save();
                            }
                        }
                    }
#endregion
                    contrastSurvteam.Save();
                }
#endregion

#region SURVTEAM670
                // Follows the SURVTEAM pattern, but here each member's hours decide whether the
                // source row or the destination row wins.
                using (SingleRowTableContrast contrastSurvteam670 = GetSingleRowTableContrast("SURVTEAM670", "EVENTID = '" + SqlText(eventID) + "'"))
                {
                    string strIDs = "";
                    // Build personnel record IDs here
                    foreach (SingleRowTableContrast.TransferRowInfo survTeam670Info in contrastSurvteam670.Rows)
                    {
                        if (strIDs.Length > 0)
                        {
                            strIDs += ", ";
                        }
                        strIDs += "'" + SqlText(survTeam670Info.GetSourceValue("STAFFID")) + "'";

                        // Check for the presence of time data to determine if either all source or all destination should be used
                        if (!survTeam670Info.DestinationEmpty)
                        {
                            double src670Hours = 0, dst670Hours = 0;
                            string sTemp;

                            if ((sTemp = survTeam670Info.GetSourceValue("NPreHours")).Length > 0)
                                src670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetSourceValue("NOnSite12")).Length > 0)
                                src670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetSourceValue("NOnSite8")).Length > 0)
                                src670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetSourceValue("NOnSite6")).Length > 0)
                                src670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetSourceValue("NTravelHr")).Length > 0)
                                src670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetSourceValue("NOffSite")).Length > 0)
                                src670Hours += System.Convert.ToDouble(sTemp);

                            if ((sTemp = survTeam670Info.GetDestinationValue("NPreHours")).Length > 0)
                                dst670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetDestinationValue("NOnSite12")).Length > 0)
                                dst670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetDestinationValue("NOnSite8")).Length > 0)
                                dst670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetDestinationValue("NOnSite6")).Length > 0)
                                dst670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetDestinationValue("NTravelHr")).Length > 0)
                                dst670Hours += System.Convert.ToDouble(sTemp);
                            if ((sTemp = survTeam670Info.GetDestinationValue("NOffSite")).Length > 0)
                                dst670Hours += System.Convert.ToDouble(sTemp);

                            bool doFieldsContainChanges = false;
                            bool needToPrompt = false;
                            if (!survTeam670Info.IsFieldSame("TITLECODE") ||
                                !survTeam670Info.IsFieldSame("DARRIVE") ||
                                !survTeam670Info.IsFieldSame("DDEPART") ||
                                !survTeam670Info.IsFieldSame("LLEADER") ||                                
                                !survTeam670Info.IsFieldSame("ONTEAM")
                                )
                            {
                                doFieldsContainChanges = true;
                            }
                            // Hours on only one side pick that whole side, so source 10 and
                            // destination 0 take every source field; a prompt follows only if
                            // TITLECODE, DARRIVE, DDEPART, LLEADER or ONTEAM differ.
                            if (src670Hours > 0 && dst670Hours == 0)
                            {
                                survTeam670Info.AllUseSource();
                                if (doFieldsContainChanges)
                                    needToPrompt = true;
                            }
                            else if (src670Hours == 0 && dst670Hours > 0)
                            {
                                survTeam670Info.AllUseDestination();
                                if (doFieldsContainChanges)
                                    needToPrompt = true;
                            }
                            else if ((src670Hours > 0 && dst670Hours > 0) || doFieldsContainChanges)
                            {
                                needToPrompt = true;
                            }

                            if (needToPrompt)
                            {
                                string sSrcStaffId = survTeam670Info.GetSourceValue("STAFFID");
                                string msg = null;
                                try
                                {
                                    // The prompt title uses the staff name from source PERSONNEL;
                                    // if the query fails or returns no row, the title falls back
                                    // to the staff ID alone.
                                    DataTable tmp_pers = _source.GetRODataTable(string.Format(
                                        "select STAFFNM from PERSONNEL where STAFFID = '{0}'", SqlText(sSrcStaffId)
                                    ));
                                    string staffName = tmp_pers.Rows[0]["STAFFNM"].ToString();
                                    msg = string.Format(
                                        "{0} ({1}) Hours for survey {2}",
                                        staffName, sSrcStaffId, eventID
                                    );
                                }
                                catch (Exception)
                                {
                                    msg = sSrcStaffId + " Hours for survey " + eventID;
                                }

                                ShowSingleRowMergeDlgIfApplicable(survTeam670Info, msg);
                            }
                        }
                    }

                    // Destination-only leaders are demoted as in SURVTEAM, but no log entry is
                    // written.
                    foreach (DataRow drTeamToDelete in contrastSurvteam670.GetExtraDestinationRows())
                    {
                        if (TransferHelper.ConvertToInt(drTeamToDelete["LLEADER"]) == 1)
                            drTeamToDelete["LLEADER"] = 0;
                    }

                    // When no team rows were listed, Save is called on neither PERSONNEL nor
                    // SURVTEAM670.
                    if (strIDs.Length > 0)
                    {
                        using (SingleRowTableContrast contrastPersonnel = GetSingleRowTableContrast(
                            "PERSONNEL", "STAFFID In (" + strIDs + ")"))
                        {
                            string missingIDs = "";
                            foreach (SingleRowTableContrast.TransferRowInfo pInfo in contrastPersonnel.Rows)
                            {
                                // Like the SURVTEAM check, this looks at the destination type.
                                if (_destination.Database.DatabaseType == DatabaseTypes.ORACLE && pInfo.DestinationEmpty)
                                {
                                    missingIDs = missingIDs + pInfo.GetSourceValue("STAFFNM") + "(" + pInfo.GetSourceValue("STAFFID") + ")\n";
                                }

                                // Staff whose login was blanked by a No answer in the SURVTEAM
                                // step get the same blank here, because this is a separate
                                // PERSONNEL contrast.
                                foreach (string staffID in afterMergeAslExceptionIds)
                                {
                                    if (pInfo.GetSourceValue("STAFFID") == staffID)
                                    {
                                        pInfo.SetMergeValue("ASE_USER_LOGIN_TXT", "");
                                    }
                                }
                            }
                            // Unlike the SURVTEAM check, this missing-staff list is built from
                            // every row, with the name before the ID.
                            if (missingIDs.Length != 0)
                            {
                                string strMissingMsg = "The following team member(s) were not found in the destination personnel table:\n\n" + missingIDs + "\nThe Destination database has not been changed.";
                                throw new TransferUserException(strMissingMsg);
                            }

                            if (_destination.Database.DatabaseType != DatabaseTypes.ORACLE)
                            {
                                contrastPersonnel.Save();
                            }
                        }
                        contrastSurvteam670.Save();
                    }
                }

#endregion

#region Surveyor Hours
                using (SingleRowTableContrast contrastSurvofchour = GetSingleRowTableContrast("SURVOFCHOUR", "EVENTID = '" + SqlText(eventID) + "'"))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo survOfChourdetInfo in contrastSurvofchour.Rows)
                    {
                        // Office hours always take the source values, and no prompt is shown.
                        survOfChourdetInfo.AllUseSource();
                    }

                    contrastSurvofchour.Save();
                }
#endregion

#region Survey Pre-Meds

                // SURVDL rows are skipped for LTCSP surveys; for other surveys only the TEXTM text
                // can prompt.
                if (!isLTCSP)
                {
                    using (SingleRowTableContrast contrastSurveyDL = GetSingleRowTableContrast("SURVDL", "EVENTID = '" + SqlText(eventID) + "'"))
                    {
                        foreach (SingleRowTableContrast.TransferRowInfo surveyPreMed in contrastSurveyDL.Rows)
                        {
                            ShowTextMergeDlgIfApplicable(surveyPreMed, "TEXTM", string.Format(
                                "Merge Text for Tag: {0}-{1} for Surveyor {2} on survey {3}",
                                surveyPreMed.GetSourceValue("REGSETID"), surveyPreMed.GetSourceValue("TAG"), surveyPreMed.GetSourceValue("STAFFID"), eventID
                                ));
                        }
                        contrastSurveyDL.Save();
                    }
                }
#endregion

#region Regulations
                using (SingleRowTableContrast contrastSurvregs = GetSingleRowTableContrast("SURVREGS", "EVENTID = '" + SqlText(eventID) + "'"))
                {
                    DataTable dt_FACIT = null;
                    string sql_FACIT = "Select REGSETID From SURVREGS Where EVENTID = '" + SqlText(eventID) + "'";

                    string surveydlRegsetIDs = "";
                    foreach (SingleRowTableContrast.TransferRowInfo rowInfo in contrastSurvregs.Rows)
                    {
                        DataTable dt_sourceRegSetID = null;
                        string sql_sourceRegSetID = "SELECT REGSETID, REG_ID, REGCLASS, REG_TITLE, REG_VERS " +
                                      "FROM REGS WHERE REGSETID = '" + SqlText(rowInfo.GetSourceValue("REGSETID")) + "'";

                        // We want to deny transfers of surveys that contain Infection control (F7687) regulation sets
                        // if the destination already contains them.
                        if (rowInfo.DestinationEmpty)
                        {
                            if (dt_FACIT == null)
                            {
                                // On the first new row, the destination survey's existing
                                // REGSETIDs are listed and their REGS rows are read, from the
                                // source for an AccessLocal destination and from the destination
                                // otherwise.
                                dt_FACIT = _destination.GetRODataTable(sql_FACIT);                            
                            }
                            foreach (DataRow dr in dt_FACIT.Rows)
                            {
                                if (surveydlRegsetIDs.Length > 0)
                                {
                                    surveydlRegsetIDs += ", ";
                                }
                                surveydlRegsetIDs += "'" + SqlText((string)dr["REGSETID"]) + "'";
                            }
                            dt_FACIT = null; // So the next if statement works...ugly, I know.
                            if (DatabaseTypes.AccessLocal == _destination.Database.DatabaseType && surveydlRegsetIDs.Length > 0)
                            {
                                sql_FACIT = "Select REG_ID, REGSETID, REG_TITLE, REG_VERS From REGS Where REGSETID IN (" + surveydlRegsetIDs + ")";
                                dt_FACIT = _source.GetRODataTable(sql_FACIT);
                            }
                            else if (surveydlRegsetIDs.Length > 0)
                            {
                                sql_FACIT = "Select REG_ID, REGSETID, REG_TITLE, REG_VERS From REGS Where REGSETID IN (" + surveydlRegsetIDs + ")";
                                dt_FACIT = _destination.GetRODataTable(sql_FACIT);
                            }
                            if (dt_FACIT != null)
                            {
                                string checkForInfcont = "";
                                foreach (DataRow dr in dt_FACIT.Rows)
                                {
                                    // REG_IDs are joined with "~", as in "F~K~"; the source set is
                                    // refused when its REG_ID is not K, its class is F, and that
                                    // REG_ID occurs in the joined string.
                                    checkForInfcont = checkForInfcont + (string)dr["REG_ID"] + "~";
                                }
                                dt_sourceRegSetID = _source.GetRODataTable(sql_sourceRegSetID);
                                if (dt_sourceRegSetID.Rows.Count > 0)
                                {
                                    string REG_ID = (string)dt_sourceRegSetID.Rows[0]["REG_ID"];
                                    string REGCLASS = (string)dt_sourceRegSetID.Rows[0]["REGCLASS"];
                                    if (REG_ID != "K" && REGCLASS == "F" && checkForInfcont.Contains(REG_ID))
                                    {
                                        string srcRegsetID = (string)dt_sourceRegSetID.Rows[0]["REGSETID"];
                                        string srcREG_TITLE = (string)dt_sourceRegSetID.Rows[0]["REG_TITLE"];
                                        string srcREG_VERS = (string)dt_sourceRegSetID.Rows[0]["REG_VERS"];
                                        string destRegsetID = (string)dt_FACIT.Rows[0]["REGSETID"];
                                        string destREG_TITLE = (string)dt_FACIT.Rows[0]["REG_TITLE"];
                                        string destREG_VERS = (string)dt_FACIT.Rows[0]["REG_VERS"];
                                        string errorText = "The destination survey already contains a regulation set of the same type. \r\n\r\n";
                                        errorText = errorText + "Source: " + srcRegsetID + " - " + srcREG_TITLE + " " + srcREG_VERS + " \r\n";
                                        errorText = errorText + "Destination: " + destRegsetID + " - " + destREG_TITLE + " " + destREG_VERS + " \r\n";
                                        throw new TransferUserException(errorText);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Regulation sets already on the destination survey are not
                            // transferred.
                            rowInfo.PerformTransfer = false;
                        }
                    }

                        try
                        {
                            // If there is at least one FACIT, we will want to transfer the surveys v2 and v2.5 GISC data
                            // There is probably a faster alternative, but I sure don't see one at the moment.
                            if (bMDS30)
                            {
                                string regsetList = "";
                                foreach (SingleRowTableContrast.TransferRowInfo rowInfo in contrastSurvregs.Rows)
                                {
                                    if (regsetList.Length > 0)
                                    {
                                        regsetList += ", ";
                                    }
                                    regsetList += "'" + SqlText(rowInfo.GetSourceValue("REGSETID")) + "'";
                                }

                                if (regsetList.Length > 0)
                                {
                                    string sql_checkFacit = "Select REGSETID From REGS Where REGSETID In (" + regsetList + ") And REGCLASS = 'F' and REG_ID = 'F'";
                                    DataTable dtFacit = null;
                                    if (DatabaseTypes.AccessLocal == _destination.Database.DatabaseType)
                                    {
                                        dtFacit = _source.GetRODataTable(sql_checkFacit);
                                    }
                                    else
                                    {
                                        dtFacit = _destination.GetRODataTable(sql_checkFacit);
                                    }

                                    if (dtFacit.Rows.Count > 0)
                                        bMDS30 = true;
                                    else
                                        bMDS30 = false;
                                }
                            }
                        }
                        catch
                        {
                            bMDS30 = false;
                        }

                    contrastSurvregs.Save();
                }
#endregion

#region Attachments
                if(parms.AttachmentsShouldBeTransferred && !isLTCSP)
                {
                    using (SingleRowTableContrast contrastAttachments = GetSingleRowTableContrastWithLOBs(
                        "ATTACHMENTS", "EVENTID = '" + SqlText(eventID) + "'"))
                    {
                        // i carries the highest ID seen so far across rows, so two colliding
                        // attachments get consecutive new IDs.
                        int i = -1;
                        foreach (SingleRowTableContrast.TransferRowInfo attachmentInfo in contrastAttachments.Rows)
                        {
                            if (attachmentInfo.DestinationEmpty)
                            {
                                // Change the Attachment ID always for destination dB (Bravilio Central and Access) on Image Import to resolve PrimaryKeyExistsException
                                int ATTACHMENTID = TransferHelper.ConvertToInt(attachmentInfo.GetSourceValue("ATTACHMENTID"));
                                bool foundKey = false;
                                foreach(DataRow testRow in contrastAttachments.DestinationDataTable.Rows)
                                {
                                    int DstAttachID = TransferHelper.ConvertToInt(testRow["ATTACHMENTID"]);
                                    if(ATTACHMENTID == DstAttachID)
                                        foundKey = true;
                                    if(DstAttachID > i)
                                        i = DstAttachID;
                                }
                                foreach (SingleRowTableContrast.TransferRowInfo srcInfo in contrastAttachments.Rows)
                                {
                                    int SrcAttachID = TransferHelper.ConvertToInt(srcInfo.GetSourceValue("ATTACHMENTID"));
                                    if(SrcAttachID > i)
                                        i = SrcAttachID;
                                }
                                if(foundKey)
                                {
                                    i += 1; 
                                    attachmentInfo.SetMergeValue("ATTACHMENTID", Convert.ToString(i));
                                }

                                // An attachment carrying internal facility ID "0" takes facIntId
                                // when one is known.
                                if(attachmentInfo.GetCurrentValue("FACILITY_INTERNAL_ID").Equals("0") && facIntId.Length > 0)
                                {
                                    attachmentInfo.SetMergeValue("FACILITY_INTERNAL_ID", facIntId);
                                }

                            }
                            else
                            {
                                // Attachments that already exist in the destination are not
                                // overwritten.
                                attachmentInfo.PerformTransfer = false;
                            }
                        }
                        contrastAttachments.Save();
                    }
                }
#endregion

#region Letter Historys
                using (SingleRowTableContrast contrastLetterHistory = GetSingleRowTableContrast("LETTHIST", "EVENTID = '" + SqlText(eventID) + "'"))
                {
                    foreach (SingleRowTableContrast.TransferRowInfo attachmentInfo in contrastLetterHistory.Rows)
                    {
                        // Letter history rows that exist in the destination are kept as they are;
                        // only new rows are left to transfer.
                        if (!attachmentInfo.DestinationEmpty)
                        {
                            attachmentInfo.PerformTransfer = false;
                        }
                        // On an Oracle destination, an empty or missing LETTERORIGIN is set to
                        // "SA".
                        if (string.IsNullOrEmpty(attachmentInfo.GetCurrentValue("LETTERORIGIN")) && _destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                        {
                            attachmentInfo.SetMergeValue("LETTERORIGIN", "SA");
                        }
                    }
                    contrastLetterHistory.Save();
                }
#endregion

             // A FACTYPE starting with "22" marks a CLIA survey; bCLIA is set even when SURV1557
             // has no row, and it drives the CLIA record after the commit.
             if (facTypeNum.Substring(0,2) == "22")
                {
                    bCLIA = true;
#region Clia Survey
                    // SURV1557 is keyed by the four-character TRACKID, with trailing spaces
                    // trimmed from the stored EVENTID.
                    using (SingleRowTableContrast contrastCliaSurv = GetSingleRowTableContrast("SURV1557", "rtrim(EVENTID) = '" + SqlText(eventID.Substring(0, 4)) + "'"))
                    {
                        if (contrastCliaSurv.Rows.Count > 0) // Some people just....didn't send this one over.
                        {
                            // Both validation switches are reset to "0" on the merged row,
                            // whatever either side held.
                            contrastCliaSurv.Rows[0].SetMergeValue("SRV1557_VLDTD_SW", "0");
                            contrastCliaSurv.Rows[0].SetMergeValue("SPCLTY_VLDTD_SW", "0");
                            if (contrastCliaSurv.Rows[0].GetCurrentValue("FAC_INTRNL_ID").Equals("0") && facIntId.Length > 0)
                            {
                                contrastCliaSurv.Rows[0].SetMergeValue("FAC_INTRNL_ID", facIntId);
                            }
                            // The extra-destination-rows option is set on this contrast and on
                            // SURV197 below, and on no other table in this method.
                            contrastCliaSurv.DeleteExtraDestinationRowsOnSave = true; // CLIA
                            ShowSingleRowMergeDlgIfApplicable(contrastCliaSurv.Rows[0], string.Format(
                                "Merge fields for survey {0}", eventID
                                ));
                            contrastCliaSurv.Save();

                        }
                    }
#endregion                  
                }

                #region Fire Safety Survey
                using (SingleRowTableContrast contrastSurv197 = GetSingleRowTableContrast("SURV197", "EVENTID = '" + SqlText(eventID) + "'"))
                {
                    if (contrastSurv197.Rows.Count > 0)
                    {
                        contrastSurv197.DeleteExtraDestinationRowsOnSave = true; // SF
                        ShowSingleRowMergeDlgIfApplicable(contrastSurv197.Rows[0], string.Format(
                            "Merge fields for survey {0}", eventID
                            ));
                        contrastSurv197.Save();
                    }
                }
                #endregion

                #region ACO WORK
                // SURVEY_LAST_EDIT is carried only into an AccessLocal destination.
                if (_destination.Database.DatabaseType == DatabaseTypes.AccessLocal)
                {
                    using (SingleRowTableContrast contrast = GetSingleRowTableContrast("SURVEY_LAST_EDIT", "EVENTID = '" + SqlText(eventID) + "'"))
                    {
                        contrast.Save();
                    }
                }
                #endregion

                // General tables move once per batch: the first survey to get here sets the shared
                // flag, and if that same survey rolls back, the flag is cleared so a later survey
                // tries again.
                if (!parms.GeneralTablesHaveBeenTransferred)
                {
#region Injunctions
                    if (_destination.Database.DatabaseType != DatabaseTypes.ORACLE)
                    {
                        // TAG_INJUNCTION is contrasted with an empty filter, so it is not tied to
                        // this survey.
                        using (SingleRowTableContrast contrastTagInjunction = GetSingleRowTableContrast("TAG_INJUNCTION", ""))
                        {
                            foreach (SingleRowTableContrast.TransferRowInfo attachmentInfo in contrastTagInjunction.Rows)
                            {
                                if (!attachmentInfo.DestinationEmpty)
                                {
                                    DateTime dtSrc = DateTime.Parse(attachmentInfo.GetSourceValue("LAST_UPDT"));
                                    DateTime dtDest = DateTime.Parse(attachmentInfo.GetDestinationValue("LAST_UPDT"));
                                    // A destination injunction updated at the same time as the
                                    // source or later is kept; a destination LAST_UPDT equal to
                                    // the source's skips the row.
                                    if (dtDest >= dtSrc)
                                    {
                                        attachmentInfo.PerformTransfer = false;
                                    }
                                }
                            }
                            // SimplifiedLogging is turned on before Save for this table only.
                            contrastTagInjunction.SimplifiedLogging = true;
                            contrastTagInjunction.Save();
                        }

                        if (_source.Database.DatabaseType == DatabaseTypes.ORACLE)
                        {
                            _source.ExecuteSQL("BEGIN asp_db_tools.CloseRemoteLink(true); END;");
                        }
                    }

                    // The flag is set even for an Oracle destination, where no general table is
                    // copied.
                    parms.GeneralTablesHaveBeenTransferred = true;
                    generalTablesMarked = true;
#endregion
                }

#endregion

#region Transfer Complaints
                // Complaints, MDS30, NGS and STAR records are handled by their own classes, each
                // of which receives this object.
                TransferComplaint tc = new TransferComplaint(this);
                tc.TransferIntakesForEventID(eventID);
#endregion

#region Transfer MDS30
                
                if (bMDS30)
                {
                    TransferMDS30 tm30 = new TransferMDS30(this);
                    // The MDS30 step is given the state, the internal facility ID and the source
                    // survey date.
                    tm30.SetTransferValues(facState, facIntId, surveyDate);
                    tm30.TransferRecords();

                    string sql1 = "";
                    if (_source.Database.DatabaseType == DatabaseTypes.ORACLE)
                    {
                        string siteLTCSPEnabled = "";
                        string sql = "SELECT value FROM alpinesetup WHERE id = 'ALL' AND appid = 'ALL' AND settingtype = 'LTCSP' AND setting = 'ROCompEnabled' ";
                        using (DataTable loDt = AppData.Instance.Database.GetDataTable(sql, CommandType.Text))
                        {
                            if (loDt.Rows.Count > 0)
                            {
                                siteLTCSPEnabled = loDt.Rows[0]["value"].ToString();
                            }
                        }

                        if(siteLTCSPEnabled == "Y")
                        {
                            sql1 = string.Format(
                                @" select eventid from survey where eventid = '{0}' and ( " +
                                @"   (survcateg like '%I%')  " +
                                " OR  " +
                                @"   (survcateg like '%E%')  " +
                                " OR  " +
                                @"   (survcateg like '%C%'   " +
                                @"   AND 0 < (Select Count(0) from NGS_SRVY where NGS_SRVY.EVNT_ID = SURVEY.EVENTID)   " +
                                @"   ) " +
                                @" ) and eventseq = '1' and onsite_srvy_name is null "
                            , SqlText(eventID));
                        }
                        else
                        {
                            sql1 = string.Format(
                                @" select eventid from survey where eventid = '{0}' and ( " +
                                @"   (survcateg like '%I%')  " +
                                @" OR  " +
                                @"   (survcateg like '%E%')  " +
                                @" OR  " +
                                @"   (survcateg like '%C%'   " +
                                @"   AND eventid in (select hlth_evnt_id from asp_fms_mstr,installation_option " +
                                @"                   where src_state_cd = state_id and fms_srvy_prpse_cd = 'A' " +
                                @"                   and state_evnt_id in " +
                                @"                       (select eventid from survey " +
                                @"                        where survcateg like '%I%' OR survcateg like '%E%') " +
                                @"                   ) " +
                                @"   ) " +
                                @" ) and eventseq = '1' and onsite_srvy_name is null "
                            , SqlText(eventID));
                        }
                    }
                    else
                    {
                        // Non-Oracle sources are tested only for an NGS_SRVY row.
                        sql1 = string.Format(" select evnt_id from ngs_srvy where evnt_id = '{0}' ", SqlText(eventID));
                    }

                    DataTable dt = _source.GetRODataTable(sql1);
                    // A matching row triggers the NGS transfer and sets IsLTCSP on the shared
                    // parameters; none of this runs unless bMDS30 survived the Regulations step.
                    if (dt.Rows.Count > 0)
                    {
                        TransferNGS transferNgs = new TransferNGS(this, eventID, facID, facIntId);
                        transferNgs.TransferRecords();
                        _transferParameters.IsLTCSP = true;
                    }
                }
#endregion

#region Transfer STAR
                TransferSTARViaSurvey tstarvs = new TransferSTARViaSurvey(this);
                tstarvs.TransferSTARByEventID(eventID);
#endregion

#region Add Facaudit Record

                if (_destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                {
                    // An audit row is written to an Oracle destination with the current employee
                    // ID and the facility.
                    string facauditsql = string.Format(
                        "insert into FACAUDIT (TABLENAME, ID, COLUMNNAME, COLTYPE, " +
                        "IDTYPE, CHANGEDATE, EMPLOYEEID, CHGREASDES, FACID) " +
                        "values ('SURVEY', '{0}', 'EVENTID', 'CHAR(6)', 'CHAR(6)', " +
                        "SYSDATE, '{1}', 'Survey Import', '{2}')"
                        , SqlText(eventID), AppData.Instance.EmployeeID, SqlText(facID));


                    _destination.ExecuteSQL(facauditsql);

                }

#endregion

                // contrastFac is disposed only on this success path.
                rowInfoFac = null;


                contrastFac.Dispose();
            }
            catch (Exception loEX)
            {
                // Every failure undoes all destination work for this survey, clears the shared
                // general-table flag if this call set it, and releases the survey locks on both
                // sides.
                _destination.Transaction.Rollback();
                if (generalTablesMarked)
                {
                    parms.GeneralTablesHaveBeenTransferred = false;
                }
                _source.Semaphores.ClearAll();
                _destination.Semaphores.ClearAll();

                // A single-survey cancel returns false so the batch continues; a cancel-all is
                // rethrown so TransferMultipleSurveys ends the batch.
                if (loEX is TransferCancelException)
                {
                    MessageBox.Show("Transfer of survey " + eventID + " aborted by user.");
                    return false;
                }
                else if (loEX is TransferCancelAllException)
                {
                    throw loEX;
                }

                // Other failures are wrapped with the event ID and shown to the user, and the
                // method returns false instead of throwing.
                Exception e = new Exception("Transfer of survey " + eventID + " failed.", loEX);
                ShowUserFriendlyException(e);
                return false;
            }

            HideStatus();

            // Unless NewTransferFile is set, the user reviews this survey's log and must press OK
            // to commit; any other answer rolls back like a failure, but shows no message.
            if (!parms.NewTransferFile)
            {
                FinalizeTransferDlg dlg = new FinalizeTransferDlg(_transferLog);
                DialogResult result = dlg.ShowDialog();
                dlg.Dispose();
                if (result != DialogResult.OK)
                {
                    _destination.Transaction.Rollback();
                    if (generalTablesMarked)
                    {
                        parms.GeneralTablesHaveBeenTransferred = false;
                    }
                    _source.Semaphores.ClearAll();
                    _destination.Semaphores.ClearAll();
                    return false;
                }
            }

            // Locks are released after this commit; the failure paths above release them on
            // rollback.
            _destination.Transaction.Commit();

#region Tell _transferParameters knows that this facility has been transfered.
            // Recorded only after the commit, so a later survey of the same facility in this batch
            // skips FACILITY and BUILDINGS.
            parms.TransferredFacIDs.Add(facID);
#endregion

            if (bCLIA == true)
            {
                // The CLIA record added to the shared parameters carries the provider number, the
                // four-character TRACKID and the internal facility ID.
                CLIATransferInfo lsFOI = default(CLIATransferInfo);
                lsFOI.ProvNum = provNum;
                lsFOI.TrackID = eventID.Substring(0,4);
                lsFOI.FacIntID = facIntId;
                parms.SuccessfulCLIATransfers.Add(lsFOI);
                if (_destination.Database.DatabaseType.Equals(DatabaseTypes.ORACLE))
                {
                    if (isPrimarySurvey == true)
                    {
                        // The remote update runs after the commit and outside the try block, using
                        // the source exit date, so an exception here goes to the caller.
                        using (OracleCommand cmd = (OracleCommand)_destination.Database.GetCommand(_destination.Connection, "asp_clia_pkg.Updt_COVID_From_State@BRAVILIO.WORLD", CommandType.StoredProcedure))
                        {
                            cmd.Parameters.Add("inPrvdrNum", OracleType.VarChar).Value = provNum;
                            cmd.Parameters.Add("inSrvyExitDt", OracleType.DateTime).Value = exit;
                            cmd.ExecuteNonQuery();
                        }

                        // Closes the remote link once the stored procedure call has finished.
                        _destination.ExecuteSQL("BEGIN asp_db_tools.CloseRemoteLink(true); END;");
                    }
                }
            }

            // On the success path, locks are released only after everything above has finished,
            // including the remote call.
            _source.Semaphores.ClearAll();
            _destination.Semaphores.ClearAll();

            return true;
        }
    }
}
