/*
 * Copies PERSONNEL rows from the source datasource to the destination inside a destination
 * transaction. Each copy goes through a SingleRowTableContrast: values are chosen per column with
 * UseSource or SetMergeValue, then Save writes them. When an incoming login already belongs to
 * another destination staff member, a Yes/No/Cancel prompt decides which record keeps it.
 * TransferAll and SynchPersonnel collect per-row outcomes in a local TransferLog and commit only
 * if the user confirms the FinalizeTransferDlg, rolling back otherwise. TransferByStaffID handles
 * a chosen set of IDs in one contrast and reports a count. Every method calls BeginTransaction on
 * the destination before any read or write.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using System.Data;
using Zallenix.Db;
using Zallenix.Core;
using Zallenix.WinformsControls;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Inherits _source, _destination, _transferParameters, _transferLog, the status helpers and
	/// GetSingleRowTableContrast from TransferParent.
	/// </summary>
	public class TransferPersonnel: TransferParent
	{
		protected StringCollection			_m_scStaffIDs;

		#region Constructors
		public TransferPersonnel(TransferDatasource inSource, TransferDatasource inDestination, TransferParameters inParams) :
			base(inSource, inDestination, inParams)
		{
		}
		#endregion Constructors

		#region Public_Methods
		/// <summary>
		/// Returns true only after Commit. It returns false on rollback, on user abort, on failure,
		/// or when the database pair is not MSAccess to OracleDataAccess.
		/// </summary>
		public bool TransferAll()
		{
			ShowOverallStatusMessage("Transferring All Personnel...");
			
			try
			{
				_destination.BeginTransaction();

				// The shared _transferLog is only created here. Messages from this method go to
				// the local log below.
				if(_transferLog == null)
				{
					_transferLog = new TransferLog();
				}

				// Every source row adds exactly one message, success or error, to this log. Its
				// row count therefore equals the number of source staff rows.
				TransferLog log = new TransferLog();

				// Stg 10 only support transfer between Access and ORACLE
				if ((DatabaseTypes.MSAccess == _source.Database.DatabaseType && DatabaseTypes.OracleDataAccess == _destination.Database.DatabaseType))
				{
					int userCnt = 0;
					DataTable rowTable = null;
					string sql = "Select STAFFID, STAFFNM From PERSONNEL";

					rowTable = _source.GetRODataTable(sql);

					foreach(DataRow row in rowTable.Rows)
					{
                        try
                        {
                            // EscapeSqlValue doubles single quotes, so O'Neil becomes the filter
                            // STAFFID = 'O''Neil'.
                            string queryString = "STAFFID = '" + EscapeSqlValue((string)row["STAFFID"]) + "'";

                            SingleRowTableContrast src = GetSingleRowTableContrast("PERSONNEL", queryString);

                            using (src)
                            {
                                foreach (SingleRowTableContrast.TransferRowInfo rowInfo in src.Rows)
                                {
                                    // An empty login skips the collision check, so the login
                                    // column is given no explicit choice for this row.
                                    string loginID = rowInfo.GetSourceValue("ASE_USER_LOGIN_TXT");

                                    if (loginID.Length > 0)
                                    {
                                        // Searches the destination for a different staff member
                                        // holding the same login. The STAFFID <> clause keeps the
                                        // row's own destination copy from counting as a clash.
                                        string sBase = "Select STAFFID, STAFFNM From PERSONNEL Where ASE_USER_LOGIN_TXT = '{0}' And STAFFID <> '{1}'";
                                        string sLoginSql = string.Format(sBase, EscapeSqlValue(rowInfo.GetSourceValue("ASE_USER_LOGIN_TXT")), EscapeSqlValue(rowInfo.GetSourceValue("STAFFID")));

                                        DataTable loginTable = null;
                                        loginTable = _destination.GetRODataTable(sLoginSql);

                                        if (loginTable.Rows.Count > 0)
                                        {
                                            // When several destination rows share the login, only
                                            // the first is offered in the prompt.
                                            DataRow existRow = loginTable.Rows[0];
                                            string importStaffName = string.Format("{0} ({1})", rowInfo.GetSourceValue("STAFFNM"), rowInfo.GetSourceValue("STAFFID"));
                                            string exportStaffName = string.Format("{0} ({1})", existRow["STAFFNM"], existRow["STAFFID"]);

                                            string sMsg = "The imported surveyor record for {0} has the same ASE-Q Login as the existing surveyor record for {1}.\n\nShould the ASE-Q Login be assigned to {2}? If Yes, the ASE-Q Login for {3} will be blanked. If No, the login id for {4} will be blanked.";
                                            // The placeholders reuse names: {0}, {2} and {4} are
                                            // the incoming staff member, and {1} and {3} are the
                                            // existing one.
                                            string msg = string.Format(sMsg, importStaffName, exportStaffName, importStaffName, exportStaffName, importStaffName);

                                            DialogResult result = MessageBox.Show(msg, "Duplicate ASE-Q Login", MessageBoxButtons.YesNoCancel);

                                            // Yes keeps the incoming login and sets the other
                                            // record's login to NULL in the destination. No blanks
                                            // the incoming login instead.
                                            if (result == DialogResult.Yes)
                                            {
                                                rowInfo.UseSource("ASE_USER_LOGIN_TXT");

                                                _destination.ExecuteSQL("Update PERSONNEL set ASE_USER_LOGIN_TXT = NULL Where STAFFID = '" + EscapeSqlValue(existRow["STAFFID"]) + "'");
                                            }
                                            else if (result == DialogResult.No)
                                            {
                                                rowInfo.SetMergeValue("ASE_USER_LOGIN_TXT", "");
                                            }
                                            else
                                            {
                                                // This throw is caught by the per-row catch below.
                                                // The row is logged as an error and the loop
                                                // continues with the next staff record.
                                                throw new TransferCancelException();
                                            }

                                        }
                                        else
                                        {
                                            rowInfo.UseSource("ASE_USER_LOGIN_TXT");
                                        }
                                    }

                                    // The five permission switches are always taken from the
                                    // source, whether or not a login clash occurred.
                                    rowInfo.UseSource("VW_ASMT_SW");
                                    rowInfo.UseSource("VW_QIS_SW");
                                    rowInfo.UseSource("VW_CMPLNT_SW");
                                    rowInfo.UseSource("ASE_ADMIN_SW");
                                    rowInfo.UseSource("ASE_PRMT_ACS_SW");
                                }

                                // userCnt counts only rows whose Save returned without throwing.
                                src.Save();
                                userCnt++;

                                log.Add(TransferLog.LogMessageType.Information, "Successfully Transfered " + row["STAFFID"] + "(" + row["STAFFNM"] + ")");
                            }
                        }
						catch
						{
							// Any exception for this row, including a cancelled prompt, becomes
							// one error entry. Rows already saved stay pending in the open
							// transaction.
							log.Add(TransferLog.LogMessageType.Error, "Error during Transfer of " + row["STAFFID"] + "(" + row["STAFFNM"] + ")");
						}
					}

					TransferParent.HideStatus();

					// Because every row logs a message, the dialog appears whenever the source had
					// rows. For example, 3 source rows give 3 messages. The plain summary box
					// below is reached only with zero source rows, so it reports 0 users.
					if(log._messageTable.Rows.Count > 0)
					{
						FinalizeTransferDlg finTransDlg = new FinalizeTransferDlg(log);
						DialogResult dialogResult = finTransDlg.ShowDialog();
						finTransDlg.Dispose();

						if(dialogResult != DialogResult.OK)
						{
							// Rollback discards every saved row and any login set to NULL during
							// this run.
							_destination.Transaction.Rollback();
						
							return false;
						}
					}
					else
					{
                        // The wording follows TransferType: Import gives "imported", anything else
                        // gives "exported".
                        string msg = "User " + ((GeneralTransferType.Import == _transferParameters.TransferType) ? "import" : "export") +
                            " successful.\n" + userCnt + " users " + ((GeneralTransferType.Import == _transferParameters.TransferType) ? "imported" : "exported");

                        MessageBox.Show(msg);
					}

					_destination.Transaction.Commit();

					return true;
				} 
				_destination.Transaction.Rollback();
			}
			catch(Exception theEx)
			{
				if(_destination.Transaction != null)
				{
					_destination.Transaction.Rollback();
				}

				// Only TransferCancelAllException gets the abort message. Every other exception is
				// wrapped and shown below.
				if(theEx is TransferCancelAllException)
				{
					MessageBox.Show("Transfer of personnel aborted by user.");
					
					return false;
				}

				TransferParent.HideStatus();

                // The original exception is kept as the inner exception so its details reach
                // ShowUserFriendlyException.
                Exception exceptionToShow = new Exception("ASE User Transfer failed.", theEx);

				TransferParent.ShowUserFriendlyException(exceptionToShow);
			}
			
			return false;
		}

		/// <summary>
		/// Accepts either Oracle to MSAccess or MSAccess to OracleDataAccess. All requested IDs are
		/// handled in one contrast and one Save.
		/// </summary>
		public bool TransferByStaffID(StringCollection staffIDs)
		{
			ShowOverallStatusMessage("Transferring Personnel...");
            
			try
			{
				_destination.BeginTransaction();
        
				if(_transferLog == null)
				{
					_transferLog = new TransferLog();
				}

                if (DatabaseTypes.Oracle == _source.Database.DatabaseType && DatabaseTypes.MSAccess == _destination.Database.DatabaseType ||
					DatabaseTypes.MSAccess == _source.Database.DatabaseType && DatabaseTypes.OracleDataAccess == _destination.Database.DatabaseType)
				{
					string queryString = "";
					int userCnt = 0;

					// IDs A1 and B'2 give the list 'A1', 'B''2', which becomes STAFFID In ('A1',
					// 'B''2').
					foreach(string staffID in staffIDs)
					{
						if(queryString.Length > 0)
						{
							queryString += ", ";
						}

						queryString += "'" + EscapeSqlValue(staffID) + "'";
					}

					queryString = "STAFFID In (" + queryString + ")";

					SingleRowTableContrast src = GetSingleRowTableContrast("PERSONNEL", queryString);

					using(src)
					{
						// The reported count is the number of matched rows, taken before any
						// prompt or Save.
						userCnt = src.Rows.Count;

						foreach(SingleRowTableContrast.TransferRowInfo rowInfo in src.Rows)
						{
							string loginID = rowInfo.GetSourceValue("ASE_USER_LOGIN_TXT");
                            
							// Unlike TransferAll, only the login column gets an explicit choice
							// here. The permission switches are left untouched.
							if(loginID.Length > 0)
							{
								string sLoginSql = string.Format("Select STAFFID, STAFFNM From PERSONNEL Where ASE_USER_LOGIN_TXT = '{0}' And STAFFID <> '{1}'", EscapeSqlValue(loginID), EscapeSqlValue(rowInfo.GetSourceValue("STAFFID")));
                                
								DataTable loginTable = null;

								loginTable = _destination.GetRODataTable(sLoginSql);

								if(loginTable.Rows.Count > 0)
								{
									DataRow existRow = loginTable.Rows[0];

									string importStaffName = string.Format("{0} ({1})", rowInfo.GetSourceValue("STAFFNM"), rowInfo.GetSourceValue("STAFFID"));
									string exportStaffName = string.Format("{0} ({1})", existRow["STAFFNM"], existRow["STAFFID"]);

									string sMsg = "The imported surveyor record for {0} has the same ASE-Q Login as the existing surveyor record for {1}.\n\nShould the ASE-Q Login be assigned to {2}? If Yes, the ASE-Q Login for {3} will be blanked. If No, the login id for {4} will be blanked.";
									string dupMsg = string.Format(sMsg, importStaffName, exportStaffName, importStaffName, exportStaffName, importStaffName);

									DialogResult result = MessageBox.Show(dupMsg, "Duplicate ASE-Q Login", MessageBoxButtons.YesNoCancel);

									if(result == DialogResult.Yes)
									{
										rowInfo.UseSource("ASE_USER_LOGIN_TXT");

										_destination.ExecuteSQL("Update PERSONNEL set ASE_USER_LOGIN_TXT = NULL Where STAFFID = '" + EscapeSqlValue(existRow["STAFFID"]) + "'");
									}
									else if(result == DialogResult.No)
									{
										rowInfo.SetMergeValue("ASE_USER_LOGIN_TXT", "");
									}
									else
									{
										// There is no per-row catch in this method. The exception
										// reaches the outer catch, which rolls back and ends the
										// transfer with the abort message.
										throw new TransferCancelException();
									}
                        
								}
								else
								{
									rowInfo.UseSource("ASE_USER_LOGIN_TXT");
								}
							}
						} // End 'foreach(SingleRowTableContrast.TransferRowInfo rowInfo in src.Rows)'
			
						// A single Save writes every row after all prompts are answered. An
						// exception raised before this point means nothing from the contrast is
						// saved.
						src.Save();
					} // End 'using(src)'

					TransferParent.HideStatus();

					string msg = "User " + ((GeneralTransferType.Import == _transferParameters.TransferType) ? "import" : "export") +
						" successful.\n" + userCnt + " user(s) " + ((GeneralTransferType.Import == _transferParameters.TransferType) ? "imported" : "exported");

					MessageBox.Show(msg);
					_destination.Transaction.Commit();
			
					return true;
				}
				_destination.Transaction.Rollback();
			}
			catch(Exception theEx)
			{
				if(_destination.Transaction != null) _destination.Transaction.Rollback();
				if(theEx is TransferCancelException || theEx is TransferCancelAllException)
				{
					MessageBox.Show("Transfer of personnel aborted by user.");
					
					return false;
				}

				// Every other exception goes back to the caller.
				throw theEx;
			}
			
			return false;
		}

		/// <summary>
		/// Walks the staff already in the destination and re-saves each from the source. Returns
		/// true only after the user confirms and Commit runs.
		/// </summary>
		public bool SynchPersonnel()
		{
			ShowOverallStatusMessage("Synchronizing Surveyor Information with ACO...");

			// Hides the cancel-all control. This method reacts only to TransferCancelException.
			TransferParent._statusDialog.HideCancelAll();
			
			try
			{
				_destination.BeginTransaction();
				
				if(_transferLog == null)
				{
					_transferLog = new TransferLog();
				}
     
				TransferLog log = new TransferLog();

				// User is only allowed to sync from Oracle
				if(DatabaseTypes.Oracle == _destination.Database.DatabaseType)
				{
					TransferParent.HideStatus();
					MessageBox.Show("Unable to synchronize personnel on an Oracle database.");
					_destination.Transaction.Rollback();
     
					return false;
				} 
				{
						
					string queryString;

					DataTable checkTable = null;
					string sql = "Select STAFFID, STAFFNM From PERSONNEL";

					// The list comes from the destination, so only surveyors already stored
					// locally are refreshed.
					checkTable = _destination.GetRODataTable(sql);
					{
						// A null or empty table ends the method with a message and false.
						if(checkTable == null || checkTable.Rows.Count == 0)
						{
							TransferParent.HideStatus();
							System.Windows.Forms.MessageBox.Show("Could not locate any surveyors to synchronize.");
							_destination.Transaction.Rollback();

							return false;
						}
				
						int currRowCntr = 0;
						int totalRowCntr = checkTable.Rows.Count;

						foreach(DataRow row in checkTable.Rows)
						{
							currRowCntr++;

							// Null columns become empty strings, which are used both in the filter
							// and in log messages.
							string staffID = ((false == row.IsNull("STAFFID") ? (string)row["STAFFID"] : ""));
							string staffNM = ((false == row.IsNull("STAFFNM") ? (string)row["STAFFNM"] : ""));

							// The progress text reads like "3 of 10", followed by the surveyor's
							// name.
							ShowOverallStatusMessage("Synchronizing Surveyor Information with ACO...\n\r" + currRowCntr + " of " + totalRowCntr + "\n\r" + staffNM);
               
							try
							{
								queryString = "STAFFID = '" + EscapeSqlValue(staffID) + "'";
                                
								SingleRowTableContrast src = GetSingleRowTableContrast("PERSONNEL", queryString);

								using(src)
								{
									// An empty contrast means the source has no matching STAFFID.
									// It is logged as an error, and no Save is done.
									if(src.Rows.Count == 0)
									{
										log.Add(TransferLog.LogMessageType.Error, "Surveyor " + staffID + "(" + staffNM + ") not found on ACO Database.");
									}
									else
									{
										src.Save();

										log.Add(TransferLog.LogMessageType.Information, "Successfully Synchronized Surveyor " + staffID + "(" + staffNM + ")");
									}
								} // End 'using(src)'
							}
							catch(Exception errEx)
							{
								// A cancel on any single row ends the whole synchronization with
								// false. Later rows are not visited.
								if(errEx is TransferCancelException)
								{
									_destination.Transaction.Rollback();
									TransferParent.HideStatus();
									MessageBox.Show("Surveyor Synchronization cancelled by user.");
					
									return false;
								}

								// Other errors are logged with their message, and the loop moves
								// on to the next surveyor.
								log.Add(TransferLog.LogMessageType.Error, "Error during Synchronization of Surveyor " + staffID + "(" + staffNM + ", Error = " + errEx.Message + ")");
							}
						} // End 'foreach(DataRow row in checkTable.Rows)'
          
						TransferParent.HideStatus();

						// Unlike TransferAll, this dialog is always shown once the loop finishes,
						// even if every entry is an error.
						FinalizeTransferDlg finTransDlg = new FinalizeTransferDlg(log);
						finTransDlg.SetCaption("Successfully Synchronized Surveyor Information with ACO");

						DialogResult dialogResult = finTransDlg.ShowDialog();
						finTransDlg.Dispose();

						if(dialogResult != DialogResult.OK)
						{
							_destination.Transaction.Rollback();
					
							return false;
						}
        
						_destination.Transaction.Commit();
     
						return true;
					}
				}
			}
			catch(Exception theEx)
			{
				if(_destination.Transaction != null) _destination.Transaction.Rollback();
				// TransferCancelException raised outside the per-row try, such as from
				// BeginTransaction or the initial query, gets the same cancel message.
				if(theEx is TransferCancelException)
				{
					TransferParent.HideStatus();
					MessageBox.Show("Surveyor Synchronization cancelled by user.");
     
					return false;
				}

				TransferParent.HideStatus();
				TransferParent.ShowUserFriendlyException(theEx);
			}
			
			return false;
		}
		#endregion Public_Methods

		/// <summary>
		/// Makes a value fit inside a quoted SQL literal. Null gives an empty string, and each
		/// single quote is doubled, so a'b becomes a''b. A DBNull value converts to an empty string
		/// through ToString.
		/// </summary>
		private static string EscapeSqlValue(object value)
		{
			return (value == null) ? "" : value.ToString().Replace("'", "''");
		}
	}
}
