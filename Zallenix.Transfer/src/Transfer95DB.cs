/*
 * Copies the records of an Access survey database into an Oracle destination inside one
 * transaction, after checking the source's version, and lets the user approve or discard the
 * result before it is committed. Import drives the whole run. It checks both datasources and opens
 * the destination transaction. Then, table group by table group, it reads the source rows, decides
 * for each row with a destination lookup whether to insert it, and passes the inserts to the
 * nested db95Object. db95Object builds the new row from the destination table's schema and writes
 * it through a data adapter on that transaction. Most per-row failures and skips are written to a
 * TransferLog instead of stopping the run, while cancel requests and unhandled exceptions unwind
 * to one handler that rolls back. The status dialog is static and shared by all instances, and
 * every status update pumps the message loop and checks for cancel.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

using ADOX;

using Zallenix.Core;
using Zallenix.Db;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Imports a version 9.5 desktop survey database into the Oracle destination inside one
	/// transaction. Tables are loaded parents first, because every existence check queries the
	/// destination through the same open transaction and so sees rows inserted earlier in this run.
	/// </summary>
	public class Transfer95DB
	{
		// Data objects for transfer
		protected static TransferStateDlg _statusDialog;
		/// <summary>
		/// Only read from: every source query goes through GetRODataTable. VerifyDataSources
		/// requires it to be an Access database.
		/// </summary>
		protected TransferDatasource _source;
		/// <summary>
		/// Receives all inserts and answers all existence checks. Its Transaction is what Import
		/// rolls back or commits and what db95Object attaches its commands to.
		/// </summary>
		protected TransferDatasource _destination;
		/// <summary>
		/// Folder that holds the source database. It is empty by default, and Import skips the
		/// whole attachment step while it is empty, so set it through DBPath before calling Import.
		/// </summary>
		protected string _dbpath = "";

		/// <summary>
		/// Created once per instance. Import adds to it without clearing it first, so a second
		/// Import on the same instance would carry the first run's messages into the review dialog
		/// and into the saved file.
		/// </summary>
		protected TransferLog _transLog;

		/// <summary>
		/// Read by db95Object's constructor. There is no setter, so the pair of datasources is
		/// fixed when the instance is constructed.
		/// </summary>
		public TransferDatasource Source
		{
			get
			{
				return _source;
			}
		}

		/// <summary>
		/// db95Object takes its connection, transaction and database type from this datasource.
		/// </summary>
		public TransferDatasource Destination
		{
			get
			{
				return _destination;
			}
		}

		/// <summary>
		/// Path.Combine joins this folder with "Photos" and each photo's FILELOCATION, e.g. a path
		/// ending in Survey plus a file a.jpg gives Survey\Photos\a.jpg.
		/// </summary>
		public string DBPath
		{
			get
			{
				return _dbpath;
			}
			set
			{
				_dbpath = value;
			}
		}

		/// <summary>
		/// Shows a phase message and pumps the message loop so the dialog repaints and a Cancel
		/// click is seen. It can throw TransferCancelException through CheckForCancel.
		/// </summary>
		protected void ShowOverallStatusMessage(string inMessage)
		{
			// The dialog is created lazily and created again if the user closed it, because a
			// disposed form cannot be shown a second time.
			if (_statusDialog == null || _statusDialog.IsDisposed)
			{
				_statusDialog = new TransferStateDlg();
			}
			// Hide the Cancel All button
			_statusDialog.HideCancelAll();
			// Only the phase message hides the Cancel All button. The item message leaves the
			// buttons as they are.
			_statusDialog.Show();
			_statusDialog.OverallText = inMessage;
			// DoEvents handles pending clicks before the status is read, so a Cancel pressed
			// during a long query is noticed at the next status update.
			Application.DoEvents();
			CheckForCancel();
		}

		/// <summary>
		/// Shows a per-record message. Like the phase message, it is also a cancel checkpoint.
		/// </summary>
		protected void ShowItemStatusMessage(string inMessage)
		{
			// Same lazy creation as the phase message, so whichever status call comes first shows
			// the dialog.
			if (_statusDialog == null || _statusDialog.IsDisposed)
			{
				_statusDialog = new TransferStateDlg();
			}
			_statusDialog.Show();
			_statusDialog.ItemText = inMessage;
			Application.DoEvents();
			CheckForCancel();
		}

		/// <summary>
		/// Turns the user's button choice into an exception that unwinds the whole Import. Only
		/// TransferCancelException is caught there and rolled back by name.
		/// </summary>
		protected void CheckForCancel()
		{
			// Before any status message has been shown there is no dialog, and so nothing to
			// cancel.
			if (_statusDialog == null)
			{
				return;
			}
			// Check for cancel
			TransferStateDlg.TransferStatus transStatus = _statusDialog.GetTransferStatus();
			// Only CANCEL leads to the exception that Import reports as a user abort. Any status
			// other than CANCEL and CANCELALL lets the run go on.
			if (transStatus == TransferStateDlg.TransferStatus.CANCEL)
			{
				// Cancel out transfer process
				throw new TransferCancelException();
			}
			// Acknowledge cancel all flag
			else if (transStatus == TransferStateDlg.TransferStatus.CANCELALL)
			{
				// Import's handler does not check for TransferCancelAllException by name. It takes
				// the general path there: the transaction is rolled back and the exception is
				// passed to TransferParent.ShowUserFriendlyException.
				throw new TransferCancelAllException();
			}
		}

		/// <summary>
		/// Static because the dialog field is static. Import calls it before showing the review
		/// dialog and on a user cancel, and DoEvents lets the hide repaint at once.
		/// </summary>
		public static void HideStatus()
		{
			if (_statusDialog != null)
			{
				_statusDialog.Hide();
			}
			Application.DoEvents();
		}

		/// <summary>
		/// The source is expected to be an Access database and the destination an Oracle database;
		/// VerifyDataSources enforces this before any write.
		/// </summary>
		public Transfer95DB(TransferDatasource inSource, TransferDatasource inDestination)
		{
			// Only stores the datasources and creates a fresh log. No connection or transaction is
			// touched until Import runs.
			_source = inSource;
			_destination = inDestination;
			_transLog = new TransferLog();
		}

		/// <summary>
		/// Returns false without starting a transaction, so a rejected source leaves the
		/// destination untouched.
		/// </summary>
		protected bool VerifyDataSources()
		{
			// Let's make sure we have what we're supposed to have
			if (_source.Database.DatabaseType != DatabaseTypes.Access)
			{
				// A wrong datasource type returns false without a message box, unlike the version
				// check below, so the caller only sees Import return false.
				return false;
			}

			// The destination type matters beyond this check: the existence queries in Import
			// select from Dual and use NVL, and both are Oracle SQL.
			if (_destination.Database.DatabaseType != DatabaseTypes.Oracle)
			{
				return false;
			}

			// Make sure source is a 9.5 database
			DataTable dtTemp = null;
			// DBINFO must hold exactly one row whose VERSION is exactly "V.9.5.0". Any other
			// count, a null value, or a differently formatted string rejects the file.
			string strSQL = "Select VERSION From DBINFO";
			// This query runs before any transaction is opened, and VerifyDataSources is called
			// outside Import's try block. If the query itself throws, for example because DBINFO
			// is missing, the exception reaches Import's caller.
			dtTemp = _source.GetRODataTable(strSQL);
			// The short-circuit order matters here. The count test keeps Rows[0] from being read
			// on an empty table, and the IsNull test runs before the string cast.
			if (dtTemp.Rows.Count != 1
				|| dtTemp.Rows[0].IsNull("VERSION")
				|| (string)dtTemp.Rows[0]["VERSION"] != "V.9.5.0")
			{
				MessageBox.Show("Selected database is not a valid 9.5 Bravilio Survey Explorer database.", "Bravilio Survey Explorer 9.5 database import");
				return false;
			}
			return true;
		}

		// Escapes a value for use inside a quoted SQL literal
		private static string SqlValue(object inValue)
		{
			// Doubles every single quote, e.g. it's becomes it''s, so the value can sit between
			// quotes in the built SQL. Convert.ToString turns DBNull into an empty string, so a
			// null key ends up as '' in the query.
			return Convert.ToString(inValue).Replace("'", "''");
		}

		/// <summary>
		/// Returns true only when the user approves the log and the commit runs. Cancel, user
		/// rejection and log-save refusal roll back. Other exceptions are shown to the user and
		/// return false.
		/// </summary>
		public bool Import()
		{
			// Show Status dialog
			ShowOverallStatusMessage("Verifying Database...");
			// Recorded before verification, so the start time written to the log covers the whole
			// run.
			DateTime dtStart = DateTime.Now;
			// The check returns before the try block, so no transaction is begun for a rejected
			// source.
			if (!VerifyDataSources())
			{
				return false;
			}
			// The try spans from BeginTransaction to Commit. Any exception not caught by a per-row
			// handler ends up in the outer catch, which rolls back every row inserted so far.
			try
			{
				// Start transaction
				_destination.BeginTransaction();

				// Regulation sets
				ShowOverallStatusMessage("Importing Regulations...");
				// The same text runs on both sides. It reads the source rows to copy and the whole
				// destination REGS table to compare them against.
				string strSQL = "Select * from REGS";
				// Reused by every single-row check query further down. Each check overwrites it
				// before running.
				string strCheckSQL = "";
				// Only regulation sets inserted in this run are collected, so tags and facility
				// allowances are imported only for sets that were new to the destination.
				StringCollection colNewRegSets = new StringCollection();
				// Filled once below and reused as the IN list for both the TAGS query and the
				// ALLOWEDREGS query.
				string strRegSetList = "";
				// The destination REGS table is read once up front. Duplicate REGSETIDs within the
				// source are therefore not detected here, and a second insert fails and is logged.
				using (DataTable dtRegs = _source.GetRODataTable(strSQL))
				using (DataTable dtDestRegs = _destination.GetRODataTable(strSQL))
				{
					// Counts only successful inserts. Existing and failed sets are left out.
					int iRegsAdded = 0;
					foreach (DataRow drReg in dtRegs.Rows)
					{
						ShowItemStatusMessage("Importing Regulation Set " + drReg["REGSETID"]);
						bool bExists = false;
						// Each source row scans the whole destination snapshot, so the cost grows
						// with the product of the two row counts.
						foreach (DataRow drDestReg in dtDestRegs.Rows)
						{
							// Both casts need REGSETID to be non-null. A null raises
							// InvalidCastException outside the per-row try, and the outer handler
							// then rolls back the whole import.
							if ((string)drDestReg["REGSETID"] == (string)drReg["REGSETID"])
							{
								bExists = true;
								break;
							}
						}
						if (!bExists)
						{
							try
							{
								// A new db95Object is made for every row, each with its own table,
								// adapter and insert command.
								db95Object objReg = new db95Object(this);
								// The where clause is only used to fetch a schema with matching
								// rows; the new row is built from that table's columns.
								objReg.InsertRow("REGS", "Where REGSETID = '" + SqlValue(drReg["REGSETID"]) + "'");
								// Copies by destination column name, so every destination column
								// must also exist in the source row or the assignment throws and
								// is logged below.
								objReg.Row = drReg;
								// SaveRow sends the INSERT inside the open transaction. A
								// constraint failure throws into the catch below.
								objReg.SaveRow();
								// Recorded only after SaveRow succeeds, so a set whose insert
								// failed gets no tags or allowances.
								colNewRegSets.Add((string)drReg["REGSETID"]);
								iRegsAdded++;
							}
							catch (Exception ex)
							{
								// The message reads REG_TITLE from the source row, so the source
								// REGS table needs that column for the log line to be built.
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer Regulation Set " + drReg["REGSETID"] + "(" + drReg["REG_TITLE"] + ", " + ex.Message + ")");
							}
						}
					}
					// One summary line for the whole REGS table, written even when nothing was
					// added.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iRegsAdded + " Regulation Sets");
				}

				// Tags of the new regulation sets
				if (colNewRegSets.Count > 0)
				{
					// Runs only when at least one set was inserted, so the list never stays empty
					// where it is used.
					foreach (string strRegSet in colNewRegSets)
					{
						if (strRegSetList.Length > 0)
						{
							strRegSetList += ", ";
						}
						// Builds a quoted IN list, e.g. sets A and B give 'A', 'B'. It is only
						// built when at least one set was added, since an empty IN () is not valid
						// SQL.
						strRegSetList = strRegSetList + "'" + SqlValue(strRegSet) + "'";
					}
					// The destination snapshot is read once before the loop. Two source rows with
					// the same REGSETID and TAG are therefore both attempted, and the failure of
					// the second insert is logged.
					strSQL = "Select * From TAGS Where REGSETID IN (" + strRegSetList + ") Order By REGSETID, TAG";
					using (DataTable dtTags = _source.GetRODataTable(strSQL))
					using (DataTable dtDestTags = _destination.GetRODataTable(strSQL))
					{
						// The query is ordered by REGSETID so the per-set count can be logged each
						// time the set changes.
						string strCurrentRegSet = "";
						int iTagsAdded = 0;
						// Rows come ordered by REGSETID, then TAG, so all tags of one set are next
						// to each other.
						foreach (DataRow drTag in dtTags.Rows)
						{
							// The first row starts the first group; the count is flushed only when
							// a later row belongs to a different set.
							if (strCurrentRegSet.Length == 0)
							{
								strCurrentRegSet = (string)drTag["REGSETID"];
							}
							else if (strCurrentRegSet != (string)drTag["REGSETID"])
							{
								// Example: source rows A/1, A/2 and B/1 log "Added 2 tags for
								// Regulation Set A" when row B/1 is reached. The counter then
								// restarts at zero for B.
								_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iTagsAdded + " tags for Regulation Set " + strCurrentRegSet);
								strCurrentRegSet = (string)drTag["REGSETID"];
								iTagsAdded = 0;
							}
							// The item text shows only the set, not the tag, so it changes once
							// per group.
							ShowItemStatusMessage("Importing Regulation Set " + drTag["REGSETID"]);
							bool bExists = false;
							foreach (DataRow drDestTag in dtDestTags.Rows)
							{
								// Matches on both key columns, because the snapshot holds the tags
								// of every set in the list.
								if ((string)drDestTag["REGSETID"] == (string)drTag["REGSETID"] && (string)drDestTag["TAG"] == (string)drTag["TAG"])
								{
									bExists = true;
									break;
								}
							}
							if (!bExists)
							{
								try
								{
									db95Object objTag = new db95Object(this);
									// Both key values go through SqlValue, so a quote in a tag
									// name cannot end the literal early.
									objTag.InsertRow("TAGS", "Where REGSETID = '" + SqlValue(drTag["REGSETID"]) + "' AND TAG = '" + SqlValue(drTag["TAG"]) + "'");
									objTag.Row = drTag;
									objTag.SaveRow();
									iTagsAdded++;
								}
								catch (Exception ex)
								{
									// The message reads TITLE from the source tag row, so that
									// column must exist for the log line to be built.
									_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer Tag " + drTag["TAG"] + "(" + drTag["TITLE"] + ") for Regulation Set " + drTag["REGSETID"] + "(" + ex.Message + ")");
								}
							}
						}
					}
				}

				// Facility type allowances of the new regulation sets
				if (colNewRegSets.Count > 0)
				{
					// Uses the IN list built for the tags, so it covers only sets inserted in this
					// run.
					strSQL = "Select * From ALLOWEDREGS Where REGSETID IN (" + strRegSetList + ") Order By REGSETID, FACTYPE";
					using (DataTable dtAllowed = _source.GetRODataTable(strSQL))
					using (DataTable dtDestAllowed = _destination.GetRODataTable(strSQL))
					{
						int iAllowedAdded = 0;
						foreach (DataRow drAllowed in dtAllowed.Rows)
						{
							// The item text names the set. With several allowances per set, the
							// same text repeats.
							ShowItemStatusMessage("Importing Regulation Facility Allowances for Regulation Set " + drAllowed["REGSETID"]);
							bool bExists = false;
							foreach (DataRow drDestAllowed in dtDestAllowed.Rows)
							{
								// Matches on REGSETID and FACTYPE. Both must be non-null for the
								// casts.
								if ((string)drDestAllowed["REGSETID"] == (string)drAllowed["REGSETID"] && (string)drDestAllowed["FACTYPE"] == (string)drAllowed["FACTYPE"])
								{
									bExists = true;
									break;
								}
							}
							if (!bExists)
							{
								try
								{
									db95Object objAllowed = new db95Object(this);
									// The where clause only narrows the fill that gives db95Object
									// its schema. The real key check is the snapshot scan above.
									objAllowed.InsertRow("ALLOWEDREGS", "Where REGSETID = '" + SqlValue(drAllowed["REGSETID"]) + "' AND FACTYPE = '" + SqlValue(drAllowed["FACTYPE"]) + "'");
									objAllowed.Row = drAllowed;
									objAllowed.SaveRow();
									iAllowedAdded++;
								}
								catch (Exception ex)
								{
									// The message reads REG_TITLE from the ALLOWEDREGS source row.
									_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add allowance of Regulation Set " + drAllowed["REGSETID"] + "(" + drAllowed["REG_TITLE"] + ") for Facility Type " + drAllowed["FACTYPE"] + "(" + ex.Message + ")");
								}
							}
						}
						// One total for all new sets together, unlike the tags, which are counted
						// per set.
						_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iAllowedAdded + " Regulation Set factype allowances.");
					}
				}

				// Claimants
				ShowOverallStatusMessage("Importing CLAINANT records...");
				// An empty item string clears the per-record text left over from the previous
				// table.
				ShowItemStatusMessage("");
				// Claimants are matched on CMPNTID only, against a destination snapshot taken
				// before this loop.
				strSQL = "Select * From CLAINANT Order By CMPNTID";
				// The destination snapshot is taken once, so two source claimants with the same
				// CMPNTID are both attempted and the second failure is logged.
				using (DataTable dtClaimants = _source.GetRODataTable(strSQL))
				using (DataTable dtDestClaimants = _destination.GetRODataTable(strSQL))
				{
					int iClaimantsAdded = 0;
					foreach (DataRow drClaimant in dtClaimants.Rows)
					{
						// CLNAME and CFNAME are read only for the status and log text. A null in
						// either shows as an empty part of the name.
						ShowItemStatusMessage("Importing " + drClaimant["CLNAME"] + ", " + drClaimant["CFNAME"]);
						bool bExists = false;
						foreach (DataRow drDestClaimant in dtDestClaimants.Rows)
						{
							// CMPNTID must be non-null on both sides for the string casts to
							// succeed.
							if ((string)drDestClaimant["CMPNTID"] == (string)drClaimant["CMPNTID"])
							{
								bExists = true;
								break;
							}
						}
						if (!bExists)
						{
							try
							{
								db95Object objClaimant = new db95Object(this);
								// The key value from the source row is placed in the where clause
								// after escaping.
								objClaimant.InsertRow("CLAINANT", "Where CMPNTID = '" + SqlValue(drClaimant["CMPNTID"]) + "'");
								// Copies every destination CLAINANT column from the source row by
								// name. An extra source column is ignored, and a missing one
								// throws.
								objClaimant.Row = drClaimant;
								objClaimant.SaveRow();
								iClaimantsAdded++;
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add CLAINANT record for " + drClaimant["CLNAME"] + ", " + drClaimant["CFNAME"] + "(" + ex.Message + ")");
							}
						}
					}
					// Counts only rows inserted in this run.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iClaimantsAdded + " CLAINANT records");
				}

				// Personnel
				ShowOverallStatusMessage("Importing PERSONNEL records...");
				ShowItemStatusMessage("");
				// No destination snapshot here. Each person is checked with its own query, which
				// also sees people inserted earlier in this loop.
				strSQL = "Select * From PERSONNEL Order By STAFFID";
				using (DataTable dtPersonnel = _source.GetRODataTable(strSQL))
				{
					// The total feeds the "n of total" progress text.
					int iPersonnelTotal = dtPersonnel.Rows.Count;
					int iPersonnelAdded = 0;
					int iPersonnelCount = 0;
					foreach (DataRow drPerson in dtPersonnel.Rows)
					{
						iPersonnelCount++;
						// A null STAFFID becomes an empty string, so its existence check counts
						// rows whose STAFFID equals ''.
						string strStaffID = drPerson.IsNull("STAFFID") ? "" : (string)drPerson["STAFFID"];
						// Null or empty employee and login IDs are replaced with "~~~" so the
						// conflict counts compare against a marker rather than a real empty value.
						string strEmployeeID = drPerson.IsNull("EMPLOYEEID") ? "~~~" : (string)drPerson["EMPLOYEEID"];
						string strLoginID = drPerson.IsNull("LOGINID") ? "~~~" : (string)drPerson["LOGINID"];
						// An empty login string is treated like a null one. The employee ID has no
						// such step, so only a null employee ID becomes the marker.
						if (strLoginID.Length == 0)
						{
							strLoginID = "~~~";
						}
						// The \n\r pairs break the item text into lines in the dialog.
						ShowItemStatusMessage("Importing Personnel Record\n\r" + iPersonnelCount + " of " + iPersonnelTotal + "\n\r" + drPerson["STAFFNM"]);
						// One round trip returns three counts: whether the staff ID exists,
						// whether another staff member already uses this employee ID, and whether
						// another staff member already uses this login ID.
						strCheckSQL = "Select (Select Count(0) From PERSONNEL Where STAFFID = '" + SqlValue(strStaffID)
							+ "') As PERSONEXISTS, (Select Count(0) From PERSONNEL Where EMPLOYEEID = '" + SqlValue(strEmployeeID)
							+ "' And STAFFID <> '" + SqlValue(strStaffID)
							+ "') As EMPIDERR , (Select Count(0) From PERSONNEL Where LOGINID = '" + SqlValue(strLoginID)
							+ "' And STAFFID <> '" + SqlValue(strStaffID)
							+ "') As LOGINEXISTS From Dual";
						// Dual is Oracle's one-row table, so each check query returns exactly one
						// row of counts on the destination.
						DataTable dtPersonCheck = _destination.GetRODataTable(strCheckSQL);
						bool bPersonExists = false;
						bool bEmployeeIDConflict = false;
						bool bLoginExists = false;
						// If no row comes back, all three flags stay false and the record is
						// treated as new and free of conflicts.
						if (dtPersonCheck.Rows.Count > 0)
						{
							DataRow drCheck = dtPersonCheck.Rows[0];
							// Each provider returns counts as its own numeric type (Oracle's decimal,
							// 64-bit integers elsewhere), so they are read through Convert.
							bPersonExists = Convert.ToInt32(drCheck["PERSONEXISTS"]) > 0;
							bEmployeeIDConflict = Convert.ToInt32(drCheck["EMPIDERR"]) > 0;
							bLoginExists = Convert.ToInt32(drCheck["LOGINEXISTS"]) > 0;
						}
						// An employee ID clash skips the record entirely. A login clash keeps the
						// record but clears its login.
						if (bEmployeeIDConflict)
						{
							// Logged as an error and nothing is inserted. An already existing
							// person with a clashing employee ID is logged here as well, because
							// this test runs first.
							_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping PERSONNEL Record for " + drPerson["STAFFNM"] + " because there is a conflict with its EmployeeID.");
						}
						else if (!bPersonExists)
						{
							try
							{
								db95Object objPerson = new db95Object(this);
								// A null STAFFID reaches the where clause as STAFFID = '' through
								// SqlValue.
								objPerson.InsertRow("PERSONNEL", "Where STAFFID = '" + SqlValue(drPerson["STAFFID"]) + "'");
								// Columns are copied one by one instead of through Row, so only
								// this list reaches the destination and the login can be replaced.
								objPerson.Row["StaffID"] = drPerson["STAFFID"];
								objPerson.Row["EmployeeID"] = drPerson["EMPLOYEEID"];
								objPerson.Row["TeamID"] = drPerson["TEAMID"];
								objPerson.Row["MgmtID"] = drPerson["MGMTID"];
								objPerson.Row["PositID"] = drPerson["POSITID"];
								objPerson.Row["StaffNM"] = drPerson["STAFFNM"];
								objPerson.Row["LName"] = drPerson["LNAME"];
								objPerson.Row["FName"] = drPerson["FNAME"];
								objPerson.Row["MName"] = drPerson["MNAME"];
								objPerson.Row["TitleCode"] = drPerson["TITLECODE"];
								objPerson.Row["StaffTit"] = drPerson["STAFFTIT"];
								objPerson.Row["EventID"] = drPerson["EVENTID"];
								// The log line still shows the source LoginID, so the conflicting
								// value can be found afterwards.
								if (bLoginExists)
								{
									_transLog.Add(TransferLog.LogMessageType.ERROR, "PERSONNEL Record for " + drPerson["STAFFNM"] + " conflicted with another Personnel record's LoginID(" + drPerson["LoginID"] + "), LoginID set to blank.");
									objPerson.Row["LoginID"] = DBNull.Value;
								}
								else
								{
									// An empty source login is stored as null rather than as an
									// empty string.
									string strLogin = drPerson.IsNull("LOGINID") ? "" : (string)drPerson["LOGINID"];
									// Both null and "" go to DBNull, e.g. a source login "" is
									// stored as null and a login "jdoe" is stored as it is.
									if (strLogin.Length == 0)
									{
										objPerson.Row["LoginID"] = DBNull.Value;
									}
									else
									{
										objPerson.Row["LoginID"] = drPerson["LoginID"];
									}
								}
								// From here the remaining columns are copied unchanged, including
								// the credential fields, exactly as they are in the source.
								objPerson.Row["OraLogin"] = drPerson["ORALOGIN"];
								objPerson.Row["OraPassword"] = drPerson["ORAPASSWORD"];
								objPerson.Row["SSN"] = drPerson["SSN"];
								objPerson.Row["HireDate"] = drPerson["HIREDATE"];
								objPerson.Row["AnniDate"] = drPerson["ANNIDATE"];
								objPerson.Row["TermDate"] = drPerson["TERMDATE"];
								objPerson.Row["Birth"] = drPerson["BIRTH"];
								objPerson.Row["Phone"] = drPerson["PHONE"];
								objPerson.Row["PhoneExt"] = drPerson["PHONEEXT"];
								objPerson.Row["Email"] = drPerson["EMAIL"];
								objPerson.Row["Location"] = drPerson["LOCATION"];
								objPerson.Row["Gender"] = drPerson["GENDER"];
								objPerson.Row["Status"] = drPerson["STATUS"];
								objPerson.Row["StatusDesc"] = drPerson["STATUSDESC"];
								// Destination columns not set above keep the value NewRow gave
								// them when the INSERT is built.
								objPerson.SaveRow();
								iPersonnelAdded++;
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add Personnel record for " + drPerson["STAFFNM"] + "(" + ex.Message + ")");
							}
						}
					}
					// Counts only inserted people. Skipped and failed records appear only as ERROR
					// lines.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iPersonnelAdded + " Personnel Records");
				}

				// Activity recipients
				ShowOverallStatusMessage("Importing ActivityRecip...");
				ShowItemStatusMessage("");
				// The ordering only affects processing order and progress. Every row is checked on
				// its own.
				strSQL = "Select * From ACTIVITYRECIP Order By EMPLOYEEID, ACTID";
				using (DataTable dtActRecip = _source.GetRODataTable(strSQL))
				{
					int iActRecipTotal = dtActRecip.Rows.Count;
					int iActRecipCount = 0;
					int iActRecipAdded = 0;
					foreach (DataRow drActRecip in dtActRecip.Rows)
					{
						iActRecipCount++;
						// Progress counts every source row, including the ones skipped below.
						ShowItemStatusMessage("Importing record " + iActRecipCount + " of " + iActRecipTotal);
						bool bAlreadyExists = false;
						bool bNoStaff = false;
						// Counts the personnel that own this EMPLOYEEID and any existing recipient
						// row with the same ACTID, EMPLOYEEID and SAROUSER. ACTID is placed
						// unquoted, so it must be numeric.
						strCheckSQL = "Select (Select Count(0) From PERSONNEL Where EMPLOYEEID = '" + SqlValue(drActRecip["EMPLOYEEID"])
							+ "') As StaffExists, (Select Count(0) From ACTIVITYRECIP Where ACTID = " + SqlValue(drActRecip["ACTID"])
							+ " And EMPLOYEEID = '" + SqlValue(drActRecip["EMPLOYEEID"])
							+ "' And SAROUSER = '" + SqlValue(drActRecip["SAROUSER"])
							+ "') As ActRecExists From Dual";
						// Runs against the destination, so staff inserted in the personnel step
						// above are counted.
						DataTable dtActCheck = _destination.GetRODataTable(strCheckSQL);
						if (dtActCheck.Rows.Count > 0)
						{
							DataRow drCheck = dtActCheck.Rows[0];
							bool bStaffExists = Convert.ToInt32(drCheck["StaffExists"]) > 0;
							bool bActRecExists = Convert.ToInt32(drCheck["ActRecExists"]) > 0;
							// Both counts must be positive before a row is treated as already
							// present.
							if (bStaffExists && bActRecExists)
							{
								bAlreadyExists = true;
							}
							// With no staff the row is skipped and logged; with staff and an
							// existing row it is skipped silently.
							bNoStaff = !bStaffExists;
						}
						// Three outcomes: insert when staff exists and no matching row does;
						// silent skip when both exist; logged skip when staff is missing. With no
						// check row both flags stay false and the insert is attempted.
						if (!bAlreadyExists && !bNoStaff)
						{
							try
							{
								db95Object objActRecip = new db95Object(this);
								// ACTID is placed unquoted, as in the check query above.
								objActRecip.InsertRow("ACTIVITYRECIP", "Where ACTID = " + SqlValue(drActRecip["ACTID"])
									+ " And EMPLOYEEID = '" + SqlValue(drActRecip["EMPLOYEEID"])
									+ "' And SAROUSER = '" + SqlValue(drActRecip["SAROUSER"]) + "'");
								// Copies the destination ACTIVITYRECIP columns by name from the
								// source row.
								objActRecip.Row = drActRecip;
								objActRecip.SaveRow();
								iActRecipAdded++;
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add ActivityRecip (" + drActRecip["ACTID"] + ") for EmployeeID " + drActRecip["EMPLOYEEID"] + "(" + ex.Message + ")");
							}
						}
						else if (bNoStaff)
						{
							// Only the missing-staff case is logged. An existing row is skipped
							// without a message.
							_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping ActivityRecip (" + drActRecip["ACTID"] + ") for EmployeeID " + drActRecip["EMPLOYEEID"] + " because Personnel does not exist");
						}
					}
					// The total excludes both kinds of skip.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iActRecipAdded + " ActivityRecip records");
				}

				// Facilities
				ShowOverallStatusMessage("Importing Facilities...");
				ShowItemStatusMessage("");
				// FACILITY rows are loaded before buildings, surveys and letters, because those
				// checks look for the facility on the destination.
				strSQL = "Select * From FACILITY Order By FACID";
				using (DataTable dtFacilities = _source.GetRODataTable(strSQL))
				using (DataTable dtDestFacilities = _destination.GetRODataTable(strSQL))
				{
					// Used only for the progress text.
					int iFacTotal = dtFacilities.Rows.Count;
					int iFacCount = 0;
					int iFacAdded = 0;
					foreach (DataRow drFac in dtFacilities.Rows)
					{
						iFacCount++;
						// The item text shows only the position, not the facility ID.
						ShowItemStatusMessage("Processing\n\r" + iFacCount + " of " + iFacTotal);
						bool bExists = false;
						foreach (DataRow drDestFac in dtDestFacilities.Rows)
						{
							// FACID must be non-null on both sides for the casts.
							if ((string)drDestFac["FACID"] == (string)drFac["FACID"])
							{
								bExists = true;
								break;
							}
						}
						if (!bExists)
						{
							try
							{
								db95Object objFac = new db95Object(this);
								// The escaped FACID limits the schema fill to at most the matching
								// rows.
								objFac.InsertRow("FACILITY", "Where FACID = '" + SqlValue(drFac["FACID"]) + "'");
								// Columns are copied by name so the ZIP and title values below can
								// be trimmed before insert.
								objFac.Row["FACILITY_INTERNAL_ID"] = drFac["FACILITY_INTERNAL_ID"];
								objFac.Row["FACID"] = drFac["FACID"];
								objFac.Row["FACTYPE"] = drFac["FACTYPE"];
								objFac.Row["ABBREV"] = drFac["ABBREV"];
								objFac.Row["NAME"] = drFac["NAME"];
								objFac.Row["ADDRESS"] = drFac["ADDRESS"];
								objFac.Row["FAC_CITY"] = drFac["FAC_CITY"];
								objFac.Row["FAC_ST"] = drFac["FAC_ST"];
								// FAC_ZIP is copied unchanged. Only the mailing ZIP below is cut
								// to five characters.
								objFac.Row["FAC_ZIP"] = drFac["FAC_ZIP"];
								objFac.Row["EXTENDZIP"] = drFac["EXTENDZIP"];
								objFac.Row["FAC_CNTCT"] = drFac["FAC_CNTCT"];
								objFac.Row["COUNTY_ST"] = drFac["COUNTY_ST"];
								objFac.Row["MAIL_ADR"] = drFac["MAIL_ADR"];
								objFac.Row["MAIL_EXTADDR"] = drFac["MAIL_EXTADDR"];
								objFac.Row["MAIL_CITY"] = drFac["MAIL_CITY"];
								// Trimmed to the first five characters, e.g. "123456789" becomes
								// "12345". An empty or null value is stored as null.
								string strMailZip = drFac.IsNull("MAIL_ZIP") ? "" : (string)drFac["MAIL_ZIP"];
								// Only values longer than five characters are cut. Shorter ones
								// pass through unchanged.
								if (strMailZip.Length > 5)
								{
									strMailZip = strMailZip.Substring(0, 5);
								}
								if (strMailZip.Length == 0)
								{
									// The ZIP value is stored as DBNull, never as an empty string.
									objFac.Row["MAIL_ZIP"] = DBNull.Value;
								}
								else
								{
									objFac.Row["MAIL_ZIP"] = strMailZip;
								}
								objFac.Row["MAIL_EXTZIP"] = drFac["MAIL_EXTZIP"];
								objFac.Row["MAIL_STATE"] = drFac["MAIL_STATE"];
								objFac.Row["TELEPHONE"] = drFac["TELEPHONE"];
								objFac.Row["MCARE_ID"] = drFac["MCARE_ID"];
								objFac.Row["MCAID_ID"] = drFac["MCAID_ID"];
								objFac.Row["ADMSAL"] = drFac["ADMSAL"];
								objFac.Row["ADMFIRST"] = drFac["ADMFIRST"];
								objFac.Row["ADMLAST"] = drFac["ADMLAST"];
								// Same rule as MAIL_ZIP: at most five characters, and empty or
								// null becomes null.
								string strAdmTitle = drFac.IsNull("ADMTITLE") ? "" : (string)drFac["ADMTITLE"];
								// ADMTITLE gets the same five-character limit, e.g. a title
								// "Administrator" is stored as "Admin".
								if (strAdmTitle.Length > 5)
								{
									strAdmTitle = strAdmTitle.Substring(0, 5);
								}
								if (strAdmTitle.Length == 0)
								{
									objFac.Row["ADMTITLE"] = DBNull.Value;
								}
								else
								{
									objFac.Row["ADMTITLE"] = strAdmTitle;
								}
								// The remaining columns are copied as they are.
								objFac.Row["STATEID"] = drFac["STATEID"];
								objFac.Row["CATEGORY"] = drFac["CATEGORY"];
								objFac.Row["REGION"] = drFac["REGION"];
								objFac.Row["JCAHO"] = drFac["JCAHO"];
								objFac.Row["FAXPHONE"] = drFac["FAXPHONE"];
								objFac.Row["ICON"] = drFac["ICON"];
								objFac.Row["TEAMID"] = drFac["TEAMID"];
								objFac.Row["TEAMABBR"] = drFac["TEAMABBR"];
								objFac.Row["LASTCERT"] = drFac["LASTCERT"];
								objFac.Row["Recycle"] = drFac["Recycle"];
								objFac.Row["HasRecycledSurveys"] = drFac["HasRecycledSurveys"];
								objFac.Row["ResidentXferDate"] = drFac["ResidentXferDate"];
								// Any destination column not named in this list keeps its NewRow
								// value.
								objFac.SaveRow();
								iFacAdded++;
							}
							catch (Exception ex)
							{
								// Shows both FACID and NAME, so a failure can be found in the
								// source data.
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add Facility (" + drFac["FACID"] + " - " + drFac["NAME"] + ")(" + ex.Message + ")");
							}
						}
					}
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iFacAdded + " Facilities");
				}

				// Buildings
				ShowOverallStatusMessage("Importing Buildings...");
				ShowItemStatusMessage("");
				// Ordered by facility, so buildings of one facility are processed together.
				strSQL = "Select * From BUILDINGS Order By FACID, BUILDID";
				using (DataTable dtBuildings = _source.GetRODataTable(strSQL))
				{
					int iBuildTotal = dtBuildings.Rows.Count;
					int iBuildCount = 0;
					int iBuildAdded = 0;
					foreach (DataRow drBuild in dtBuildings.Rows)
					{
						iBuildCount++;
						// Progress counts every row, including skipped ones.
						ShowItemStatusMessage("Importing Buildings\n\r" + iBuildCount + " of " + iBuildTotal);
						bool bAlreadyExists = false;
						bool bNoFacility = false;
						// A building is inserted only when its facility is already on the
						// destination, which is why facilities are imported first.
						strCheckSQL = "Select (Select Count(0) From FACILITY Where FACID = '" + SqlValue(drBuild["FACID"])
							+ "') As FacExists, (Select Count(0) From BUILDINGS Where FACID = '" + SqlValue(drBuild["FACID"])
							+ "' And BUILDID = '" + SqlValue(drBuild["BUILDID"])
							+ "') As BuildExists From Dual";
						// The counts come from the destination, so they include facilities
						// inserted earlier in this run.
						DataTable dtBuildCheck = _destination.GetRODataTable(strCheckSQL);
						if (dtBuildCheck.Rows.Count > 0)
						{
							DataRow drCheck = dtBuildCheck.Rows[0];
							bool bFacExists = Convert.ToInt32(drCheck["FacExists"]) > 0;
							bool bBuildExists = Convert.ToInt32(drCheck["BuildExists"]) > 0;
							// A building counts as present only when its facility also exists.
							if (bFacExists && bBuildExists)
							{
								bAlreadyExists = true;
							}
							// A missing facility blocks the insert and is logged below. With no
							// check row both flags stay false and the insert is attempted.
							bNoFacility = !bFacExists;
						}
						if (!bAlreadyExists && !bNoFacility)
						{
							try
							{
								db95Object objBuild = new db95Object(this);
								// Both key parts are escaped into the where clause that limits the
								// schema fill.
								objBuild.InsertRow("BUILDINGS", "Where FACID = '" + SqlValue(drBuild["FACID"]) + "' AND BUILDID = '" + SqlValue(drBuild["BUILDID"]) + "'");
								// Copies the destination BUILDINGS columns by name from the source
								// row.
								objBuild.Row = drBuild;
								objBuild.SaveRow();
								iBuildAdded++;
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add Building (" + drBuild["BUILDID"] + " - " + drBuild["BUILDNAME"] + ") for Facility " + drBuild["FACID"] + "(" + ex.Message + ")");
							}
						}
						else if (bNoFacility)
						{
							// Only the missing-facility case is logged. An existing building is
							// skipped silently.
							_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Building (" + drBuild["BUILDID"] + " - " + drBuild["BUILDNAME"] + ") for Facility " + drBuild["FACID"] + " because the facility does not exist.");
						}
					}
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iBuildAdded + " Buildings");
				}

				// Surveys and their dependent records
				ShowOverallStatusMessage("Importing Surveys...");
				// Each survey is checked and copied together with all its child tables before the
				// next survey starts.
				strSQL = "Select * From SURVEY Order By EventID";
				using (DataTable dtSurveys = _source.GetRODataTable(strSQL))
				{
					// The total includes QIS rows, which are skipped below without being counted.
					int iSurveyTotal = dtSurveys.Rows.Count;
					int iSurveyCount = 0;
					int iSurveysAdded = 0;
					foreach (DataRow drSurvey in dtSurveys.Rows)
					{
						// EVENTID is cast without a null check, so every SURVEY row must carry
						// one.
						string strEventID = (string)drSurvey["EVENTID"];
						// A null onsite name becomes "" and so never equals "QIS".
						string strOnsiteName = drSurvey.IsNull("ONSITE_SRVY_NAME") ? "" : (string)drSurvey["ONSITE_SRVY_NAME"];
						// QIS surveys are skipped before the counter increments, so the progress
						// total includes them but the running count does not.
						if ("QIS" == strOnsiteName)
						{
							// Logged as INFO, not ERROR, so these skips are kept apart from
							// failures.
							_transLog.Add(TransferLog.LogMessageType.INFO, "Skipping Survey (" + strEventID + ") for Facility " + drSurvey["FACID"] + ": QIS surveys cannot be loaded");
							continue;
						}
						iSurveyCount++;
						// The counter has already been advanced past the QIS rows, so this shows
						// the position among the surveys that are not QIS.
						ShowItemStatusMessage("Verifying\n\rSurvey " + iSurveyCount + " of " + iSurveyTotal + "\n\r " + strEventID);
						// Two counts in one round trip: the facility and any survey already stored
						// under this event ID.
						strCheckSQL = "Select (Select Count(0) From FACILITY Where FACID = '" + SqlValue(drSurvey["FACID"])
							+ "') As FacExists, (Select Count(0) From SURVEY Where EVENTID = '" + SqlValue(strEventID)
							+ "') As SurvExists From Dual";
						// Read on the destination, so facilities inserted earlier in this run are
						// seen.
						DataTable dtSurvCheck = _destination.GetRODataTable(strCheckSQL);
						// If no row comes back, both tests are skipped and the survey goes on to
						// the regulation checks.
						if (dtSurvCheck.Rows.Count > 0)
						{
							DataRow drCheck = dtSurvCheck.Rows[0];
							// Compares with exactly 1, unlike the other checks, which test for
							// more than zero.
							bool bFacExists = Convert.ToInt32(drCheck["FacExists"]) == 1;
							bool bSurvExists = Convert.ToInt32(drCheck["SurvExists"]) == 1;
							// A survey already on the destination is skipped silently, together
							// with all its dependent tables.
							if (bFacExists && bSurvExists)
							{
								// Nothing is logged for a survey that already exists, and none of
								// its dependent tables are visited.
								continue;
							}
							if (!bFacExists)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Survey (" + strEventID + ") for Facility " + drSurvey["FACID"] + " because the facility does not exist.");
								// A missing facility stops the survey before any of its child
								// tables are read.
								continue;
							}
						}

						// Regulation sets used by the survey must exist on the destination
						DataTable dtSurvRegs = _source.GetRODataTable("Select * From SURVREGS Where EVENTID = '" + SqlValue(strEventID) + "'");
						// These source tables are kept and used again after the survey insert to
						// copy the child rows, so the checks and the copies see the same rows.
						if (dtSurvRegs != null && dtSurvRegs.Rows.Count > 0)
						{
							bool bRegsFound = true;
							string strMissingRegSet = "";
							foreach (DataRow drSurvReg in dtSurvRegs.Rows)
							{
								// One destination count per SURVREGS row. The loop stops at the
								// first missing set, so only that set is named in the log.
								DataTable dtRegCount = _destination.GetRODataTable("Select Count(0) As REGCOUNT From REGS Where REGSETID = '" + SqlValue(drSurvReg["REGSETID"]) + "'");
								// A null table, an empty result or a count above zero all count as
								// found. Only an explicit zero blocks the survey.
								if (dtRegCount != null && dtRegCount.Rows.Count > 0 && Convert.ToInt32(dtRegCount.Rows[0]["REGCOUNT"]) == 0)
								{
									bRegsFound = false;
									strMissingRegSet = (string)drSurvReg["REGSETID"];
									break;
								}
							}
							if (!bRegsFound)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Survey (" + strEventID + ") for Facility " + drSurvey["FACID"] + ": The regulation set " + strMissingRegSet + " is not on the destination.");
								continue;
							}
						}

						// Cited tags must exist on the destination
						DataTable dtSurvCite = _source.GetRODataTable("Select * From SURVCITE Where EVENTID = '" + SqlValue(strEventID) + "'");
						// The cited tags are checked the same way as the sets, one query per cited
						// row.
						if (dtSurvCite != null && dtSurvCite.Rows.Count > 0)
						{
							bool bTagsFound = true;
							string strMissingRegSet = "";
							string strMissingTag = "";
							foreach (DataRow drCite in dtSurvCite.Rows)
							{
								// Matches on both set and tag, because a tag exists only within
								// its regulation set.
								DataTable dtCiteCount = _destination.GetRODataTable("Select Count(0) As CITECOUNT From TAGS Where REGSETID = '" + SqlValue(drCite["REGSETID"]) + "' AND TAG = '" + SqlValue(drCite["TAG"]) + "'");
								if (dtCiteCount != null && dtCiteCount.Rows.Count > 0 && Convert.ToInt32(dtCiteCount.Rows[0]["CITECOUNT"]) == 0)
								{
									bTagsFound = false;
									strMissingRegSet = (string)drCite["REGSETID"];
									strMissingTag = (string)drCite["TAG"];
									break;
								}
							}
							if (!bTagsFound)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Survey (" + strEventID + ") for Facility " + drSurvey["FACID"] + ": The Tag " + strMissingTag + " for Regulation Set " + strMissingRegSet + " is not on the destination.");
								continue;
							}
						}

						// Cited buildings must exist on the destination
						DataTable dtCiteBuilding = _source.GetRODataTable("Select CITEBUILDING.*, SURVEY.FACID From CITEBUILDING, SURVEY Where CITEBUILDING.EVENTID = '" + SqlValue(strEventID) + "' And CITEBUILDING.EVENTID = SURVEY.EVENTID");
						// The join with SURVEY gives each row the survey's FACID, which the
						// BUILDINGS lookup below needs along with BUILDID.
						if (dtCiteBuilding != null && dtCiteBuilding.Rows.Count > 0)
						{
							bool bBuildingsFound = true;
							foreach (DataRow drCiteBuild in dtCiteBuilding.Rows)
							{
								// Both facility and building ID must be present on the destination
								// for each cited building.
								DataTable dtBuildCount = _destination.GetRODataTable("Select Count(0) As BUILDINGEXISTS From BUILDINGS Where FACID = '" + SqlValue(drCiteBuild["FACID"]) + "' AND BUILDID = '" + SqlValue(drCiteBuild["BUILDID"]) + "'");
								if (dtBuildCount != null && dtBuildCount.Rows.Count > 0 && Convert.ToInt32(dtBuildCount.Rows[0]["BUILDINGEXISTS"]) == 0)
								{
									bBuildingsFound = false;
									break;
								}
							}
							if (!bBuildingsFound)
							{
								// The missing building is not named, only the survey and facility.
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Survey (" + strEventID + ") for Facility " + drSurvey["FACID"] + ": CiteBuilding contains records for buildings which do not exist on the destination.");
								continue;
							}
						}

						// Team members must exist on the destination
						DataTable dtSurvTeam = _source.GetRODataTable("Select * From SURVTEAM Where EVENTID = '" + SqlValue(strEventID) + "'");
						// Every team member must already be in PERSONNEL on the destination.
						if (dtSurvTeam != null && dtSurvTeam.Rows.Count > 0)
						{
							bool bMemberMissing = false;
							string strMissingMember = "";
							foreach (DataRow drMember in dtSurvTeam.Rows)
							{
								// Matched by STAFFID, but the log names the member by STAFFNM.
								DataTable dtPersCount = _destination.GetRODataTable("Select Count(0) As PERSCOUNT From PERSONNEL Where STAFFID = '" + SqlValue(drMember["STAFFID"]) + "'");
								if (dtPersCount != null && dtPersCount.Rows.Count > 0 && Convert.ToInt32(dtPersCount.Rows[0]["PERSCOUNT"]) == 0)
								{
									strMissingMember = (string)drMember["STAFFNM"];
									bMemberMissing = true;
									break;
								}
							}
							if (bMemberMissing)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Survey (" + strEventID + ") for Facility " + drSurvey["FACID"] + ": Team Member " + strMissingMember + " is not in the Personnel table.");
								continue;
							}
						}

						// Deficiency list entries need their tags and staff on the destination
						DataTable dtSurvDL = _source.GetRODataTable("Select * From SURVDL Where EVENTID = '" + SqlValue(strEventID) + "'");
						// Deficiency rows need both their tag and their staff member present.
						if (dtSurvDL != null && dtSurvDL.Rows.Count > 0)
						{
							bool bTagMissing = false;
							bool bStaffMissing = false;
							string strMissingTag = "";
							string strMissingStaff = "";
							foreach (DataRow drDL in dtSurvDL.Rows)
							{
								// The tag check runs before the staff check, so a row missing both
								// is reported as a missing tag.
								strCheckSQL = "Select (Select Count(0) From TAGS Where REGSETID = '" + SqlValue(drDL["REGSETID"])
									+ "' And Tag = '" + SqlValue(drDL["TAG"])
									+ "') As TagExists, (Select Count(0) From PERSONNEL Where STAFFID = '" + SqlValue(drDL["STAFFID"])
									+ "') As StaffExists From Dual";
								// One combined query per SURVDL row, checking tag and staff
								// together.
								DataTable dtDLCheck = _destination.GetRODataTable(strCheckSQL);
								if (dtDLCheck != null && dtDLCheck.Rows.Count > 0)
								{
									if (Convert.ToInt32(dtDLCheck.Rows[0]["TagExists"]) == 0)
									{
										strMissingTag = "Tag " + drDL["TAG"] + "of Regset " + drDL["REGSETID"];
										bTagMissing = true;
										break;
									}
									if (Convert.ToInt32(dtDLCheck.Rows[0]["StaffExists"]) == 0)
									{
										strMissingStaff = (string)drDL["STAFFID"];
										bStaffMissing = true;
										break;
									}
								}
							}
							// Only one missing item is reported, even when several rows fail.
							if (bTagMissing)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Survey (" + strEventID + ") for Facility " + drSurvey["FACID"] + ": " + strMissingTag + " from SurvDL does not exist on destination");
								continue;
							}
							if (bStaffMissing)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Survey (" + strEventID + ") for Facility " + drSurvey["FACID"] + ": Personnel Record does not exist for StaffID " + strMissingStaff + " on SurvDL");
								continue;
							}
						}

						// Reached only after all five checks have passed.
						ShowItemStatusMessage("Transfering\n\rSurvey " + iSurveyCount + " of " + iSurveyTotal + "\n\r " + strEventID);
						try
						{
							// The survey row is inserted before its children, so their foreign
							// keys can point at it.
							db95Object objSurvey = new db95Object(this);
							objSurvey.InsertRow("SURVEY", "Where EVENTID = '" + SqlValue(strEventID) + "'");
							// Copies the destination SURVEY columns by name from the source row.
							objSurvey.Row = drSurvey;
							objSurvey.SaveRow();
							// Counted before any child row is copied, so a survey counts as added
							// even when some of its children fail.
							iSurveysAdded++;
						}
						catch (Exception ex)
						{
							_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add Survey" + strEventID + " for Facility " + drSurvey["FACID"] + "(" + ex.Message + ")");
							// When the survey insert fails, its dependents are not attempted,
							// which keeps them from failing against a missing parent.
							continue;
						}

						// Child rows use the tables loaded during the checks above. A failure on
						// one child is logged and the remaining children are still attempted.
						foreach (DataRow drSurvReg in dtSurvRegs.Rows)
						{
							// SURVREGS rows are inserted without a destination existence check.
							// The survey was confirmed new above, so its rows are not expected
							// there yet.
							try
							{
								db95Object objSurvReg = new db95Object(this);
								// Event ID and set ID narrow the schema fill for this child row.
								objSurvReg.InsertRow("SURVREGS", "Where EVENTID = '" + SqlValue(drSurvReg["EVENTID"]) + "' And REGSETID = '" + SqlValue(drSurvReg["REGSETID"]) + "'");
								objSurvReg.Row = drSurvReg;
								objSurvReg.SaveRow();
							}
							catch (Exception ex)
							{
								// The log line names both key parts of the failed child row.
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add SURVREGS record (EventID = '" + drSurvReg["EVENTID"] + ", RegSetID = " + drSurvReg["REGSETID"] + ")(" + ex.Message + ")");
							}
						}

						// The cited tags were already confirmed on the destination during the
						// checks above.
						foreach (DataRow drCite in dtSurvCite.Rows)
						{
							try
							{
								db95Object objCite = new db95Object(this);
								// The three key parts together narrow the schema fill.
								objCite.InsertRow("SURVCITE", "Where EVENTID = '" + SqlValue(drCite["EVENTID"])
									+ "' And REGSETID = '" + SqlValue(drCite["REGSETID"])
									+ "' And TAG = '" + SqlValue(drCite["TAG"]) + "'");
								objCite.Row = drCite;
								objCite.SaveRow();
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add SURVCITE record (EventID = '" + drCite["EVENTID"] + ", RegSetID = " + drCite["REGSETID"] + ", Tag = " + drCite["TAG"] + ")(" + ex.Message + ")");
							}
						}

						// FACID in these rows comes from the SURVEY join. It is copied only if the
						// destination CITEBUILDING table has a column of that name.
						foreach (DataRow drCiteBuild in dtCiteBuilding.Rows)
						{
							try
							{
								db95Object objCiteBuild = new db95Object(this);
								// Four key parts narrow the schema fill, matching the columns the
								// check used.
								objCiteBuild.InsertRow("CITEBUILDING", "Where EVENTID = '" + SqlValue(drCiteBuild["EVENTID"])
									+ "' And BUILDID = '" + SqlValue(drCiteBuild["BUILDID"])
									+ "' And REGSETID = '" + SqlValue(drCiteBuild["REGSETID"])
									+ "' And TAG = '" + SqlValue(drCiteBuild["TAG"]) + "'");
								objCiteBuild.Row = drCiteBuild;
								objCiteBuild.SaveRow();
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add CITEBUILDING record (EventID = '" + drCiteBuild["EVENTID"] + ", BuildID = '" + drCiteBuild["BUILDID"] + ", RegSetID = " + drCiteBuild["REGSETID"] + ", Tag = " + drCiteBuild["TAG"] + ")(" + ex.Message + ")");
							}
						}

						// Team rows use the explicit column list below instead of a whole-row
						// copy.
						foreach (DataRow drMember in dtSurvTeam.Rows)
						{
							try
							{
								db95Object objMember = new db95Object(this);
								// Event and staff ID narrow the schema fill.
								objMember.InsertRow("SURVTEAM", "Where EVENTID = '" + SqlValue(drMember["EVENTID"]) + "' And STAFFID = '" + SqlValue(drMember["STAFFID"]) + "'");
								// Columns are copied by name, so only this list reaches the
								// destination.
								objMember.Row["EventID"] = drMember["EventID"];
								objMember.Row["StaffID"] = drMember["StaffID"];
								objMember.Row["Surv_Date"] = drMember["Surv_Date"];
								objMember.Row["StaffNM"] = drMember["StaffNM"];
								objMember.Row["TitleCode"] = drMember["TitleCode"];
								objMember.Row["DARRIVE"] = drMember["DARRIVE"];
								objMember.Row["DDEPART"] = drMember["DDEPART"];
								objMember.Row["NPREHOURS"] = drMember["NPREHOURS"];
								objMember.Row["NONSITE12"] = drMember["NONSITE12"];
								objMember.Row["NONSITE8"] = drMember["NONSITE8"];
								objMember.Row["NONSITE6"] = drMember["NONSITE6"];
								objMember.Row["NTRAVELHR"] = drMember["NTRAVELHR"];
								objMember.Row["NOFFSITE"] = drMember["NOFFSITE"];
								objMember.Row["LLEADER"] = drMember["LLEADER"];
								objMember.Row["SURVNOTES"] = drMember["SURVNOTES"];
								objMember.Row["OnTeam"] = drMember["OnTeam"];
								// Destination SURVTEAM columns outside this list keep their NewRow
								// value.
								objMember.SaveRow();
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add SURVTEAM record (EventID = '" + drMember["EVENTID"] + ", StaffID = " + drMember["STAFFID"] + ")(" + ex.Message + ")");
							}
						}

						// Deficiency rows are copied whole. Their tags and staff were confirmed
						// above.
						foreach (DataRow drDL in dtSurvDL.Rows)
						{
							try
							{
								db95Object objDL = new db95Object(this);
								// Event, set, tag and staff narrow the schema fill.
								objDL.InsertRow("SURVDL", "Where EVENTID = '" + SqlValue(drDL["EVENTID"])
									+ "' And REGSETID = '" + SqlValue(drDL["REGSETID"])
									+ "' And TAG = '" + SqlValue(drDL["TAG"])
									+ "' And STAFFID = '" + SqlValue(drDL["STAFFID"]) + "'");
								objDL.Row = drDL;
								objDL.SaveRow();
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add SURVDL record (EventID = '" + drDL["EVENTID"] + ", RegSetID = " + drDL["REGSETID"] + ", Tag = " + drDL["TAG"] + ", StaffID = " + drDL["STAFFID"] + ")(" + ex.Message + ")");
							}
						}

						// The track ID is the first four characters of the event ID and keys the
						// CERTRAK, CERTCITE, ASP_CTN_ASCTD_DTL and SURV1557 lookups. An event ID
						// shorter than four characters throws here, outside any per-record
						// handler, and ends the import.
						string strTrackID = strEventID.Substring(0, 4);

						// From here on, each child table is compared with a destination snapshot
						// read with the same query. Rows already on the destination for this
						// survey or track are skipped without a log entry.
						strSQL = "Select * From SURVTEAM670 Where EVENTID = '" + SqlValue(strEventID) + "' Order By StaffID, SurvCateg";
						using (DataTable dtSub = _source.GetRODataTable(strSQL))
						using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
						{
							foreach (DataRow drSub in dtSub.Rows)
							{
								bool bExists = false;
								foreach (DataRow drSubDest in dtSubDest.Rows)
								{
									// EVENTID is left out of the match because both snapshots are
									// already filtered to this survey.
									if ((string)drSubDest["STAFFID"] == (string)drSub["STAFFID"] && (string)drSubDest["SURVCATEG"] == (string)drSub["SURVCATEG"])
									{
										bExists = true;
										break;
									}
								}
								if (!bExists)
								{
									try
									{
										db95Object objSub = new db95Object(this);
										// Event, staff and category together narrow the schema
										// fill.
										objSub.InsertRow("SURVTEAM670", "Where EVENTID = '" + SqlValue(drSub["EVENTID"])
											+ "' And StaffID = '" + SqlValue(drSub["STAFFID"])
											+ "' And SurvCateg = '" + SqlValue(drSub["SURVCATEG"]) + "'");
										objSub.Row = drSub;
										objSub.SaveRow();
									}
									catch (Exception ex)
									{
										_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer SURVTEAM Record (EventID = " + drSub["EVENTID"] + ", StaffID = " + drSub["STAFFID"] + ", SurvCateg = " + drSub["SURVCATEG"] + ")(" + ex.Message + ")");
									}
								}
							}
						}

						// Keyed by the four-character track ID, so two surveys whose event IDs
						// share their first four characters read the same rows. Once the first
						// survey has inserted them, later surveys find them in their destination
						// snapshot and skip them.
						strSQL = "Select * From ASP_CTN_ASCTD_DTL Where TRACKID = '" + SqlValue(strTrackID) + "' Order By REGSETID, TAG, ASCTD_TYPE_CD";
						using (DataTable dtSub = _source.GetRODataTable(strSQL))
						using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
						{
							foreach (DataRow drSub in dtSub.Rows)
							{
								bool bExists = false;
								foreach (DataRow drSubDest in dtSubDest.Rows)
								{
									// Three key columns are compared. TRACKID is already fixed by
									// the query.
									if ((string)drSubDest["REGSETID"] == (string)drSub["REGSETID"] && (string)drSubDest["TAG"] == (string)drSub["TAG"] && (string)drSubDest["ASCTD_TYPE_CD"] == (string)drSub["ASCTD_TYPE_CD"])
									{
										bExists = true;
										break;
									}
								}
								if (!bExists)
								{
									try
									{
										db95Object objSub = new db95Object(this);
										// The where clause uses the survey's track ID, not the
										// row's own TRACKID value.
										objSub.InsertRow("ASP_CTN_ASCTD_DTL", "Where TRACKID = '" + SqlValue(strTrackID)
											+ "' And REGSETID = '" + SqlValue(drSub["REGSETID"])
											+ "' And TAG = '" + SqlValue(drSub["TAG"])
											+ "' And ASCTD_TYPE_CD = '" + SqlValue(drSub["ASCTD_TYPE_CD"]) + "'");
										objSub.Row = drSub;
										objSub.SaveRow();
									}
									catch (Exception ex)
									{
										// The log line reads TRACKID from the source row itself.
										_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer ASP_CTN_ASCTD_DTL Record (TrackID = " + drSub["TRACKID"] + ", RegSetId = " + drSub["REGSETID"] + ", Tag = " + drSub["TAG"] + ", ASCTD_TYPE_CD = " + drSub["ASCTD_TYPE_CD"] + ")(" + ex.Message + ")");
									}
								}
							}
						}

						// Office hours are matched per survey category.
						strSQL = "Select * From SURVOFCHOUR Where EVENTID = '" + SqlValue(strEventID) + "' Order By SURVCATEG";
						using (DataTable dtSub = _source.GetRODataTable(strSQL))
						using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
						{
							foreach (DataRow drSub in dtSub.Rows)
							{
								bool bExists = false;
								foreach (DataRow drSubDest in dtSubDest.Rows)
								{
									// The snapshot is already limited to this event, so the
									// category alone identifies a row.
									if ((string)drSubDest["SURVCATEG"] == (string)drSub["SURVCATEG"])
									{
										bExists = true;
										break;
									}
								}
								if (!bExists)
								{
									try
									{
										db95Object objSub = new db95Object(this);
										// The where clause uses the survey's event ID, not the
										// row's own value.
										objSub.InsertRow("SURVOFCHOUR", "Where EVENTID = '" + SqlValue(strEventID) + "' And SURVCATEG = '" + SqlValue(drSub["SURVCATEG"]) + "'");
										objSub.Row = drSub;
										objSub.SaveRow();
									}
									catch (Exception ex)
									{
										_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer Survey Office Hours Record (EventID = " + strEventID + ", SurvCateg = " + drSub["SURVCATEG"] + ")(" + ex.Message + ")");
									}
								}
							}
						}

						// SURV1557 event IDs are compared after trimming trailing spaces, so a
						// padded value still matches the four-character track ID.
						strSQL = "Select * From SURV1557 Where rtrim(EVENTID) = '" + SqlValue(strTrackID) + "'";
						// The destination snapshot is read with the same trimmed filter.
						using (DataTable dtSub = _source.GetRODataTable(strSQL))
						using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
						{
							foreach (DataRow drSub in dtSub.Rows)
							{
								bool bExists = false;
								foreach (DataRow drSubDest in dtSubDest.Rows)
								{
									// Compared without trimming, so the raw EVENTID values must be
									// equal for a row to count as present.
									if ((string)drSubDest["EVENTID"] == (string)drSub["EVENTID"])
									{
										bExists = true;
										break;
									}
								}
								if (!bExists)
								{
									try
									{
										db95Object objSub = new db95Object(this);
										// The where clause repeats the trimmed filter, since it
										// only narrows the schema fill.
										objSub.InsertRow("SURV1557", "Where rtrim(EVENTID) = '" + SqlValue(strTrackID) + "'");
										objSub.Row = drSub;
										objSub.SaveRow();
									}
									catch (Exception ex)
									{
										_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer Surv1557 record (EventID = " + strEventID + ")(" + ex.Message + ")");
									}
								}
							}
						}

						// Matched on EVENTID, COMPORNON and TAG.
						strSQL = "Select * From SURV197 Where EVENTID = '" + SqlValue(strEventID) + "'";
						using (DataTable dtSub = _source.GetRODataTable(strSQL))
						using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
						{
							foreach (DataRow drSub in dtSub.Rows)
							{
								bool bExists = false;
								foreach (DataRow drSubDest in dtSubDest.Rows)
								{
									// All three columns must be non-null for the string casts.
									if ((string)drSubDest["EVENTID"] == (string)drSub["EVENTID"] && (string)drSubDest["COMPORNON"] == (string)drSub["COMPORNON"] && (string)drSubDest["TAG"] == (string)drSub["TAG"])
									{
										bExists = true;
										break;
									}
								}
								if (!bExists)
								{
									try
									{
										db95Object objSub = new db95Object(this);
										// The where clause uses the survey's event ID and the
										// row's other two keys.
										objSub.InsertRow("SURV197", "Where EVENTID = '" + SqlValue(strEventID)
											+ "' And COMPORNON = '" + SqlValue(drSub["COMPORNON"])
											+ "' And TAG = '" + SqlValue(drSub["TAG"]) + "'");
										objSub.Row = drSub;
										objSub.SaveRow();
									}
									catch (Exception ex)
									{
										_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer Surv197 record (EventID = " + strEventID + ", CompOrNon = " + drSub["COMPORNON"] + ", TAG = " + drSub["TAG"] + ")(" + ex.Message + ")");
									}
								}
							}
						}

						// CERTRAK and CERTCITE share the track-ID behaviour of ASP_CTN_ASCTD_DTL:
						// surveys with the same first four event ID characters read the same rows.
						strSQL = "Select * From CERTRAK Where TRACKID = '" + SqlValue(strTrackID) + "'";
						using (DataTable dtSub = _source.GetRODataTable(strSQL))
						using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
						{
							foreach (DataRow drSub in dtSub.Rows)
							{
								bool bExists = false;
								foreach (DataRow drSubDest in dtSubDest.Rows)
								{
									// TRACKID is the whole key, so at most one matching
									// destination row matters.
									if ((string)drSubDest["TRACKID"] == (string)drSub["TRACKID"])
									{
										bExists = true;
										break;
									}
								}
								if (!bExists)
								{
									try
									{
										db95Object objSub = new db95Object(this);
										// The where clause uses the track ID derived from the
										// event ID.
										objSub.InsertRow("CERTRAK", "Where TRACKID = '" + SqlValue(strTrackID) + "'");
										objSub.Row = drSub;
										objSub.SaveRow();
									}
									catch (Exception ex)
									{
										_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer CERTRAK record (TRACKID = " + strTrackID + ")(" + ex.Message + ")");
									}
								}
							}
						}

						// Certification citations are matched by track, set and tag.
						strSQL = "Select * From CERTCITE Where TRACKID = '" + SqlValue(strTrackID) + "'";
						using (DataTable dtSub = _source.GetRODataTable(strSQL))
						using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
						{
							foreach (DataRow drSub in dtSub.Rows)
							{
								bool bExists = false;
								foreach (DataRow drSubDest in dtSubDest.Rows)
								{
									// All three columns must be non-null for the casts.
									if ((string)drSubDest["TRACKID"] == (string)drSub["TRACKID"] && (string)drSubDest["REGSETID"] == (string)drSub["REGSETID"] && (string)drSubDest["TAG"] == (string)drSub["TAG"])
									{
										bExists = true;
										break;
									}
								}
								if (!bExists)
								{
									try
									{
										db95Object objSub = new db95Object(this);
										// Track, set and tag narrow the schema fill.
										objSub.InsertRow("CERTCITE", "Where TRACKID = '" + SqlValue(strTrackID)
											+ "' And REGSETID = '" + SqlValue(drSub["REGSETID"])
											+ "' And TAG = '" + SqlValue(drSub["TAG"]) + "'");
										objSub.Row = drSub;
										objSub.SaveRow();
									}
									catch (Exception ex)
									{
										_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer CERTCITE record (TRACKID = " + strTrackID + ", REGSETID = " + drSub["REGSETID"] + ", TAG = " + drSub["TAG"] + ")(" + ex.Message + ")");
									}
								}
							}
						}

						// Complaint intakes investigated by this survey
						strSQL = "Select * From CINTAKE Where INVESTID = '" + SqlValue(strEventID) + "' Order By INTAKEID";
						// Only intakes whose INVESTID is this survey's event ID are read.
						using (DataTable dtIntakes = _source.GetRODataTable(strSQL))
						{
							foreach (DataRow drIntake in dtIntakes.Rows)
							{
								// A null INTAKEID becomes "". On Oracle an empty string is treated
								// as null, so the counts for it come back as 0.
								string strIntakeID = drIntake.IsNull("INTAKEID") ? "" : (string)drIntake["INTAKEID"];
								// The second count finds the same intake already attached to a
								// different survey on the destination. Such intakes are skipped
								// together with all their child records.
								strCheckSQL = "Select (Select Count(0) From CINTAKE Where INTAKEID = '" + SqlValue(strIntakeID)
									+ "') As IntakeExists, (Select Count(0) From CINTAKE Where INTAKEID = '" + SqlValue(strIntakeID)
									+ "' And INVESTID <> '" + SqlValue(strEventID)
									+ "') As InvestErr From Dual";
								// Both counts are read on the destination, including intakes
								// inserted for earlier surveys in this run.
								DataTable dtIntakeCheck = _destination.GetRODataTable(strCheckSQL);
								bool bIntakeExists = false;
								bool bInvestConflict = false;
								// With no check row both flags stay false and the intake is
								// inserted.
								if (dtIntakeCheck.Rows.Count > 0)
								{
									DataRow drCheck = dtIntakeCheck.Rows[0];
									bIntakeExists = Convert.ToInt32(drCheck["IntakeExists"]) > 0;
									bInvestConflict = Convert.ToInt32(drCheck["InvestErr"]) > 0;
								}
								// The conflict test runs first, so an intake on a different survey
								// is skipped even when it also exists.
								if (bInvestConflict)
								{
									_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping CINTAKE record (" + strIntakeID + ") due to it being attached to a different survey than source (" + strEventID + ")");
									continue;
								}
								// An intake that already exists under this survey is not
								// reinserted, but its child tables are still checked and filled
								// below.
								if (!bIntakeExists)
								{
									// Only intakes new to the destination reach this insert.
									try
									{
										db95Object objIntake = new db95Object(this);
										// INVESTID and INTAKEID narrow the schema fill.
										objIntake.InsertRow("CINTAKE", "Where INVESTID = '" + SqlValue(strEventID) + "' And INTAKEID = '" + SqlValue(strIntakeID) + "'");
										objIntake.Row = drIntake;
										objIntake.SaveRow();
									}
									catch (Exception ex)
									{
										_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add CINTAKE Record (" + strIntakeID + ") for " + strEventID + "(" + ex.Message + ")");
										// A failed intake insert skips its child tables, which
										// would otherwise fail against a missing parent.
										continue;
									}
								}

								// Each child table of the intake below follows the same pattern:
								// read the source and destination rows for the intake, match on
								// the child's own key, insert the missing rows and log failures.
								strSQL = "Select * From AGINTAKE Where INTAKEID = '" + SqlValue(strIntakeID) + "' order by REFERRALID";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// REFERRALID alone is compared, because the snapshot
											// is already filtered to this intake.
											if ((string)drSubDest["REFERRALID"] == (string)drSub["REFERRALID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												// Intake and referral ID narrow the schema fill.
												objSub.InsertRow("AGINTAKE", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And REFERRALID = '" + SqlValue(drSub["REFERRALID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer AGINTAKE record (IntakeID = " + strIntakeID + ", ReferralID = " + drSub["REFERRALID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Responsible staff are matched on EMPLOYEEID and SAROUSER.
								strSQL = "Select * From CINTAKERESP Where INTAKEID = '" + SqlValue(strIntakeID) + "' Order By EMPLOYEEID, SAROUSER";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// Both columns must be non-null for the casts.
											if ((string)drSubDest["EMPLOYEEID"] == (string)drSub["EMPLOYEEID"] && (string)drSubDest["SAROUSER"] == (string)drSub["SAROUSER"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("CINTAKERESP", "Where INTAKEID = '" + SqlValue(strIntakeID)
													+ "' And EMPLOYEEID = '" + SqlValue(drSub["EMPLOYEEID"])
													+ "' And SAROUSER = '" + SqlValue(drSub["SAROUSER"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer CIntakeResp record (IntakeID = " + strIntakeID + ", EmployeeID = " + drSub["EMPLOYEEID"] + ", SAROUser = " + drSub["SAROUSER"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Claimant links of the intake. The claimants themselves were
								// loaded earlier in the claimant step.
								strSQL = "Select * From CMPINTAK Where INTAKEID = '" + SqlValue(strIntakeID) + "' Order by CMPNTID";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// Only CMPNTID is compared, because the snapshot is
											// already filtered to this intake.
											if ((string)drSubDest["CMPNTID"] == (string)drSub["CMPNTID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												// Intake and claimant ID narrow the schema fill.
												objSub.InsertRow("CMPINTAK", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And CMPNTID = '" + SqlValue(drSub["CMPNTID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer CmpIntak record (IntakeID = " + strIntakeID + ", CmpntID = " + drSub["CMPNTID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Allegations of the intake, matched by ALGID.
								strSQL = "Select * From COMP_ALG Where INTAKEID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// ALGID must be non-null on both sides for the casts.
											if ((string)drSubDest["ALGID"] == (string)drSub["ALGID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("COMP_ALG", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And ALGID = '" + SqlValue(drSub["ALGID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer COMP_ALG record (IntakeID = " + strIntakeID + ", ALGID = " + drSub["ALGID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Allegation qualifiers, matched by ALGID and CODE.
								strSQL = "Select * From COMP_ALG_QUAL Where INTAKEID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// Both key columns are compared. The intake is fixed
											// by the query.
											if ((string)drSubDest["ALGID"] == (string)drSub["ALGID"] && (string)drSubDest["CODE"] == (string)drSub["CODE"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("COMP_ALG_QUAL", "Where INTAKEID = '" + SqlValue(strIntakeID)
													+ "' And ALGID = '" + SqlValue(drSub["ALGID"])
													+ "' And CODE = '" + SqlValue(drSub["CODE"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer COMP_ALG_QUAL record (IntakeID = " + strIntakeID + ", ALGID = " + drSub["ALGID"] + ", Code = " + drSub["CODE"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Deficiency links of the intake, matched on four key columns.
								strSQL = "Select * From COMP_DL Where INTAKEID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// Set, tag, building and allegation must all be equal
											// for a row to count as present.
											if ((string)drSubDest["REGSETID"] == (string)drSub["REGSETID"] && (string)drSubDest["TAG"] == (string)drSub["TAG"] && (string)drSubDest["BUILDID"] == (string)drSub["BUILDID"] && (string)drSubDest["ALGID"] == (string)drSub["ALGID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												// All five key parts narrow the schema fill.
												objSub.InsertRow("COMP_DL", "Where INTAKEID = '" + SqlValue(strIntakeID)
													+ "' And REGSETID = '" + SqlValue(drSub["REGSETID"])
													+ "' And TAG = '" + SqlValue(drSub["TAG"])
													+ "' And BUILDID = '" + SqlValue(drSub["BUILDID"])
													+ "' And ALGID = '" + SqlValue(drSub["ALGID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer COMP_DL record (IntakeID = " + strIntakeID + ", RegSetID = " + drSub["REGSETID"] + ", Tag = " + drSub["TAG"] + ", BuildID = " + drSub["BUILDID"] + ", ALGID = " + drSub["ALGID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Contacts of the intake, matched by CONTID.
								strSQL = "Select * From CONTACTS Where INTAKEID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// Only CONTID is compared, because the snapshot is
											// already filtered to this intake.
											if ((string)drSubDest["CONTID"] == (string)drSub["CONTID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("CONTACTS", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And CONTID = '" + SqlValue(drSub["CONTID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer Contact record (IntakeID = " + strIntakeID + ", ContID = " + drSub["CONTID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Links to other intakes, matched by LINKEDINTAKEID.
								strSQL = "Select * From CROSSLINK Where INTAKEID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// The linked intake ID is compared. No check is made
											// that the linked intake exists on the destination.
											if ((string)drSubDest["LINKEDINTAKEID"] == (string)drSub["LINKEDINTAKEID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("CROSSLINK", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And LINKEDINTAKEID = '" + SqlValue(drSub["LINKEDINTAKEID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer CrossLink record (IntakeID = " + strIntakeID + ", LinkedIntakeID = " + drSub["LINKEDINTAKEID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Keyed by the survey's INVESTID rather than the intake, so these
								// rows are rechecked for every intake of the survey.
								strSQL = "Select * From CSCHED Where INVESTID = '" + SqlValue(strEventID) + "'";
								// Both snapshots are filtered by the survey's INVESTID.
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										bool bOtherFacility = false;
										// The loop stops at the first destination row with the
										// same FACID. Any row with a different FACID seen before
										// that point marks the schedule as belonging to another
										// facility and blocks the insert.
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											if ((string)drSubDest["FACID"] == (string)drSub["FACID"])
											{
												bExists = true;
												break;
											}
											if ((string)drSubDest["FACID"] != (string)drSub["FACID"])
											{
												bOtherFacility = true;
											}
										}
										// Example: destination rows with FACID X, then Y, and a
										// source row with Y. X sets bOtherFacility, Y sets
										// bExists, so nothing is inserted and the row is logged as
										// belonging to another facility. With no destination rows
										// it is inserted, and with only Y it is skipped silently.
										if (!bExists & !bOtherFacility)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												// The where clause uses the survey's event ID and
												// the row's FACID.
												objSub.InsertRow("CSCHED", "Where INVESTID = '" + SqlValue(strEventID) + "' And FACID = '" + SqlValue(drSub["FACID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer CSched record (InvestID = " + strEventID + ", Facility ID = " + drSub["FACID"] + ")(" + ex.Message + ")");
											}
										}
										else if (bOtherFacility)
										{
											// Logged as an error so the user sees it in the review
											// dialog.
											_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping CSched record (InvestID = " + strEventID + ", Facility ID = " + drSub["FACID"] + ") because it belongs to a different facility on the destination.");
										}
									}
								}

								// Death reports of the intake, matched by DEATHID.
								strSQL = "Select * From DEATHINTAKE Where IntakeID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// DEATHID alone is compared within the intake's
											// snapshot.
											if ((string)drSubDest["DEATHID"] == (string)drSub["DEATHID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("DEATHINTAKE", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And DEATHID = '" + SqlValue(drSub["DEATHID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer DeathIntake record (IntakeID = " + strIntakeID + ", DeathID = " + drSub["DEATHID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								strSQL = "Select * From EMTALAINTAKE Where IntakeID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									// Only the first source row is copied, and only when the
									// destination has none for this intake.
									if (dtSub.Rows.Count > 0 && dtSubDest.Rows.Count == 0)
									{
										try
										{
											// Any further source rows for this intake are not
											// copied.
											DataRow drSub = dtSub.Rows[0];
											db95Object objSub = new db95Object(this);
											// The where clause uses the intake ID alone, matching
											// the one-row rule.
											objSub.InsertRow("EMTALAINTAKE", "Where INTAKEID = '" + SqlValue(strIntakeID) + "'");
											objSub.Row = drSub;
											objSub.SaveRow();
										}
										catch (Exception ex)
										{
											_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer EmtalaIntake record (IntakeID = " + strIntakeID + ")(" + ex.Message + ")");
										}
									}
								}

								// Follows the same single-row rule as EMTALAINTAKE: one source
								// row, and only when the destination has none.
								strSQL = "Select * From HCFA2802 Where IntakeID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									if (dtSub.Rows.Count > 0 && dtSubDest.Rows.Count == 0)
									{
										try
										{
											DataRow drSub = dtSub.Rows[0];
											db95Object objSub = new db95Object(this);
											objSub.InsertRow("HCFA2802", "Where INTAKEID = '" + SqlValue(strIntakeID) + "'");
											objSub.Row = drSub;
											objSub.SaveRow();
										}
										catch (Exception ex)
										{
											_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer HCFA2802 record (IntakeID = " + strIntakeID + ")(" + ex.Message + ")");
										}
									}
								}

								// Conditions are matched by CONDCODE within the intake.
								strSQL = "Select * From HCFA2802CONDITIONS Where IntakeID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// CONDCODE must be non-null on both sides for the
											// casts.
											if ((string)drSubDest["CONDCODE"] == (string)drSub["CONDCODE"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("HCFA2802CONDITIONS", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And CONDCODE = '" + SqlValue(drSub["CONDCODE"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer HCFS2802Conditions record (IntakeID = " + strIntakeID + ", CondCode = " + drSub["CONDCODE"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Investigation actions, matched by ACTID within the intake.
								strSQL = "Select * From INVACTIONS Where IntakeID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// ACTID is compared here as a string, unlike the
											// numeric comparisons used for PROACTID and RESID.
											if ((string)drSubDest["ACTID"] == (string)drSub["ACTID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("INVACTIONS", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And ACTID = '" + SqlValue(drSub["ACTID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer InvActions record (IntakeID = " + strIntakeID + ", ActID = " + drSub["ACTID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Alleged perpetrators of the intake, matched by PERPID.
								strSQL = "Select * From PERPINTAK Where IntakeID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// PERPID is compared as a string in this table.
											if ((string)drSubDest["PERPID"] == (string)drSub["PERPID"])
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												objSub.InsertRow("PERPINTAK", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And PERPID = '" + SqlValue(drSub["PERPID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer PerpIntak record (IntakeID = " + strIntakeID + ", PerpID = " + drSub["PERPID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Keyed by the survey rather than the intake, so, like CSCHED,
								// these rows are rechecked for every intake. The snapshot for a
								// later intake already contains rows inserted for an earlier one.
								strSQL = "Select * From PROACTINVEST Where InvestID = '" + SqlValue(strEventID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// Each database returns PROACTID as its own numeric
											// type, so both are compared as Int32.
											if (Convert.ToInt32(drSubDest["PROACTID"]) == Convert.ToInt32(drSub["PROACTID"]))
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												// PROACTID is placed between quotes in this where
												// clause.
												objSub.InsertRow("PROACTINVEST", "Where INVESTID = '" + SqlValue(strEventID) + "' And PROACTID = '" + SqlValue(drSub["PROACTID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												// The message labels the value as IntakeID, although
												// the rows were read by the survey's INVESTID.
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer ProActInvest record (IntakeID = " + strIntakeID + ", ProActID = " + drSub["PROACTID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}

								// Residents of the intake, matched by RESID.
								strSQL = "Select * From RESINTAKE Where IntakeID = '" + SqlValue(strIntakeID) + "'";
								using (DataTable dtSub = _source.GetRODataTable(strSQL))
								using (DataTable dtSubDest = _destination.GetRODataTable(strSQL))
								{
									foreach (DataRow drSub in dtSub.Rows)
									{
										bool bExists = false;
										foreach (DataRow drSubDest in dtSubDest.Rows)
										{
											// RESID is compared as Int32 for the same reason as
											// PROACTID.
											if (Convert.ToInt32(drSubDest["RESID"]) == Convert.ToInt32(drSub["RESID"]))
											{
												bExists = true;
												break;
											}
										}
										if (!bExists)
										{
											try
											{
												db95Object objSub = new db95Object(this);
												// Intake and resident ID narrow the schema fill.
												objSub.InsertRow("RESINTAKE", "Where INTAKEID = '" + SqlValue(strIntakeID) + "' And RESID = '" + SqlValue(drSub["RESID"]) + "'");
												objSub.Row = drSub;
												objSub.SaveRow();
											}
											catch (Exception ex)
											{
												_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer ResIntake record (IntakeID = " + strIntakeID + ", ResID = " + drSub["RESID"] + ")(" + ex.Message + ")");
											}
										}
									}
								}
							}
						}
					}
					// Counts surveys whose own insert succeeded, whatever happened to their child
					// rows.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iSurveysAdded + " Surveys");
				}

				// Survey attachments
				ShowOverallStatusMessage("Importing Surveys...");
				// The phase text still reads "Importing Surveys..." during the attachment step.
				ShowItemStatusMessage("");
				// Attachment files are read relative to the database path, so without it the whole
				// attachment step is skipped, with only a message box and no log entry.
				if (_dbpath.Length == 0)
				{
					MessageBox.Show("Cannot import survey attachments. Database path not specified.");
				}
				else
				{
					// Photos are read in event ID order, and each photo is handled on its own.
					strSQL = "Select * From SURVEYPHOTO Order By EventID";
					using (DataTable dtPhotos = _source.GetRODataTable(strSQL))
					{
						// Used only for the progress text.
						int iPhotoTotal = dtPhotos.Rows.Count;
						int iPhotoCount = 0;
						int iPhotosAdded = 0;
						// One temporary directory holds the ZIP built for each photo.
						TemporaryDirectory tmpAttachDir = new TemporaryDirectory();
						// Each iteration zips one file and inserts at most one ATTACHMENTS row.
						foreach (DataRow drPhoto in dtPhotos.Rows)
						{
							iPhotoCount++;
							ShowItemStatusMessage("Transfering Attachments\n\r" + iPhotoCount + " of " + iPhotoTotal);
							// A null event ID becomes "", which then matches no survey in the
							// FacIntID lookup.
							string strPhotoEventID = drPhoto.IsNull("EVENTID") ? "" : (string)drPhoto["EVENTID"];
							string strPhotoDesc = drPhoto.IsNull("PHOTODESCRIPTION") ? "" : (string)drPhoto["PHOTODESCRIPTION"];
							// A null file location becomes "", and the path then points at the
							// Photos folder itself.
							string strFileName = drPhoto.IsNull("FILELOCATION") ? "" : (string)drPhoto["FILELOCATION"];
							// The photos lie in the Photos folder beside the database.
							string strFullPath = Path.Combine(_dbpath, "Photos", strFileName);
							// The try covers the lookup, the zip and the insert, so a failure
							// affects only this photo.
							try
							{
								// Returns the existing attachment count, the current highest
								// ATTACHMENTID, and the internal ID of the facility owning the
								// survey.
								strCheckSQL = "Select (Select Count(0) From Attachments Where EventID = '" + SqlValue(strPhotoEventID)
									+ "' And FILENAME = '" + SqlValue(strFileName)
									+ "') As AttCount, (Select MAX(ATTACHMENTID) From Attachments) As MaxAttachID , (Select MAX(FACILITY.FACILITY_INTERNAL_ID) From FACILITY, SURVEY Where Survey.EventID = '" + SqlValue(strPhotoEventID)
									+ "' And Survey.FACID = Facility.FacID) As FacIntID From Dual";
								// The three values come back in one row from Dual.
								DataTable dtAttCheck = _destination.GetRODataTable(strCheckSQL);
								bool bAttExists = false;
								int iMaxAttachID = 0;
								int iFacInternalID = 0;
								// With no check row, the ID starts from 0 and the facility ID
								// stays 0.
								if (dtAttCheck.Rows.Count > 0)
								{
									DataRow drCheck = dtAttCheck.Rows[0];
									bAttExists = Convert.ToInt32(drCheck["AttCount"]) > 0;
									// A null maximum means the table is empty, so the first new ID
									// is 1. The maximum is re-read for each photo, and the row
									// inserted earlier in the same transaction is counted, so IDs
									// keep rising.
									iMaxAttachID = drCheck.IsNull("MaxAttachID") ? 0 : Convert.ToInt32(drCheck["MaxAttachID"]);
									// With no matching survey or facility, FACILITY_INTERNAL_ID is
									// stored as 0.
									iFacInternalID = drCheck.IsNull("FacIntID") ? 0 : Convert.ToInt32(drCheck["FacIntID"]);
								}
								// An existing attachment with the same EVENTID and FILENAME is
								// skipped without a log entry.
								if (!bAttExists)
								{
									ZipFile zipAttachment = new ZipFile();
									// The ZIP is named after the photo's file name plus ".zip",
									// inside the shared temporary directory.
									zipAttachment.ZipFileName = Path.Combine(tmpAttachDir.Path, strFileName + ".zip");
									// The ZIP is written without encryption.
									zipAttachment.EncryptionType = ZipFile.EncryptionTypes.None;
									zipAttachment.Open();
									// The photo is added at the root of the archive, with an empty
									// folder path.
									zipAttachment.Add(strFullPath, "");
									zipAttachment.Close();
									// The photo is stored as the whole ZIP file read into memory.
									// Its length is cast to int, so the file must be smaller than
									// 2 GB.
									FileStream fsZip = new FileStream(zipAttachment.ZipFileName, FileMode.Open);
									// The length is cast to int before reading, so the whole ZIP
									// is held in one array.
									int iZipLength = (int)fsZip.Length;
									byte[] bytDocument = new byte[fsZip.Length];
									fsZip.Read(bytDocument, 0, iZipLength);
									db95Object objAttach = new db95Object(this);
									objAttach.InsertRow("ATTACHMENTS", "Where EVENTID = '" + SqlValue(drPhoto["EVENTID"]) + "' And FileName = '" + SqlValue(strFileName) + "'");
									// The facility ID comes from the survey's facility on the
									// destination. It is 0 when no facility was found.
									objAttach.Row["FACILITY_INTERNAL_ID"] = iFacInternalID;
									// Example: with existing IDs up to 41, this photo gets 42. The
									// next photo's check then sees 42 and uses 43.
									objAttach.Row["ATTACHMENTID"] = iMaxAttachID + 1;
									objAttach.Row["DESCRIPTION"] = strPhotoDesc;
									objAttach.Row["EVENTID"] = strPhotoEventID;
									objAttach.Row["FILENAME"] = strFileName;
									// Each attachment gets a newly generated UUID.
									objAttach.Row["UNIV_ID"] = Zallenix.Core.Utility.GenerateUUID();
									// DOCUMENT holds the bytes of the ZIP file, not the raw photo.
									objAttach.Row["DOCUMENT"] = bytDocument;
									// The insert runs inside the import transaction like every
									// other row.
									objAttach.SaveRow();
									fsZip.Close();
									iPhotosAdded++;
								}
							}
							catch (Exception ex)
							{
								// A missing photo file is logged with its full path and the photo
								// is skipped.
								if (ex is FileNotFoundException)
								{
									_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Attachment for EventID " + strPhotoEventID + " because attachment file not found: " + strFullPath);
									// The continue only moves on to the next photo, because the
									// loop would do so anyway.
									continue;
								}
								// Any other failure, including database errors, is logged with the
								// file name and event ID.
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to Transfer Attachment " + strFileName + " for Survey " + strPhotoEventID + "(" + ex.Message + ")");
							}
						}
						// The count includes only photos that were inserted.
						_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iPhotosAdded + " Survey Attachments.");
					}
				}

				// Letter history
				ShowOverallStatusMessage("Importing Letters...");
				ShowItemStatusMessage("");
				// Letters are ordered by facility, survey and intake.
				strSQL = "Select * From LETTHIST Order By FACID, EVENTID, INTAKEID";
				using (DataTable dtLetters = _source.GetRODataTable(strSQL))
				{
					int iLetterTotal = dtLetters.Rows.Count;
					int iLetterCount = 0;
					int iLettersAdded = 0;
					foreach (DataRow drLetter in dtLetters.Rows)
					{
						iLetterCount++;
						// Progress counts every letter row, including skipped ones.
						ShowItemStatusMessage("Processing\n\r" + iLetterCount + " of " + iLetterTotal);
						// Null keys become "~" so they can be compared with NVL(column, '~') on
						// the destination. A null matches a null and never a real value.
						string strLetFacID = drLetter.IsNull("FACID") ? "~" : (string)drLetter["FACID"];
						// The "~" marker is what reaches the queries below in place of null.
						string strLetEventID = drLetter.IsNull("EVENTID") ? "~" : (string)drLetter["EVENTID"];
						string strLetIntakeID = drLetter.IsNull("INTAKEID") ? "~" : (string)drLetter["INTAKEID"];
						// With a "~" marker, the facility, survey or intake count comes back 0
						// unless the destination holds that literal key.
						strCheckSQL = "Select (Select Count(0) From FACILITY Where FACID = '" + SqlValue(strLetFacID)
							+ "') As FacMatch, (Select Count(0) From SURVEY Where EVENTID = '" + SqlValue(strLetEventID)
							+ "') As SurvMatch, (Select Count(0) From CINTAKE Where INTAKEID = '" + SqlValue(strLetIntakeID)
							+ "') As IntakeMatch, (Select Count(0) From LETTHIST Where NVL(FACID, '~') = '" + SqlValue(strLetFacID)
							+ "' And NVL(EVENTID, '~') = '" + SqlValue(strLetEventID)
							+ "' And NVL(INTAKEID, '~') = '" + SqlValue(strLetIntakeID)
							+ "' And LETTERID = '" + SqlValue(drLetter["LETTERID"])
							+ "') As LettExists From Dual";
						// The four counts come back in one row from Dual.
						DataTable dtLetCheck = _destination.GetRODataTable(strCheckSQL);
						bool bFacMatch = false;
						bool bSurvMatch = false;
						bool bIntakeMatch = false;
						bool bLettExists = false;
						// With no check row all flags stay false, which leads to the logged skip
						// below.
						if (dtLetCheck.Rows.Count > 0)
						{
							DataRow drCheck = dtLetCheck.Rows[0];
							bFacMatch = Convert.ToInt32(drCheck["FacMatch"]) > 0;
							bSurvMatch = Convert.ToInt32(drCheck["SurvMatch"]) > 0;
							bIntakeMatch = Convert.ToInt32(drCheck["IntakeMatch"]) > 0;
							// LettExists compares all four keys, using NVL on the destination
							// side.
							bLettExists = Convert.ToInt32(drCheck["LettExists"]) > 0;
						}
						// A letter is inserted when it is new and either its facility exists, or
						// exactly one of its survey and intake exists. When both the survey and
						// the intake match, the facility must match too.
						if (!bLettExists && (bFacMatch || (bSurvMatch ^ bIntakeMatch)))
						{
							// Example: FACID null, so "~" and no match; EVENTID found; INTAKEID
							// not found. Then false || (true ^ false) is true, and the letter is
							// inserted.
							try
							{
								// ASCII encoding turns every non-ASCII character in the RTF into
								// '?'.
								ASCIIEncoding encoding = new ASCIIEncoding();
								// A new temporary directory per letter, so each letter.rtf is
								// created fresh. FileMode.CreateNew would throw if the file were
								// already there.
								TemporaryDirectory tmpLetterDir = new TemporaryDirectory();
								// The RTF is written to a fresh temporary directory, zipped, and
								// the ZIP bytes are stored in LETRTF.
								FileStream fsLetter = new FileStream(tmpLetterDir.Path + "//letter.rtf", FileMode.CreateNew);
								// A null LETRTF becomes "", which still produces a ZIP holding an
								// empty letter.rtf.
								string strRtf = drLetter.IsNull("LETRTF") ? "" : (string)drLetter["LETRTF"];
								byte[] bytRtf = encoding.GetBytes(strRtf);
								// SetLength(0) makes sure only the new bytes are in the file.
								fsLetter.SetLength(0L);
								fsLetter.Write(bytRtf, 0, bytRtf.Length);
								// The file is closed before it is zipped, so all its bytes are on
								// disk.
								fsLetter.Close();
								ZipFile zipLetter = new ZipFile();
								zipLetter.ZipFileName = Path.Combine(tmpLetterDir.Path, "compressed.zip");
								zipLetter.EncryptionType = ZipFile.EncryptionTypes.None;
								zipLetter.Open();
								zipLetter.Add(tmpLetterDir.Path + "//letter.rtf", "");
								// Closing the ZIP finishes the archive before it is read back.
								zipLetter.Close();
								db95Object objLetter = new db95Object(this);
								// The ZIP is read back whole into bytZip before the insert.
								FileStream fsZip = new FileStream(zipLetter.ZipFileName, FileMode.Open);
								int iZipLength = (int)fsZip.Length;
								byte[] bytZip = new byte[iZipLength];
								fsZip.Read(bytZip, 0, iZipLength);
								// The stream is closed before the row is built, since only the
								// byte array is needed.
								fsZip.Close();
								// Built from the marker values, e.g. FACID = '~' for a null
								// facility. It only narrows the schema fill.
								objLetter.InsertRow("LETTHIST", "Where FACID = '" + SqlValue(strLetFacID)
									+ "' And EVENTID = '" + SqlValue(strLetEventID)
									+ "' And INTAKEID = '" + SqlValue(strLetIntakeID)
									+ "' And LETTERID = '" + SqlValue(drLetter["LETTERID"]) + "'");
								// The raw source values are copied, so a null key stays null in
								// the destination.
								objLetter.Row["EVENTID"] = drLetter["EVENTID"];
								objLetter.Row["LETDATE"] = drLetter["LETDATE"];
								objLetter.Row["LETTERID"] = drLetter["LETTERID"];
								objLetter.Row["LETDESC"] = drLetter["LETDESC"];
								objLetter.Row["FACID"] = drLetter["FACID"];
								objLetter.Row["LETTERORIGIN"] = drLetter["LETTERORIGIN"];
								objLetter.Row["CODE562"] = drLetter["CODE562"];
								objLetter.Row["DISTID"] = drLetter["DISTID"];
								objLetter.Row["INTAKEID"] = drLetter["INTAKEID"];
								// LETTHISTID is copied from the source rather than generated.
								objLetter.Row["LETTHISTID"] = drLetter["LETTHISTID"];
								objLetter.Row["DATESENT"] = drLetter["DATESENT"];
								objLetter.Row["SENDMETH"] = drLetter["SENDMETH"];
								objLetter.Row["SENDMETHDESC"] = drLetter["SENDMETHDESC"];
								objLetter.Row["ASSOCEVENTID"] = drLetter["ASSOCEVENTID"];
								objLetter.Row["ENF_REQUEST_PUB_NOT_DATE"] = drLetter["ENF_REQUEST_PUB_NOT_DATE"];
								objLetter.Row["ENF_PUB_NOT_APPEAR_DATE"] = drLetter["ENF_PUB_NOT_APPEAR_DATE"];
								objLetter.Row["ENF_APPEAL_RIGHTS"] = drLetter["ENF_APPEAL_RIGHTS"];
								objLetter.Row["ENF_APPEAL_DUE_DATE"] = drLetter["ENF_APPEAL_DUE_DATE"];
								objLetter.Row["ENF_ALLEG_ON_NOTICE"] = drLetter["ENF_ALLEG_ON_NOTICE"];
								objLetter.Row["ENF_ALLEG_DUE_DATE"] = drLetter["ENF_ALLEG_DUE_DATE"];
								objLetter.Row["ENF_LTR_SENT_BY_STATE"] = drLetter["ENF_LTR_SENT_BY_STATE"];
								objLetter.Row["ENF_NOTICETYPEBMP"] = drLetter["ENF_NOTICETYPEBMP"];
								objLetter.Row["DELIVERYTRACKID"] = drLetter["DELIVERYTRACKID"];
								objLetter.Row["ENF_NOCITE_DEC_DATE"] = drLetter["ENF_NOCITE_DEC_DATE"];
								objLetter.Row["ISREMOVED"] = drLetter["ISREMOVED"];
								objLetter.Row["REMREASON"] = drLetter["REMREASON"];
								objLetter.Row["REMREASDESC"] = drLetter["REMREASDESC"];
								objLetter.Row["LETTFAXED"] = drLetter["LETTFAXED"];
								objLetter.Row["FAXSENT"] = drLetter["FAXSENT"];
								objLetter.Row["DELIVEREDDT"] = drLetter["DELIVEREDDT"];
								objLetter.Row["DRAFT"] = drLetter["DRAFT"];
								objLetter.Row["WP_VER"] = drLetter["WP_VER"];
								objLetter.Row["ISLOCKED"] = drLetter["ISLOCKED"];
								objLetter.Row["LETSTATUS"] = drLetter["LETSTATUS"];
								// Each imported letter gets a new UNIV_ID instead of the source
								// value.
								objLetter.Row["UNIV_ID"] = Zallenix.Core.Utility.GenerateUUID();
								// LETRTF receives the ZIP bytes, not the RTF text.
								objLetter.Row["LETRTF"] = bytZip;
								// Inserted inside the import transaction like every other row.
								objLetter.SaveRow();
								iLettersAdded++;
							}
							catch (Exception ex)
							{
								// The log line shows the marker values, so a null key appears as
								// "~".
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add Letter (Facid = " + strLetFacID + ", EventID = " + strLetEventID + ", IntakeID = " + strLetIntakeID + ", LetterID = " + drLetter["LETTERID"] + ")(" + ex.Message + ")");
							}
						}
						else if (!bFacMatch && !(bSurvMatch ^ bIntakeMatch))
						{
							// Reached whenever no facility matches and the survey and intake both
							// match or both miss, even when the letter already exists.
							_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Letter because no matching facility or event was found(Facid = " + strLetFacID + ", EventID = " + strLetEventID + ", IntakeID = " + strLetIntakeID + ", LetterID = " + drLetter["LETTERID"] + ")");
						}
					}
					// The count includes only letters that were inserted.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iLettersAdded + " Letters");
				}

				// Surv1539
				ShowOverallStatusMessage("Importing Surv1539 records...");
				ShowItemStatusMessage("");
				// Ordered by facility and survey, and checked row by row.
				strSQL = "Select * From Surv1539 Order By FACID, EVENTID";
				using (DataTable dt1539 = _source.GetRODataTable(strSQL))
				{
					int i1539Added = 0;
					foreach (DataRow dr1539 in dt1539.Rows)
					{
						// A null FACID becomes "", which the facility count does not match.
						string str1539FacID = dr1539.IsNull("FACID") ? "" : (string)dr1539["FACID"];
						// A null EVENTID becomes "", which the other three counts do not match.
						string str1539EventID = dr1539.IsNull("EVENTID") ? "" : (string)dr1539["EVENTID"];
						// EVENTID is also checked against CERTRAK track IDs, so a 1539 record can
						// attach to a facility, a survey or a certification.
						strCheckSQL = "Select (Select Count(0) From FACILITY Where FACID = '" + SqlValue(str1539FacID)
							+ "') As FacMatch, (Select Count(0) From SURVEY Where EVENTID = '" + SqlValue(str1539EventID)
							+ "') As SurvMatch, (Select Count(0) From CERTRAK Where TRACKID = '" + SqlValue(str1539EventID)
							+ "') As CertMatch, (Select Count(0) From SURV1539 Where EVENTID = '" + SqlValue(str1539EventID)
							+ "') As Surv1539Match From Dual";
						// Four counts come back in one row from Dual.
						DataTable dt1539Check = _destination.GetRODataTable(strCheckSQL);
						bool bFacMatch = false;
						bool bSurvMatch = false;
						bool bCertMatch = false;
						bool b1539Exists = false;
						if (dt1539Check.Rows.Count > 0)
						{
							DataRow drCheck = dt1539Check.Rows[0];
							bFacMatch = Convert.ToInt32(drCheck["FacMatch"]) > 0;
							bSurvMatch = Convert.ToInt32(drCheck["SurvMatch"]) > 0;
							bCertMatch = Convert.ToInt32(drCheck["CertMatch"]) > 0;
							// Surv1539Match counts by EVENTID alone, so any destination row with
							// this EVENTID blocks the insert, whatever its FACID.
							b1539Exists = Convert.ToInt32(drCheck["Surv1539Match"]) > 0;
						}
						// One match among facility, survey and certification is enough.
						if (!b1539Exists && (bFacMatch || bSurvMatch || bCertMatch))
						{
							try
							{
								db95Object obj1539 = new db95Object(this);
								// The where clause uses the raw EVENTID after escaping.
								obj1539.InsertRow("SURV1539", "Where EVENTID = '" + SqlValue(dr1539["EVENTID"]) + "'");
								obj1539.Row = dr1539;
								obj1539.SaveRow();
								i1539Added++;
							}
							catch (Exception ex)
							{
								// Both key values are logged with the failure.
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add Surv1539 record(EventID = " + dr1539["EVENTID"] + ", FACID = " + dr1539["FACID"] + ")(" + ex.Message + ")");
							}
						}
					}
					// The count includes only records that were inserted.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + i1539Added + " Surv1539 records");
				}

				// Perps
				ShowOverallStatusMessage("Importing PERPS records...");
				ShowItemStatusMessage("");
				// The destination snapshot of PERPS is read once before the loop.
				strSQL = "Select * From PERPS Order By PERPID";
				using (DataTable dtPerps = _source.GetRODataTable(strSQL))
				using (DataTable dtDestPerps = _destination.GetRODataTable(strSQL))
				{
					// Used only for the progress text.
					int iPerpTotal = dtPerps.Rows.Count;
					int iPerpCount = 0;
					foreach (DataRow drPerp in dtPerps.Rows)
					{
						iPerpCount++;
						// Progress counts every row, including existing ones.
						ShowItemStatusMessage("Transfering Perps\n\r" + iPerpCount + " of " + iPerpTotal);
						bool bExists = false;
						foreach (DataRow drDestPerp in dtDestPerps.Rows)
						{
							// Each database returns PERPID as its own type, so both are compared
							// as Int32.
							if (Convert.ToInt32(drDestPerp["PERPID"]) == Convert.ToInt32(drPerp["PERPID"]))
							{
								bExists = true;
								break;
							}
						}
						// No per-table total is logged for PERPS. Only failures reach the log.
						if (!bExists)
						{
							try
							{
								db95Object objPerp = new db95Object(this);
								// PERPID is placed unquoted, so it must be numeric.
								objPerp.InsertRow("PERPS", "Where PERPID = " + SqlValue(drPerp["PERPID"]));
								objPerp.Row = drPerp;
								objPerp.SaveRow();
							}
							catch (Exception ex)
							{
								// The failure line names the PERPID.
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to transfer Perps record (PerpID = " + drPerp["PERPID"] + ")(" + ex.Message + ")");
							}
						}
					}
				}

				// Perp aliases
				ShowOverallStatusMessage("Importing PERPSALIAS records...");
				ShowItemStatusMessage("");
				// Aliases are checked one by one against the destination.
				strSQL = "Select * From PERPSALIAS Order by PERPID";
				using (DataTable dtAliases = _source.GetRODataTable(strSQL))
				{
					int iAliasesAdded = 0;
					foreach (DataRow drAlias in dtAliases.Rows)
					{
						// A null PERPID becomes 0. That ID is assumed to be absent from PERPS, so
						// such aliases are logged as orphans.
						int iPerpID = drAlias.IsNull("PERPID") ? 0 : Convert.ToInt32(drAlias["PERPID"]);
						// iPerpID is an int, so it goes into the SQL directly, without SqlValue.
						strCheckSQL = "Select (Select Count(0) From PERPS Where PERPID = " + iPerpID
							+ ") As PERPEXISTS, (Select Count(0) From PERPSALIAS Where PERPID = " + iPerpID
							+ ") As PAEXISTS From Dual";
						// The counts include perps inserted in the previous step of this run.
						DataTable dtAliasCheck = _destination.GetRODataTable(strCheckSQL);
						bool bPerpExists = false;
						bool bAliasExists = false;
						// With no check row both flags stay false, and the alias is logged as
						// having no perp.
						if (dtAliasCheck.Rows.Count > 0)
						{
							DataRow drCheck = dtAliasCheck.Rows[0];
							bPerpExists = Convert.ToInt32(drCheck["PERPEXISTS"]) > 0;
							bAliasExists = Convert.ToInt32(drCheck["PAEXISTS"]) > 0;
						}
						// Any existing alias for the perp blocks all further aliases for it,
						// because the check is by PERPID alone.
						if (!bPerpExists)
						{
							// The log line shows the raw PERPID and the alias text.
							_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping PerpAlias record (PerpID = " + drAlias["PERPID"] + ", AliasText = " + drAlias["ALIASTEXT"] + ") because Perp record does not exist.");
						}
						else if (!bAliasExists)
						{
							try
							{
								db95Object objAlias = new db95Object(this);
								// The where clause uses PERPID alone, matching the check above.
								objAlias.InsertRow("PERPSALIAS", "Where PERPID = " + SqlValue(drAlias["PERPID"]));
								objAlias.Row = drAlias;
								objAlias.SaveRow();
								iAliasesAdded++;
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add PerpsAlias record(" + drAlias["PERPID"] + ", " + drAlias["ALIASTEXT"] + ")(" + ex.Message + ")");
							}
						}
					}
					// The summary is written only when at least one alias was added, and it is
					// filed under the ERROR type.
					if (iAliasesAdded > 0)
					{
						_transLog.Add(TransferLog.LogMessageType.ERROR, "Added " + iAliasesAdded + " PERPSALIAS records.");
					}
				}

				// Residents
				ShowOverallStatusMessage("Importing RESIDENTNEW records...");
				ShowItemStatusMessage("");
				// Residents are checked one by one against the destination.
				strSQL = "Select * From RESIDENTNEW Order By RESIDENT_INTERNAL_ID";
				using (DataTable dtResidents = _source.GetRODataTable(strSQL))
				{
					int iResidentsAdded = 0;
					foreach (DataRow drResident in dtResidents.Rows)
					{
						// Convert.ToInt32 throws on a null RESIDENT_INTERNAL_ID, outside the
						// per-row try, so every row needs a value.
						int iResidentID = Convert.ToInt32(drResident["RESIDENT_INTERNAL_ID"]);
						// A single count from Dual, with the ID placed as a number.
						strCheckSQL = "Select (Select Count(0) From RESIDENTNEW Where RESIDENT_INTERNAL_ID = " + iResidentID + ") As RESIDENTEXISTS From Dual";
						DataTable dtResCheck = _destination.GetRODataTable(strCheckSQL);
						bool bResidentExists = false;
						if (dtResCheck.Rows.Count > 0)
						{
							// With no check row the resident is treated as new.
							bResidentExists = Convert.ToInt32(dtResCheck.Rows[0]["RESIDENTEXISTS"]) > 0;
						}
						if (!bResidentExists)
						{
							try
							{
								db95Object objResident = new db95Object(this);
								// The ID is placed unquoted, so it must be numeric.
								objResident.InsertRow("RESIDENTNEW", "Where RESIDENT_INTERNAL_ID = " + SqlValue(drResident["RESIDENT_INTERNAL_ID"]));
								objResident.Row = drResident;
								objResident.SaveRow();
								iResidentsAdded++;
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add ResidentNew for " + drResident["LAST_NAME"] + ", " + drResident["FIRST_NAME"] + "(" + drResident["RESIDENT_INTERNAL_ID"] + ")(" + ex.Message + ")");
							}
						}
					}
					// The summary is written only when at least one resident was added.
					if (iResidentsAdded > 0)
					{
						_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iResidentsAdded + " ResidentNew records");
					}
				}

				// Personnel teams
				ShowOverallStatusMessage("Importing PERSTEAM records...");
				ShowItemStatusMessage("");
				// Teams are checked one by one against the destination.
				strSQL = "Select * From PERSTEAM Order By TeamID";
				using (DataTable dtTeams = _source.GetRODataTable(strSQL))
				{
					int iTeamsAdded = 0;
					foreach (DataRow drTeam in dtTeams.Rows)
					{
						// Like RESIDENT_INTERNAL_ID, TEAMID must be non-null for Convert.ToInt32.
						int iTeamID = Convert.ToInt32(drTeam["TEAMID"]);
						strCheckSQL = "Select (Select Count(0) From PERSTEAM Where TEAMID = " + iTeamID + ") As TEAMEXISTS From Dual";
						DataTable dtTeamCheck = _destination.GetRODataTable(strCheckSQL);
						bool bTeamExists = false;
						if (dtTeamCheck.Rows.Count > 0)
						{
							bTeamExists = Convert.ToInt32(dtTeamCheck.Rows[0]["TEAMEXISTS"]) > 0;
						}
						if (!bTeamExists)
						{
							try
							{
								db95Object objTeam = new db95Object(this);
								// TEAMID is placed unquoted, so it must be numeric.
								objTeam.InsertRow("PERSTEAM", "Where TEAMID = " + SqlValue(drTeam["TEAMID"]));
								objTeam.Row = drTeam;
								objTeam.SaveRow();
								iTeamsAdded++;
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add PERSTEAM record(TeamID = " + drTeam["TEAMID"] + ", " + drTeam["TEAMDESC"] + ")(" + ex.Message + ")");
							}
						}
					}
					// The summary is written even when nothing was added.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iTeamsAdded + " PersTeam records");
				}

				// Letter templates
				ShowOverallStatusMessage("Importing LETTERS...");
				ShowItemStatusMessage("");
				// Rows with ISVIEW equal to 1 are left behind. A null ISVIEW also fails the <>
				// test in SQL, so those rows are not read either.
				strSQL = "Select * From LETTERS Where ISVIEW <> 1 Order By LETTERID";
				using (DataTable dtTemplates = _source.GetRODataTable(strSQL))
				{
					int iTemplatesAdded = 0;
					foreach (DataRow drTemplate in dtTemplates.Rows)
					{
						// The "~" marker is used only for the existence check. The insert's where
						// clause below uses the raw LETTERID.
						string strLetterID = drTemplate.IsNull("LETTERID") ? "~" : (string)drTemplate["LETTERID"];
						// Counts templates by LETTERID alone.
						strCheckSQL = "Select Count(0) As LETTEREXISTS From LETTERS Where LETTERID = '" + SqlValue(strLetterID) + "'";
						DataTable dtTemplateCheck = _destination.GetRODataTable(strCheckSQL);
						bool bTemplateExists = false;
						if (dtTemplateCheck.Rows.Count > 0)
						{
							bTemplateExists = Convert.ToInt32(dtTemplateCheck.Rows[0]["LETTEREXISTS"]) > 0;
						}
						if (!bTemplateExists)
						{
							try
							{
								db95Object objTemplate = new db95Object(this);
								// Escapes the raw LETTERID, so a null one becomes '' in the where
								// clause.
								objTemplate.InsertRow("LETTERS", "Where LETTERID = '" + SqlValue(drTemplate["LETTERID"]) + "'");
								objTemplate.Row = drTemplate;
								objTemplate.SaveRow();
								iTemplatesAdded++;
							}
							catch (Exception ex)
							{
								// The log line shows LETTERID and LETTDESC.
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add Letter(LetterID = " + drTemplate["LETTERID"] + ", Description = " + drTemplate["LETTDESC"] + ")(" + ex.Message + ")");
							}
						}
					}
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iTemplatesAdded + " Letters");
				}

				// User settings
				ShowOverallStatusMessage("Importing ASPENSETUP...");
				ShowItemStatusMessage("");
				// Settings are checked one by one against the destination.
				strSQL = "Select * from ASPENSETUP Order By STAFFID, SETTINGTYPE, SETTING";
				using (DataTable dtSettings = _source.GetRODataTable(strSQL))
				{
					// Used for both progress texts and the final summary.
					int iSettingTotal = dtSettings.Rows.Count;
					int iSettingCount = 0;
					int iSettingsAdded = 0;
					foreach (DataRow drSetting in dtSettings.Rows)
					{
						iSettingCount++;
						ShowItemStatusMessage("Verifying\n\r" + iSettingCount + " of " + iSettingTotal);
						string strSetStaffID = drSetting.IsNull("STAFFID") ? "" : (string)drSetting["STAFFID"];
						string strSettingType = drSetting.IsNull("SETTINGTYPE") ? "" : (string)drSetting["SETTINGTYPE"];
						// Null parts become "", and the duplicate check compares those same
						// values.
						string strSetting = drSetting.IsNull("SETTING") ? "" : (string)drSetting["SETTING"];
						// Two counts from Dual: the staff member, and an identical setting for
						// that staff member.
						strCheckSQL = "Select (Select Count(0) From PERSONNEL Where STAFFID = '" + SqlValue(strSetStaffID)
							+ "') As STAFFEXISTS, (Select Count(0) From ASPENSETUP Where STAFFID = '" + SqlValue(strSetStaffID)
							+ "' And SETTINGTYPE = '" + SqlValue(strSettingType)
							+ "' And SETTING = '" + SqlValue(strSetting)
							+ "') As SETTINGEXISTS From Dual";
						DataTable dtSettingCheck = _destination.GetRODataTable(strCheckSQL);
						bool bStaffOK = false;
						bool bSettingExists = false;
						if (dtSettingCheck.Rows.Count > 0)
						{
							DataRow drCheck = dtSettingCheck.Rows[0];
							// The staff ID "ALL" is accepted without a personnel record. Other
							// settings need their staff member on the destination.
							if ("ALL" == strSetStaffID)
							{
								// "ALL" passes even when PERSONNEL has no such staff ID.
								bStaffOK = true;
							}
							else if (Convert.ToInt32(drCheck["STAFFEXISTS"]) > 0)
							{
								bStaffOK = true;
							}
							// Read in both branches, so an existing setting is skipped for "ALL"
							// too.
							bSettingExists = Convert.ToInt32(drCheck["SETTINGEXISTS"]) > 0;
						}
						// With no check row bStaffOK stays false, so the setting is skipped
						// without a log entry.
						if (bStaffOK && !bSettingExists)
						{
							try
							{
								// The item text switches from Verifying to Transfering only for
								// rows that are inserted.
								ShowItemStatusMessage("Transfering\n\r" + iSettingCount + " of " + iSettingTotal);
								db95Object objSetting = new db95Object(this);
								// The three setting keys narrow the schema fill.
								objSetting.InsertRow("ASPENSETUP", "Where STAFFID = '" + SqlValue(strSetStaffID)
									+ "' And SETTINGTYPE = '" + SqlValue(strSettingType)
									+ "' And SETTING = '" + SqlValue(strSetting) + "'");
								objSetting.Row = drSetting;
								objSetting.SaveRow();
								iSettingsAdded++;
							}
							catch (Exception ex)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add ContosoSetup record(StaffID = " + drSetting["STAFFID"] + ", SettingType = " + drSetting["SETTINGTYPE"] + ", Setting = " + drSetting["SETTING"] + ")(" + ex.Message + ")");
							}
						}
					}
					// Logs added out of total. For example, "Added 3 of 5" leaves 2 that already
					// existed, lacked staff, or failed.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iSettingsAdded + " of " + iSettingTotal + " ContosoSetup records");
				}

				// Specialty 1557
				ShowOverallStatusMessage("Importing ASPENSETUP...");
				ShowItemStatusMessage("");
				// Ordered by provider, so rows of one provider are next to each other.
				strSQL = "Select * from SPECIALTY1557 Order By PRVDR_NUM";
				using (DataTable dtSpecialty = _source.GetRODataTable(strSQL))
				{
					int iSpecTotal = dtSpecialty.Rows.Count;
					int iSpecCount = 0;
					int iSpecAdded = 0;
					// Each provider is checked once. An accepted provider has every one of its
					// rows inserted, and a rejected provider's later rows are skipped without
					// another log entry.
					StringCollection colAcceptedProviders = new StringCollection();
					// Both lists are searched with IndexOf for every row.
					StringCollection colRejectedProviders = new StringCollection();
					foreach (DataRow drSpec in dtSpecialty.Rows)
					{
						iSpecCount++;
						ShowItemStatusMessage("Verifying\n\r" + iSpecCount + " of " + iSpecTotal);
						// A null provider number becomes "~" for both the check and the insert's
						// where clause.
						string strProvider = drSpec.IsNull("PRVDR_NUM") ? "~" : (string)drSpec["PRVDR_NUM"];
						// Example: rows P1, P1, P2, where P1 passes and P2 has no facility. P1 is
						// checked once and both its rows are inserted. P2 is logged once and added
						// to the rejected list.
						if (colAcceptedProviders.IndexOf(strProvider) == -1)
						{
							// Rejection is remembered so the skip reason is logged once per
							// provider, not once per row.
							if (colRejectedProviders.IndexOf(strProvider) != -1)
							{
								continue;
							}
							// A provider is accepted only if some facility has it as MCARE_ID and
							// the destination has no SPECIALTY1557 rows for it yet.
							strCheckSQL = "Select (Select Count(0) From FACILITY Where MCARE_ID = '" + SqlValue(strProvider)
								+ "') As FACEXISTS, (Select Count(0) From SPECIALTY1557 Where PRVDR_NUM = '" + SqlValue(strProvider)
								+ "') As SPECIALTYEXISTS From Dual";
							// Run once per provider, not once per row.
							DataTable dtSpecCheck = _destination.GetRODataTable(strCheckSQL);
							bool bFacExists = false;
							bool bSpecExists = false;
							if (dtSpecCheck.Rows.Count > 0)
							{
								DataRow drCheck = dtSpecCheck.Rows[0];
								if (Convert.ToInt32(drCheck["FACEXISTS"]) > 0)
								{
									bFacExists = true;
								}
								if (Convert.ToInt32(drCheck["SPECIALTYEXISTS"]) > 0)
								{
									bSpecExists = true;
								}
							}
							if (!bFacExists)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Specialty1557 information for Provider " + strProvider + " because facility does not exist on destination");
								colRejectedProviders.Add(strProvider);
								continue;
							}
							if (bSpecExists)
							{
								_transLog.Add(TransferLog.LogMessageType.ERROR, "Skipping Specialty1557 information for Provider " + strProvider + " because Specialty1557 information exists on destination");
								colRejectedProviders.Add(strProvider);
								continue;
							}
							// Only accepted providers reach this point, so their later rows go
							// straight to the insert.
							colAcceptedProviders.Add(strProvider);
						}
						// Shown for every row of an accepted provider.
						ShowItemStatusMessage("Transfering\n\r" + iSpecCount + " of " + iSpecTotal);
						try
						{
							db95Object objSpec = new db95Object(this);
							// The where clause uses the provider alone, so it can match several
							// rows during the schema fill.
							objSpec.InsertRow("SPECIALTY1557", "Where PRVDR_NUM = '" + SqlValue(strProvider) + "'");
							objSpec.Row = drSpec;
							objSpec.SaveRow();
							iSpecAdded++;
						}
						catch (Exception ex)
						{
							_transLog.Add(TransferLog.LogMessageType.ERROR, "Unable to add Specialty1557 record for Provider " + strProvider + " (" + ex.Message + ")");
						}
					}
					// The count includes every inserted row, not providers.
					_transLog.Add(TransferLog.LogMessageType.VALUEINSERT, "Added " + iSpecAdded + " SPECIALTY1557 records");
				}

				// Stop showing progress bar
				HideStatus();
				// The user reviews the log while the transaction is still open. Anything but OK
				// rolls back every insert of this run.
				FinalizeTransferDlg dlgFinalize = new FinalizeTransferDlg(_transLog);
				dlgFinalize.SetCaption("The ASE History Load is complete. Please review and finalize the load. The errors shown will be saved to ASE_HistoryLoadLog.Txt.");
				// Modal: the run waits here with the transaction still open.
				DialogResult dlgResult = dlgFinalize.ShowDialog();
				// Disposed right away; only the result is kept.
				dlgFinalize.Dispose();
				if (dlgResult != DialogResult.OK)
				{
					// Roll back transaction & disregard transferred data.
					_destination.Transaction.Rollback();
					// HideStatus was already called above, so nothing else is needed before
					// returning.
					return false;
				}
				// The log file is written before the commit, so a write error can still lead to a
				// rollback through the prompt below.
				try
				{
					// Save log to file

					string strLogFilename = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Application.ExecutablePath), "ASE_HistoryLoadLog.txt");
					// Assigned by either branch below.
					System.IO.StreamWriter stmWriteLog = null;
					// Appends when the file exists, so each run adds a new block to the same file.
					if (System.IO.File.Exists(strLogFilename))
					{
						stmWriteLog = System.IO.File.AppendText(strLogFilename);
					}
					else
					{
						stmWriteLog = System.IO.File.CreateText(strLogFilename);
					}
					// Taken after the user approved the log, so the logged span also covers the
					// review time.
					DateTime dtStop = DateTime.Now;
					stmWriteLog.WriteLine("****************************************");
					stmWriteLog.WriteLine("* ASE 9.5 History Load");
					stmWriteLog.WriteLine("* Started:   " + dtStart.ToString());
					stmWriteLog.WriteLine("* Completed: " + dtStop.ToString());
					stmWriteLog.WriteLine("****************************************");

					// Writes the log's error output between the banner lines.
					_transLog.OutputErrorsToStream(stmWriteLog);

					stmWriteLog.WriteLine("****************************************");
					stmWriteLog.WriteLine("* End of Log: " + DateTime.Now.ToString());
					stmWriteLog.WriteLine("****************************************");
					// Closing flushes the writer. If it throws, the prompt below is shown.
					stmWriteLog.Close();
				}
				catch (Exception e)
				{
					// The message includes the exception text so the user can see why the write
					// failed.
					string strMessage = "An error occurred while saving the error log:\n\r\n\r\t" + e.Message
						+ "\n\r\n\rDo you still wish to complete the ASE History load?";
					// Answering Yes continues to the commit even though the log was not saved.
					if (MessageBox.Show(strMessage, "ASE 9.5 History Load", MessageBoxButtons.YesNo, MessageBoxIcon.Error) == DialogResult.No)
					{
						// Roll back transaction & disregard transferred data.
						_destination.Transaction.Rollback();
						return false;
					}
				}
				// Commit transaction
				_destination.Transaction.Commit();
			}
			catch (Exception exc)
			{
				// Every failure rolls back; only a user cancel gets the abort message.
				if (_destination.Transaction != null) _destination.Transaction.Rollback();
				// Only TransferCancelException hides the status dialog and shows the abort
				// message. Every other exception, including TransferCancelAllException, goes to
				// ShowUserFriendlyException.
				if (exc is TransferCancelException)
				{
					HideStatus();
					// Shown after the rollback has already run.
					MessageBox.Show("ASE History Load aborted by user.");
					return false;
				}
				else
				{
					// Handled by the shared parent type, and the method still returns false below.
					TransferParent.ShowUserFriendlyException(exc);
				}
				return false;
			}
			// Reached only after a commit. Every rollback path returns false.
			return true;
		}

		/// <summary>
		/// Transferrable tables:
		/// First pass: no dependencies
		/// Regs
		/// Allowedregs
		/// Tags
		/// Claimant
		/// Personnel
		/// Facility
		/// Second pass: FK Constraints
		/// Buildings
		/// Survey
		/// </summary>
		private class db95Object
		{
			protected TransferDatasource _source;
			protected TransferDatasource _destination;

			/// <summary>
			/// Holds the destination rows matched by the where clause, plus the new row once
			/// SaveRow adds it.
			/// </summary>
			private DataTable _dtTable;
			/// <summary>
			/// Built on the destination connection and joined to its transaction.
			/// </summary>
			private DbCommand _dcCommand;
			/// <summary>
			/// Its InsertCommand comes from the CommandBuilder. Update needs only that command,
			/// because only the new row is in the Added state.
			/// </summary>
			private DbDataAdapter _ddaAdapter;
			private CommandBuilder _cbCommand;
			/// <summary>
			/// A detached row from NewRow until SaveRow adds it to _dtTable.
			/// </summary>
			private DataRow _drRow;

			/// <summary>
			/// Assigning a row copies, by name, every column of the destination table from the
			/// given row. A source row lacking any of those columns throws.
			/// </summary>
			public DataRow Row
			{
				get
				{
					// The getter returns the live row, so callers can set columns directly, as the
					// personnel and facility copies do.
					return _drRow;
				}
				set
				{
					// InsertRow must run first, because the setter reads the new row's table.
					foreach (DataColumn col in _drRow.Table.Columns)
					{
						// Looks up value by the destination's column name. Extra source columns
						// are ignored, and the source lookup falls back to a case-insensitive
						// match.
						_drRow[col.ColumnName] = value[col.ColumnName];
					}
				}
			}

			/// <summary>
			/// Captures the outer instance's datasources. Each object serves one row, in the order
			/// InsertRow, then Row, then SaveRow.
			/// </summary>
			public db95Object(Transfer95DB in95Trans)
			{
				_source = in95Trans.Source;
				_destination = in95Trans.Destination;
			}

			~db95Object()
			{
			}

			/// <summary>
			/// Fills the table with the destination rows matching the where clause. This loads the
			/// schema the insert command is generated from; the where clause is only meant to keep
			/// that fill small. Always returns true; failures surface as exceptions.
			/// </summary>
			public bool InsertRow(string inTable, string inWhere)
			{
				// The table is named after the destination table, so the CommandBuilder can build
				// the INSERT for it.
				_dtTable = new DataTable(inTable);
				// CaseSensitive affects string comparisons of data in this table, not the
				// column-name lookups the Row setter does.
				_dtTable.CaseSensitive = true;
				_dcCommand = _destination.Connection.CreateCommand();
				// Table name and where clause are concatenated into the SELECT, so callers pass
				// the clause with its leading Where.
				_dcCommand.CommandText = "Select * From " + inTable + " " + inWhere;
				_dcCommand.CommandType = CommandType.Text;
				// The command must join the open transaction, or it could not read the uncommitted
				// rows this import has written.
				_dcCommand.Transaction = _destination.Transaction;
				// The adapter comes from the destination Database, so its type matches the
				// provider.
				_ddaAdapter = _destination.Database.GetDataAdapter(_dcCommand);
				// Receives the same connection and transaction as the SELECT.
				_cbCommand = new CommandBuilder(_destination.Database, _destination.Connection, _destination.Transaction);
				// Fill runs the SELECT now. Any matching rows become Unchanged rows, and the
				// filled columns give GetInsertCommand its schema.
				_ddaAdapter.Fill(_dtTable);
				// The INSERT is generated from the filled table's columns.
				_ddaAdapter.InsertCommand = _cbCommand.GetInsertCommand(_dtTable);
				// NewRow gives a detached row with the table's columns. The Row setter or direct
				// Row assignments fill it.
				_drRow = _dtTable.NewRow();
				return true;
			}

			/// <summary>
			/// Adds the prepared row and lets the adapter issue the INSERT. Only that row is in the
			/// Added state, since filled rows are unchanged. Always returns true; failures throw to
			/// the caller's handler.
			/// </summary>
			public bool SaveRow()
			{
				// Rows.Add puts the row into the Added state.
				_dtTable.Rows.Add(_drRow);
				// Update sends an INSERT for the Added row only. A provider error propagates to
				// the caller's catch.
				_ddaAdapter.Update(_dtTable);
				return true;
			}
		}
	}
}
