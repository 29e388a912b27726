/*
 * Transfers DBPATCH rows from a source datasource into a destination and, on the SybaseASA
 * database type, installs the patches that have not been installed yet. CheckPatchFileVersion
 * reads the source's patch versions so a caller can confirm that patches exist for the running
 * version. TransferCurrentDBPatch copies the missing rows inside a destination transaction and
 * commits it. Only after that commit does it call RunASEDBPatch and then the registration
 * transfer. RunASEDBPatch opens its own connection, runs each pending SQL script or JAR install in
 * order, and records the result in INSTLD_SW.
 */
using System;
using System.Data;
using Zallenix.Core;
using Zallenix.Db;
using Zallenix.WinformsControls;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Relies on the _source, _destination, _transferParameters and _transferLog members from
    /// TransferParent; the parameters are cast to TransferDBPatchParameters when a transfer runs.
    /// </summary>
    public class TransferDBPatch : TransferParent
    {
        #region Constructor
        public TransferDBPatch(TransferDatasource inSource, TransferDatasource inDestination, TransferDBPatchParameters inParams)
            : base(inSource, inDestination, inParams)
        {
        }
        #endregion

        /// <summary>
        /// Verify the highest DBPATCH version is greater than or equal to the app version.
        /// </summary>
        /// <returns>True if the check succeeds, false otherwise (file has a version tag less than the one passed in).  
        /// Exceptions are handled internally with error messages.</returns>
        public bool CheckPatchFileVersion(BravilioVersion currentAppVerID)
        {
            try
            {
                //Get all the patch file app versions (no replicated versions in that field, so don't worry about dups)
                DataTable table = _source.GetRODataTable("select distinct APP_VRSN_NUM from DBPATCH");

                //Find the max version
                BravilioVersion maxVersion = new BravilioVersion("0.0.0.0");
                foreach (DataRow row in table.Rows)
                {
                    BravilioVersion rowVersion = new BravilioVersion(row["APP_VRSN_NUM"].ToString());
                    if (rowVersion > maxVersion && rowVersion <= currentAppVerID)
                        maxVersion = rowVersion;
                }

                //Return should be okay if we found at least the app version
                if (maxVersion < currentAppVerID)
                    return false;
            }
            catch (Exception e)
            {
                // Any read or parse failure is shown to the user and reported as a failed check
                // instead of being thrown.
                Exception exception = new Exception("Could not verify patch file version.", e);
                ShowUserFriendlyException(exception);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Transfer the DBPATCH records that go with the passed app version into the destination.
        /// </summary>
        /// <param name="currentAppVerID">M.m.p.b application version in major-value format.</param>
        /// <returns>True if run succeeded, false otherwise.  Exceptions thrown by underlying table functions caught and explained
        /// in a friendly error message.</returns>
        public bool TransferCurrentDBPatch(BravilioVersion currentAppVerID, bool bPatchAllVns)
        {
            // The transaction starts before the try block, so the catch block can always roll it
            // back, including when the user cancels.
            _destination.BeginTransaction();

            _transferLog = new TransferLog();

            TransferDBPatchParameters parameters = (TransferDBPatchParameters)_transferParameters;

            try
            {
                // Delete any "hanging" records in the destination database.
                if (_destination.Database.DatabaseType == DatabaseTypes.SybaseASA)
                {
                    string sqlString = null;
                    // Removes destination patches whose INSTLD_SW is '0' or null, meaning they
                    // failed or were never installed. Because rows already in the destination are
                    // skipped below, without this delete those patches would never be copied
                    // again.
                    sqlString = "IF EXISTS (SELECT * FROM DBO.SYSOBJECTS WHERE NAME = 'DBPATCH' AND TYPE = 'U') DELETE FROM DBPATCH WHERE (RTRIM(INSTLD_SW) ='0' or INSTLD_SW is null)";

                    _destination.ExecuteSQL(sqlString);
                }


                // Build the WHERE criteria based on the params object.
                string versionCriteria = "";
                // An empty criteria string applies no version filter, so every DBPATCH row is
                // compared when bPatchAllVns is true. Quotes in the version are doubled before it
                // is embedded in the SQL.
                if (!bPatchAllVns)
                    versionCriteria = "APP_VRSN_NUM = '" + currentAppVerID.FormatVersion().Replace("'", "''") + "'";

                using (SingleRowTableContrast tableContrast = GetSingleRowTableContrast("DBPATCH", versionCriteria))
                {
                    _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, String.Format("Processing DBPATCH for APP_VRSN_NUM {0}",
                        currentAppVerID.FormatVersion()));

                    foreach (SingleRowTableContrast.TransferRowInfo rowInfo in tableContrast.Rows)
                    {
                        //unlike lookup values, processes will ONLY transfer if they don't exist in the destination.

                        if (!rowInfo.DestinationEmpty)
                        {
                            // Patches are only added and never overwritten. Any row the
                            // destination already holds is excluded from the Save below and logged
                            // instead.
                            rowInfo.PerformTransfer = false;

                            // Log the records that are not included in the transfer
                            string message = String.Format("Patch ({0}-{1}) already exists in destination and will not be transferred",
                                rowInfo.GetSourceValue("PATCH_ITM_ID"),
                                rowInfo.GetSourceValue("DESC_TXT"));

                            ShowItemStatusMessage(message);
                            _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, message);
                        }
                    }

                    // Called after every row's PerformTransfer flag has been set, so the save sees
                    // the final choices.
                    tableContrast.Save();
                }

                // Send the transfer log to the log file on disk if one was specified.
                if (parameters.LogFile != null)
                    _transferLog.OutputToStream(parameters.LogFile);
            }
            catch (Exception e)
            {
                // Every failure undoes the partial transfer first. Then a user cancel returns
                // false quietly, a cancel-all is passed up to the caller, and any other error is
                // shown to the user.
                _destination.Transaction.Rollback();

                if (e is TransferCancelException)
                {
                    MessageBox.Show("Transfer of patch aborted by user.");
                    return false;
                }
                else if (e is TransferCancelAllException)
                {
                    throw e;
                }

                // If there was a problem, we clean up and present the error to the user so they know it didn't complete.
                Exception exception = new Exception("Transfer of patch failed.", e);
                ShowUserFriendlyException(exception);

                return false;
            }

            // Reached only when the copy succeeded. The commit happens before RunASEDBPatch
            // because that method reads DBPATCH through a separate connection.
            HideStatus();
            _destination.Transaction.Commit();


            // ADD THE APPLICABLE SYBASE SYSTEM PROCS TO THE SYSTEM PROCEDURE TABLE ON THE LOCAL DATABASE
            if (_destination.Database.DatabaseType == DatabaseTypes.SybaseASA)
            {
                // Exceptions thrown here or by TransferMultipleRegs leave the method after the
                // commit, so the copied patch rows stay in place even when installation fails.
                RunASEDBPatch(currentAppVerID, bPatchAllVns);

                TransferRegs tr = new TransferRegs(_source, _destination, new TransferRegsParameters());
                tr.TransferMultipleRegs();
            }

            return true;
        }

        public void RunASEDBPatch(BravilioVersion currentAppVerID, bool bPatchAllVns)
        {
            // Checks the application's own database type, not _destination's type.
            if (AppData.Instance.Database.DatabaseType == DatabaseTypes.SybaseASA)
            {
                DataTable table = null;
                TransferDatasource destinationDataSource = null;
                TemporaryDirectory tempDir = null;
                try
                {
                    SybaseConnectionInfo ci = new SybaseConnectionInfo();
                    ci.UserId = "aspadmin";
                    ci.Password = "<password>";
                    ci.ServerName = AppData.Instance.Database.ConnectionInfo.ServerName;
                    Zallenix.Db.Database db = new Database(ci);
                    // Opens a new connection to the application's server rather than using
                    // _destination, so the committed DBPATCH rows are read after the transfer and
                    // not before it.
                    destinationDataSource = TransferDatasource.InstantiateFromDatabase(db);

                    // OK so the issue is that because we don't have a database lock to do the transfer, sybase executes the selects before the
                    // updates are applied to the data.  So what we need to do is to build the query of the data to be updated after the update
                    // has been done.
                    if (!bPatchAllVns)
                    {
                        // Selects only patches with a null INSTLD_SW. The join to LOOKUPVALUES
                        // supplies VALDESC, which decides below whether a row is a SQL script or a
                        // JAR install.
                        table = destinationDataSource.GetRODataTable("select DBPATCH.*, VALDESC from DBPATCH, LOOKUPVALUES WHERE APP_VRSN_NUM = '" + currentAppVerID.FormatVersion().Replace("'", "''") + "' AND LOOKUPVALUES.TABLENAME='DBPATCH' AND LOOKUPVALUES.COLUMNNAME='CHG_TYPE_CD' AND RTRIM(LOOKUPVALUES.VALUE)=RTRIM(CHG_TYPE_CD) and INSTLD_SW is null ORDER BY DB_VRSN_NUM, OPRTN_SRT_CD, PATCH_ITM_NUM");
                    }
                    else
                    {
                        table = destinationDataSource.GetRODataTable("select CONVERT(int, left(APP_VRSN_NUM, locate(APP_VRSN_NUM, '.')-1)) MajVN, right(APP_VRSN_NUM, length(APP_VRSN_NUM) - locate(APP_VRSN_NUM, '.')) MinVN, DBPATCH.*, VALDESC from DBPATCH, LOOKUPVALUES WHERE LOOKUPVALUES.TABLENAME='DBPATCH' AND LOOKUPVALUES.COLUMNNAME='CHG_TYPE_CD' AND RTRIM(LOOKUPVALUES.VALUE)=RTRIM(CHG_TYPE_CD) and INSTLD_SW is null ORDER BY MajVN, CONVERT(int, left(right(APP_VRSN_NUM, length(APP_VRSN_NUM) - locate(APP_VRSN_NUM, '.')), locate(right(APP_VRSN_NUM, length(APP_VRSN_NUM) - locate(APP_VRSN_NUM, '.')) || '.', '.')-1)), MinVn, DB_VRSN_NUM, OPRTN_SRT_CD, PATCH_ITM_ID");
                    }

                    // Rows run in the query's order. The first failure marks that patch '0' and
                    // rethrows, which stops the loop and leaves the later rows with a null
                    // INSTLD_SW.
                    foreach (DataRow row in table.Rows)
                    {
                        string tmp = row["PATCH_SCRPT_TXT"].ToString();

                        if (tmp != null)
                        {
                            try
                            {
                                if (row["VALDESC"].ToString().Trim() == "SQL Script")
                                {
                                    // The script runs first and the row is marked '1' only after
                                    // it succeeds.
                                    destinationDataSource.ExecuteSQL(tmp);
                                    destinationDataSource.ExecuteSQL("update dbpatch set instld_sw='1' where patch_itm_id=" + row["PATCH_ITM_ID"].ToString());
                                }
                                else
                                {
                                    // Write To JAR file
                                    string jarFile = null;
                                    // Raw bytes of the archive. A value that is not a byte array
                                    // makes this cast throw, and the row is then marked failed
                                    // below.
                                    byte[] jarObject = (byte[])row["JAR_FIL_OBJ"];

                                    // One temporary directory is created on first need and shared
                                    // by all JAR rows; the finally block disposes of it.
                                    if (tempDir == null)
                                        tempDir = new TemporaryDirectory();

                                    // The trailing separator ensures the prefix check below
                                    // matches whole directory names. A name like "..\x.jar"
                                    // resolves outside the base directory and is rejected.
                                    string baseDir = Path.GetFullPath(tempDir.Path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
                                    jarFile = Path.GetFullPath(Path.Combine(baseDir, row["JAR_FILE_NAME"].ToString()));
                                    if (!jarFile.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
                                        throw new Exception("JAR file name '" + row["JAR_FILE_NAME"] + "' is not a valid file name.");

                                    FileStream stream = File.Create(jarFile);
                                    stream.Write(jarObject, 0, jarObject.Length);
                                    stream.Close();

                                    try
                                    {
                                        // The stored script text is followed by the quoted path of
                                        // the written file, with any single quotes in the path
                                        // doubled.
                                        destinationDataSource.ExecuteSQL(tmp + " '" + jarFile.Replace("'", "''") + "'");
                                        destinationDataSource.ExecuteSQL("update dbpatch set instld_sw='1' where patch_itm_id=" + row["PATCH_ITM_ID"].ToString());
                                    }
                                    catch (Exception e)
                                    {
                                        //Capture the java error #52W06 and restart java
                                        if (e.Message.ToLower().Contains("external environment cannot be started"))
                                        {
                                            // For this message, the code waits half a second,
                                            // stops and restarts Java, retries the install, and
                                            // then sets INSTLD_SW to '1' for the row. Any other
                                            // error is rethrown.
                                            Thread.Sleep(500);
                                            destinationDataSource.ExecuteSQL("stop java");
                                            destinationDataSource.ExecuteSQL("start java");
                                            destinationDataSource.ExecuteSQL(tmp + " '" + jarFile.Replace("'", "''") + "'");
                                            destinationDataSource.ExecuteSQL("update dbpatch set instld_sw='1' where patch_itm_id=" + row["PATCH_ITM_ID"].ToString());
                                        }
                                        else
                                        {
                                            throw e;
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                // Marks the patch failed before rethrowing. The next transfer's
                                // cleanup deletes rows marked '0', so the patch can be copied and
                                // tried again.
                                destinationDataSource.ExecuteSQL("update dbpatch set instld_sw='0' where patch_itm_id=" + row["PATCH_ITM_ID"].ToString());
                                throw new Exception("Patch title: Loading " + row["DESC_TXT"].ToString() + " did not complete successfully.", e);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Wraps every install error in one message for the user and keeps the original
                    // error as the inner exception.
                    throw new Exception("Error installing patch.  Please retry import or call customer support.", e);
                }
                finally
                {
                    // Runs on success and on failure, closing the separate connection and removing
                    // the temporary JAR files.
                    if (destinationDataSource != null)
                        destinationDataSource.Dispose();

                    if (tempDir != null)
                        tempDir.Dispose();
                }
            }
        }
    }
}
