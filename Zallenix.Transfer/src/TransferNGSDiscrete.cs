/*
 * Merges one survey event's data between two TransferDatasource databases, a source and a
 * destination, and toLeader decides which side generally wins. TransferAll first checks the
 * network, both endpoints and that the event exists. It then opens a destination transaction, and
 * a source transaction unless the source is SQLITE, and walks a fixed series of tables through
 * single- and multiple-row contrast objects that pick the source or destination value field by
 * field, sometimes asking the user. sourceStaffID and sourceLeader come from a SQLITE file's
 * DBINFO row via GetSourceStaff, or from SetSourceStaff, and feed most ownership rules;
 * StampTransferFile writes that DBINFO row. Any exception rolls back whatever was opened, success
 * commits destination then source, and private helpers look up names and owners and delete
 * residents listed in NGS_RSDNT_DLTD.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using Zallenix.Core;
using Zallenix.Core.Extensions;
using Zallenix.Db;
using Zallenix.WinformsControls;
using Zallenix.WordProcessing;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Relies on the inherited _source and _destination datasources, the GetSingleRowTableContrast
	/// family of factories and HideStatus; all merge state lives in TransferAll's locals apart from
	/// the three properties below.
	/// </summary>
	public class TransferNGSDiscrete : TransferParent
	{
		protected bool _m_bIsLeader = false;
		/// <summary>
		/// TransferAll takes its direction from its toLeader argument, not from this property.
		/// </summary>
		public bool isLeader
		{
			get { return _m_bIsLeader; }
			set { _m_bIsLeader = value; }
		}

		protected bool _m_bSourceLeader = false;
		/// <summary>
		/// Set true by GetSourceStaff when DBINFO.NGS_IS_LDR_IND is "1", or directly by
		/// SetSourceStaff. For a SQLITE source, TransferAll refuses the import when both this and
		/// toLeader are false.
		/// </summary>
		public bool sourceLeader
		{
			get { return _m_bSourceLeader; }
			set { _m_bSourceLeader = value; }
		}

		protected string _m_sSourceStaffID = "";
		/// <summary>
		/// Staff ID of whoever produced the source data, and empty until GetSourceStaff or
		/// SetSourceStaff fills it. TransferAll compares it with staffList for file imports and
		/// uses it in the unlinked-resident query, the interview-reason filter and many ownership
		/// checks, so an empty value only matches rows whose STF_ID is empty.
		/// </summary>
		public string sourceStaffID
		{
			get { return _m_sSourceStaffID; }
			set { _m_sSourceStaffID = value; }
		}

		/// <summary>
		/// Passes the two datasources and a fresh TransferParameters to the base; either datasource
		/// may be null, which TransferAll reports and rejects before any query.
		/// </summary>
		public TransferNGSDiscrete(TransferDatasource inSource, TransferDatasource inDestination)
			: base(inSource, inDestination, new TransferParameters())
		{
		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a '...' SQL literal: it's becomes
		/// it''s. Null stays null, and every caller concatenates or formats the result, which
		/// treats null as an empty string.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Returns true only after the transactions commit. It returns false when a check fails,
		/// when the user answers No to a blocking prompt or cancels any prompt. Any other failure
		/// rolls back and throws a wrapping exception. staffList is compared with single STF_ID
		/// values, so it holds one staff ID; currentLoginID is the local user. With toLeader true
		/// most shared tables keep destination values, and with it false they take source values.
		/// </summary>
		public bool TransferAll(string eventID, string staffList, string currentLoginID, bool toLeader)
		{
			// Record which transactions were actually opened, so the outer catch rolls back only
			// those; sourceT also guards every manual rollback below.
			bool destT = false;
			bool sourceT = false;

			// First Check for wireless networks, warn and abort
			string badNetworks = WlanClient.CheckNetworks( (Database)null );
			// CheckNetworks is given no Database and returns the offending connection names as
			// text; any non-empty result aborts before either database is touched.
			if( 0 < badNetworks.Length )
			{
				MessageBox.Show( "BRAVILIO has detected the following wireless network connection(s) with an encryption protocol that does not meet the security requirements of the system:\n\nConnection(s):\n\t " + badNetworks + "\n\nASE-Q requires that any connected wireless network utilize the WPA2 protocol. Transfers within ASE-Q shall be limited to file transfers on local drives while connected to networks without proper security.", "BRAVILIO Transfer Security" );
				return false;
			}

			// Every later query needs both endpoints, so a missing one stops here while no
			// transaction is open.
			if(_source == null || _destination == null)
			{
				MessageBox.Show("Cannot connect to the remote machine for surveyor " + staffList + ". Verify the server or machine address(IP) listed is correct.", "LTCSP Data Sharing");
				return false;
			}

			// Validation runs before any transaction is opened, so a failure here needs no
			// rollback; any exception raised by these queries ends in one generic message and
			// false.
			try
			{
				// A SQLITE destination skips the existence check. For any other destination the
				// event must have an NGS_SRVY row on the source and then on the destination; both
				// checks share sSQL and err, so the user sees the same text whichever side lacks
				// the row.
				if(_destination.Database.DatabaseType != DatabaseTypes.SQLITE)
				{
					DataTable Table = null;
					string sSQL = "SELECT * FROM NGS_SRVY WHERE EVNT_ID = '" + EscapeSql(eventID) + "'";
					string err = string.Format("The survey {0} does not exist on the machine you are sharing with for team member {1}." +
						"For file transfers verify the selected file is correct. \r\nFor network transfers verify the server or machine address(IP) is correct.\n\r" +
						"If correct, the selected team member should use the import/export functionality in ASE-Q to load the survey.", 
						eventID, staffList);
					Table = _source.GetRODataTable(sSQL);
					if(Table.Equals(null) || Table.Rows.Count == 0)
					{
						MessageBox.Show(err, "LTCSP Data Sharing");
						return false;
					}
					
					Table = null;
					Table = _destination.GetRODataTable(sSQL);
					if(Table.Equals(null) || Table.Rows.Count == 0)
					{
						MessageBox.Show(err, "LTCSP Data Sharing");
						return false;
					}

				}

				// Only between two non-SQLITE databases: the staff member in staffList must have a
				// team row with USE_MACH_SW '1' for the event, looked up on the source when
				// toLeader and on the destination otherwise.
				if(_destination.Database.DatabaseType != DatabaseTypes.SQLITE && _source.Database.DatabaseType != DatabaseTypes.SQLITE)
				{
					DataTable Table = null;
					string strSQL = "SELECT STF_ID FROM NGS_SRVY_TEAM WHERE EVNT_ID = '" + EscapeSql(eventID) + "' AND USE_MACH_SW = '1' AND STF_ID = '" + EscapeSql(staffList) + "'";
				
					if(toLeader)
						Table = _source.GetRODataTable(strSQL);
					else
						Table = _destination.GetRODataTable(strSQL);
				
					if(Table.Equals(null) || Table.Rows.Count == 0)
					{
						String err = string.Format("The survey {0} has not been updated by team member {1} on the selected machine." +
							"Verify the server or machine address(IP) are correct for this team member.\n\r", eventID, staffList);
						MessageBox.Show(err, "LTCSP Data Sharing");
						return false;
					}
				}
			}
			catch
			{
				MessageBox.Show("Error validating that the survey exists on the machine identified for the team member " + staffList, "LTCSP Data Sharing");
				return false;
			}

			// Merge phase. The catch at its end rolls back on any exception, but plain returns
			// bypass it, so each early return below rolls back by hand.
			try
			{
				// The destination transaction always opens first; the source gets one only when it
				// is not SQLITE, which is why every rollback tests sourceT and the final commit
				// tests the source type.
				_destination.BeginTransaction();
				destT = true;

				string whereClause = "";

				if (_source.Database.DatabaseType != DatabaseTypes.SQLITE)
				{
					_source.BeginTransaction();
					sourceT = true;
				}
				else
				{
					// For a SQLITE source the identity comes from the file itself, and both checks
					// below need it: a member import needs a file stamped by a leader, and a
					// leader import needs the file's surveyor to equal the surveyor chosen on
					// screen.
					GetSourceStaff();
					if (false == toLeader && false == sourceLeader)
					{
						MessageBox.Show("Team Members may only import data files from their Team Leader.", "LTC Survey Data Sharing");
						// These returns happen after BeginTransaction and outside the catch, so
						// each rolls back the open transactions itself.
						_destination.Transaction.Rollback(); if (sourceT) _source.Transaction.Rollback();
						return false;
					}
					if (true == toLeader && staffList != sourceStaffID)
					{
						string err = string.Format("You have surveyor {0} selected on the screen but the selected file is from surveyor {1}", staffList, sourceStaffID);
						MessageBox.Show(err);
						_destination.Transaction.Rollback(); if (sourceT) _source.Transaction.Rollback();
						return false;
					}
				}

				// Runs after the permission checks, so a rejected file import never reaches the
				// NGS_SRVY_TEAM timestamp update.
				RecordUpdates(eventID, staffList, currentLoginID);

				// Event filter shared by most contrasts below; for example eventID E1 gives
				// EVNT_ID = 'E1'. Tables keyed by EVENTID build their own filter instead.
				whereClause = "EVNT_ID = '" + EscapeSql(eventID) + "'";

				// A SQLITE destination receives NGS_SRVY_TEAM with no field choices made here.
				// When only the source is SQLITE, the team rows are used solely to compare
				// leaders, and that contrast is disposed without being saved.
				if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					using( SingleRowTableContrast survTeamCopy = GetSingleRowTableContrast("NGS_SRVY_TEAM", whereClause))
					{
						survTeamCopy.SimplifiedLogging = true;
						survTeamCopy.Save();
					}
				}
				else if(_source.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					// ldr receives the destination's leader STF_ID and staff receives the file's
					// leader. The two sentinels differ, so a side with no leader row never matches
					// the other, and "None" against "NoLeader" counts as a mismatch. When several
					// rows carry the leader flag, the last one seen wins.
					String ldr = "None";
					String staff = "NoLeader";
					using( SingleRowTableContrast survTeamCopy = GetSingleRowTableContrast("NGS_SRVY_TEAM", whereClause))
					{
						foreach(SingleRowTableContrast.TransferRowInfo info in survTeamCopy.Rows)
						{
							// Destination values are read only for rows that are present on the
							// destination.
							if(false == info.DestinationEmpty && "1" == info.GetDestinationValue("SRVYR_LDR_SW").ToString() )
							{
								ldr = info.GetDestinationValue("STF_ID");
							}
							if("1" == info.GetSourceValue("SRVYR_LDR_SW").ToString())
							{
								staff = info.GetSourceValue("STF_ID");
							}
						}
					}
					// A leader import requires the destination's own leader to be the logged-in
					// user; otherwise both transactions roll back and the call returns false.
					if(toLeader && ldr != currentLoginID)
					{
						string err = string.Format("One of two problems exist.\n\r" + 
							"\n\r" + 
							"   You are not defined as the Team Leader; you cannot import " +
							"a synch file from another team member.\n\r" + 
							"   OR \n\r" +
							"   The team member who created the sync file does not have you on their team " );
						MessageBox.Show(err);
						_destination.Transaction.Rollback(); if (sourceT) _source.Transaction.Rollback();
						return false;
					}
					// The file names the logged-in user as leader while this machine's survey has
					// someone else as leader (ldr): refuse outright rather than offer to switch.
					if(!toLeader && ldr != staff && staff == currentLoginID)
					{
						string err = string.Format("The Team Member who created the sync file has you marked at the Team " + 
							"Leader; but you are not set to the Team Leader on your machine.");
						err += string.Format( 
							"\n\r" + 
							"\n\r" + 
							"Please correct the Team Member and Team Leader status on all " +
							"machines and try sharing your data again.");
						MessageBox.Show(err);
						_destination.Transaction.Rollback(); if (sourceT) _source.Transaction.Rollback();
						return false;
					}
					// Any other leader mismatch on a member import prompts the user. No rolls back
					// and returns false. Cancel throws TransferCancelException, which the outer
					// catch turns into a rollback and false. Yes lets the merge continue.
					if(!toLeader && ldr != staff)
					{
						string err = string.Format("The Team Leader specified in the selected " +
							"file does not match the currently defined leader on your survey.\n\r" + 
							"\n\r" + 
							"Do you wish to update the Team Leader on your survey to {0} ?\n\r" + 
							"\n\r" + 
							"As Team Members may only synchronize from Team Leaders, no data will be " +
							"altered if no is selected.", staff);
						DialogResult result = MessageBox.Show(err, "LTC Survey Data Sharing", MessageBoxButtons.YesNoCancel);
						if(DialogResult.No == result)
						{
							_destination.Transaction.Rollback(); if (sourceT) _source.Transaction.Rollback();
							return false;
						}
						if(DialogResult.Cancel == result)
							throw new TransferCancelException();
					}
				}

			    // For each SURVTEAM row missing on the destination, that staff member's PERSONNEL
			    // row and SURVTEAM670 row are saved before the SURVTEAM contrast itself, each
			    // after AllTransferOnlyNew. The SURVTEAM contrast is saved only when at least one
			    // of its rows is missing on the destination.
			    using( SingleRowTableContrast survteamCopy = GetSingleRowTableContrast("SURVTEAM", "EVENTID = '" + EscapeSql(eventID) + "'"))
				{
					foreach(SingleRowTableContrast.TransferRowInfo info in survteamCopy.Rows)
					{
						if(true == info.DestinationEmpty)
						{
							using( SingleRowTableContrast personCopy = GetSingleRowTableContrast("PERSONNEL", "STAFFID = '" + EscapeSql(info.GetSourceValue("STAFFID")) + "'"))
							{
								personCopy.SimplifiedLogging = true;
								personCopy.AllTransferOnlyNew();
								personCopy.Save();
							}
							using( SingleRowTableContrast survteam670Copy = GetSingleRowTableContrast("SURVTEAM670", "EVENTID = '" + EscapeSql(eventID) + "' AND STAFFID = '" + EscapeSql(info.GetSourceValue("STAFFID")) + "'"))
							{
								survteam670Copy.SimplifiedLogging = true;
								survteam670Copy.AllTransferOnlyNew();
								survteam670Copy.Save();
							}
							survteamCopy.SimplifiedLogging = true;
							survteamCopy.AllTransferOnlyNew();
							survteamCopy.Save();
						}
					}
				}

				// True when the event's SMPL_STUS_CD is 'F' or 'S', read on the destination when
				// toLeader and on the source otherwise. It steers the ownership, pool-status and
				// interview-response choices below, and surveyData is kept for the status check at
				// the interview step.
				bool bUpdateSurvey = false;
				string surveySQL = "select SMPL_STUS_CD from NGS_SRVY where EVNT_ID = '" + EscapeSql(eventID) + "' and SMPL_STUS_CD in ('F','S')";
				DataTable surveyData  = null;
				if(toLeader)
					surveyData = _destination.GetRODataTable( surveySQL );
				else
					surveyData = _source.GetRODataTable( surveySQL );

				if(surveyData.Rows.Count > 0)
					bUpdateSurvey = true;
				else
					bUpdateSurvey = false;

				// True when the source surveyor owns no resident with a null INTK_RSDNT_ID, read
				// on the source when toLeader and on the destination otherwise. Only the
				// leader-import owner rules for NGS_RSDNT read it.
				bool bRRIDenied = false;
				DataTable rriData = null;
				string rriQuery = "select NGS_RSDNT_ID from NGS_RSDNT where EVNT_ID = '" + EscapeSql(eventID) + "' and STF_ID = ";
				rriQuery += "'" + EscapeSql(sourceStaffID) + "' and intk_rsdnt_id is null";
				if(toLeader)
					rriData = _source.GetRODataTable(rriQuery);
				else
					rriData = _destination.GetRODataTable(rriQuery);

				if(rriData.Rows.Count > 0)
					bRRIDenied = false;
				else
					bRRIDenied = true;

				// The next five tables follow one shape. A SQLITE destination gets the rows with
				// no field choices. Any other destination takes every field from the destination
				// when toLeader and from the source otherwise, and NGS_SRVY adds two field
				// exceptions to that.
				if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					using( SingleRowTableContrast srvyCopy = GetSingleRowTableContrast("NGS_SRVY", whereClause))
					{
						srvyCopy.SimplifiedLogging = true;
						srvyCopy.Save();
					}
				}
				else
				{
					using( SingleRowTableContrast srvyCopy = GetSingleRowTableContrast("NGS_SRVY", "EVNT_ID = '" + EscapeSql(eventID) + "'"))
					{
						foreach( SingleRowTableContrast.TransferRowInfo info in srvyCopy.Rows )
						{
							// The four values are captured before AllUseDestination or
							// AllUseSource changes the choice, so both sides' original values
							// drive the exceptions below.
							string sSamplStatusCodeSource = info.GetSourceValue("SMPL_STUS_CD").ToString();
							string sSamplStatusCodeDestination = info.GetDestinationValue("SMPL_STUS_CD").ToString();
							string sEntrncCnfrncNotesClobSource = info.GetSourceValue("ENTRNC_CNFRNC_NOTES_CLOB").ToString();
							string sEntrncCnfrncNotesClobDestination = info.GetDestinationValue("ENTRNC_CNFRNC_NOTES_CLOB").ToString();

							if(toLeader)
								info.AllUseDestination();
							else
								info.AllUseSource();

							// 'F' on either side wins in both directions: source 'S' with
							// destination 'F' merges to 'F'.
							if (sSamplStatusCodeSource.Equals("F") || sSamplStatusCodeDestination.Equals("F"))
							{
								info.SetMergeValue("SMPL_STUS_CD", "F");
							}

							// A non-empty ENTRNC_CNFRNC_NOTES_CLOB beats an empty one from either
							// side; when both are filled or both are empty, the direction choice
							// stands.
							if( sEntrncCnfrncNotesClobSource.Length == 0 && sEntrncCnfrncNotesClobDestination.Length > 0){
								info.UseDestination("ENTRNC_CNFRNC_NOTES_CLOB");
							}
							else if (sEntrncCnfrncNotesClobSource.Length > 0 && sEntrncCnfrncNotesClobDestination.Length == 0){
								info.UseSource("ENTRNC_CNFRNC_NOTES_CLOB");
							}
						}
						srvyCopy.SimplifiedLogging = true;
						srvyCopy.Save();
					}
				}

				if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					using( SingleRowTableContrast nptnlciteCopy = GetSingleRowTableContrast("NGS_PTNTL_CITE", whereClause))
					{
						nptnlciteCopy.SimplifiedLogging = true;
						nptnlciteCopy.Save();
					}
				}
				else
				{
					using( SingleRowTableContrast nptnlciteCopy = GetSingleRowTableContrast("NGS_PTNTL_CITE", whereClause))
					{
						foreach( SingleRowTableContrast.TransferRowInfo info in nptnlciteCopy.Rows)
						{
							if(toLeader)
								info.AllUseDestination();
							else
								info.AllUseSource();
						}
						nptnlciteCopy.SimplifiedLogging = true;
						nptnlciteCopy.Save();
					}
				}

				if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					using( SingleRowTableContrast enrntStfCnfrncRspnsCopy = GetSingleRowTableContrast("NGS_ENTRNC_CNFRNC_RSPNS", whereClause))
					{
						enrntStfCnfrncRspnsCopy.SimplifiedLogging = true;
						enrntStfCnfrncRspnsCopy.Save();
					}
				}
				else
				{
					using( SingleRowTableContrast enrntStfCnfrncRspnsCopy = GetSingleRowTableContrast("NGS_ENTRNC_CNFRNC_RSPNS", whereClause))
					{
						foreach( SingleRowTableContrast.TransferRowInfo info in enrntStfCnfrncRspnsCopy.Rows)
						{
							if(toLeader)
								info.AllUseDestination();
							else
								info.AllUseSource();
						}
						enrntStfCnfrncRspnsCopy.SimplifiedLogging = true;
						enrntStfCnfrncRspnsCopy.Save();
					}
				}

				if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					using( SingleRowTableContrast nptnlciteCopy = GetSingleRowTableContrast("NGS_STF_CNCRN_DTL", whereClause))
					{
						nptnlciteCopy.SimplifiedLogging = true;
						nptnlciteCopy.Save();
					}
				}
				else
				{
					using( SingleRowTableContrast nptnlciteCopy = GetSingleRowTableContrast("NGS_STF_CNCRN_DTL", whereClause))
					{
						foreach( SingleRowTableContrast.TransferRowInfo info in nptnlciteCopy.Rows)
						{
							if(toLeader)
								info.AllUseDestination();
							else
								info.AllUseSource();
						}
						nptnlciteCopy.SimplifiedLogging = true;
						nptnlciteCopy.Save();
					}
				}

				if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					using( SingleRowTableContrast nptnlciteCopy = GetSingleRowTableContrast("NGS_CARE_AREA_RMVD", whereClause))
					{
						nptnlciteCopy.SimplifiedLogging = true;
						nptnlciteCopy.Save();
					}
				}
				else
				{
					using( SingleRowTableContrast nptnlciteCopy = GetSingleRowTableContrast("NGS_CARE_AREA_RMVD", whereClause))
					{
						foreach( SingleRowTableContrast.TransferRowInfo info in nptnlciteCopy.Rows)
						{
							if(toLeader)
								info.AllUseDestination();
							else
								info.AllUseSource();
						}
						nptnlciteCopy.SimplifiedLogging = true;
						nptnlciteCopy.Save();
					}
				}

				// ATTACHMENTS is loaded together with its LOB columns and restricted by
				// AllTransferOnlyNew, whatever the destination type.
				using( SingleRowTableContrast nptnlciteCopy = GetSingleRowTableContrastWithLOBs("ATTACHMENTS", "EVENTID = '" + EscapeSql(eventID) + "'"))
				{
					nptnlciteCopy.SimplifiedLogging = true;
					nptnlciteCopy.AllTransferOnlyNew();
					nptnlciteCopy.Save();
				}

				// hashOwners holds as keys the staff IDs with USE_MACH_SW '1' for the event, read
				// from the source when toLeader and from the destination otherwise. An empty set
				// counts as an error: the open transactions roll back and the call returns false.
				Hashtable hashOwners = new Hashtable();
				if( toLeader )
				{
					if (LoadOwnerHash(hashOwners, eventID, _source) == true)
					{
					}
					else
					{
						MessageBox.Show("Error trying to determine owners on the machine assigned to surveyor " + staffList + ".", "Data Sharing Error");
						_destination.Transaction.Rollback(); if (sourceT) _source.Transaction.Rollback();
						return false;
					}
				}
				else
				{
					if (LoadOwnerHash(hashOwners, eventID, _destination) == true)
					{
					}
					else
					{
						MessageBox.Show("Error trying to determine owners on the machine assigned to surveyor " + staffList + ".", "Data Sharing Error");
						_destination.Transaction.Rollback(); if (sourceT) _source.Transaction.Rollback();
						return false;
					}
				}

				// Escaped copies of the owner IDs, joined later into the NOT IN list of the
				// member-side interview-reason filter.
				StringCollection scStaffIDs = new StringCollection();
				foreach (DictionaryEntry de in hashOwners)
				{
					scStaffIDs.Add(EscapeSql(de.Key.ToString()));
				}
				/////////////////////////////////////////////////////////
				//NGS_RSDNT
				///////////////////////////////////////////////////////////
				if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					// A SQLITE destination saves residents with no field choices. Any other
					// destination applies the per-field rules below to each row that exists on
					// both sides.
					using( SingleRowTableContrast nrsdntCopy = GetSingleRowTableContrast("NGS_RSDNT", whereClause))
					{
						nrsdntCopy.SimplifiedLogging = true;
						nrsdntCopy.Save();
					}
				}
				else
				{
					using( SingleRowTableContrast nrsdntCopy = GetSingleRowTableContrast("NGS_RSDNT", whereClause))
					{
						// Declared outside the loop, but every path through a destination-backed
						// row assigns it before it is read, so it always holds that row's
						// resulting owner. Rows missing on the destination skip every rule below
						// and keep the contrast's defaults.
						string desStaffId = "";
						foreach( SingleRowTableContrast.TransferRowInfo info in nrsdntCopy.Rows)
						{
							if(false == info.DestinationEmpty)
							{
								// The owners differ on a leader import.
								if(false == info.IsFieldSame("STF_ID") && true == toLeader)
								{

									// When sampling status is off and the source surveyor owns at
									// least one unlinked resident, the owner rules below apply.
									// Otherwise the destination's non-empty owner is kept, falling
									// back to the source's.
									if (false == bUpdateSurvey && false == bRRIDenied)
									{
										string sourceStaffId = info.GetSourceValue("STF_ID");
										string destStaffId = info.GetDestinationValue("STF_ID");

										// One side has no owner and the other side's owner uses
										// their own machine. That owner is kept.
										if ((destStaffId.Length == 0 && sourceStaffId.Length > 0) && ((bool)hashOwners.ContainsKey(sourceStaffId)) ||
											(sourceStaffId.Length == 0 && destStaffId.Length > 0) && ((bool)hashOwners.ContainsKey(destStaffId)))
										{
											// For example, destination '' with source 'S1' in
											// hashOwners takes S1 from the source, and source ''
											// with destination 'S2' in hashOwners keeps S2.
											if (destStaffId.Length == 0)
											{
												info.UseSource("STF_ID");
												desStaffId = sourceStaffId;
											}
											else
											{
												info.UseDestination("STF_ID");
												desStaffId = destStaffId;
											}
										}
										else if ((sourceStaffId.Length == 0 && destStaffId.Length > 0 && (false == (bool)hashOwners.ContainsKey(destStaffId))) ||
											(false == (bool)hashOwners.ContainsKey(sourceStaffId) && destStaffId.Length == 0))
										{
											// Reached when one side is empty and the other side's
											// ID is not in hashOwners. STF_ID stays as the
											// destination has it, while desStaffId takes whichever
											// ID is non-empty for the rules that follow.
											info.UseDestination("STF_ID");
											if (destStaffId.Length == 0)
												desStaffId = sourceStaffId;
											else
												desStaffId = destStaffId;
										}
										else
										{
											// Both sides name different owners, so the user
											// decides, shown both staff names with their IDs. For
											// a SQLITE source the incoming owner's name is looked
											// up in the destination's PERSONNEL. Yes takes the
											// incoming owner, No keeps the local one, and Cancel
											// aborts the whole transfer.
											string destName = GetStaffName(_destination, destStaffId);
											string sourceName = "";
											if (_source.Database.DatabaseType == DatabaseTypes.SQLITE )
											{
												sourceName = GetStaffName(_destination, sourceStaffId);
											}
											else
											{
												sourceName = GetStaffName(_source, sourceStaffId);
											}
											string sRRIName = info.GetSourceValue("LAST_NAME") + ", " + 
												info.GetSourceValue("FIRST_NAME") + " " + info.GetSourceValue("MDL_NAME");

											string msg = string.Format("You have {0} ({1}) as the assigned team member for {2} while the incoming data has him/her assigned to {3} ({4}).\n\rDo you want to replace {5} with {6}?", destName, destStaffId, sRRIName, 
												sourceName, sourceStaffId, destName, sourceName);
											DialogResult result = MessageBox.Show(msg , "LTC Survey Data Sharing", MessageBoxButtons.YesNoCancel);
											if(result == DialogResult.Yes)
											{
												info.UseSource("STF_ID");
												desStaffId = sourceStaffId;
											}
											else if (result == DialogResult.No)
											{
												info.UseDestination("STF_ID");
												desStaffId = destStaffId;
											}
											else
											{
												throw new TransferCancelException();
											}
										}

									}
									else
									{
										// Sampling has started, or the source has no unlinked
										// residents: a non-empty destination owner is kept,
										// otherwise the source owner is taken.
										string openControlAssignment = info.GetDestinationValue("STF_ID");
										if(openControlAssignment.Length != 0)
										{
											info.UseDestination("STF_ID");
											desStaffId = openControlAssignment;
										}
										else
										{
											info.UseSource("STF_ID");
											desStaffId = info.GetSourceValue("STF_ID");
										}
									}
								}
								else if (false == info.IsFieldSame("STF_ID") && false == toLeader)
								{
									// Member import after sampling has started: a non-empty
									// incoming owner wins, and an empty one keeps the destination
									// owner.
									if(true == bUpdateSurvey)
									{
										string incomingControl = info.GetSourceValue("STF_ID");
										if(incomingControl.Length != 0)
										{
											info.UseSource("STF_ID");
											desStaffId = incomingControl;
										}
										else
										{
											info.UseDestination("STF_ID");
											desStaffId = info.GetDestinationValue("STF_ID");
										}
									}
									else
									{
										// Before sampling, the destination owner survives only
										// when the source has none and the destination owner is in
										// hashOwners; the destination's INITL_POOL_STUS_CD then
										// comes along. Every other case takes the source owner.
										string sourceStaffId = info.GetSourceValue("STF_ID");
										string destStaffId = info.GetDestinationValue("STF_ID");
										if (sourceStaffId.Length == 0 && destStaffId.Length > 0 && (bool)hashOwners.ContainsKey(destStaffId) )
										{
											info.UseDestination("STF_ID");
											info.UseDestination("INITL_POOL_STUS_CD");
											desStaffId = destStaffId;
										}
										else
										{
											info.UseSource("STF_ID");
											desStaffId = info.GetSourceValue("STF_ID");
										}
									}
								}
								else
								{
									// The owners agree, so the source value is the shared owner.
									desStaffId = info.GetSourceValue("STF_ID");
								}
								// initial pool status
								if (info.IsFieldSame("INITL_POOL_STUS_CD") == false)
								{
									// When pool status differs, the codes are compared as the
									// literal strings 'Y', 'N', 'M' or empty. DSCHRG_SW follows
									// INITL_POOL_STUS_CD to the same side in every branch except
									// the merged 'N' case.
									string sSrcIPS = info.GetSourceValue("INITL_POOL_STUS_CD");
									string sDesIPS = info.GetDestinationValue("INITL_POOL_STUS_CD");
									if (bUpdateSurvey == false)
									{
										// Unowned resident before sampling. If the destination has
										// an NGS_RSDNT_INTRVW_RSN row with code '01', an incoming
										// 'Y' over a destination that is empty, 'N' or 'M' merges
										// to 'N' and keeps the destination's DSCHRG_SW. Without
										// that row, an 'N' on one side fills an empty other side,
										// and other pairs keep the contrast's default.
										if (desStaffId.Length == 0)
										{
											string sQRY = string.Format("select NGS_RSDNT_ID from NGS_RSDNT_INTRVW_RSN where EVNT_ID = '{0}' and NGS_RSDNT_ID = '{1}' and rsn_intrvw_cd = '01'",
												EscapeSql(eventID),
												EscapeSql(info.GetSourceValue("NGS_RSDNT_ID")));
											DataTable intvwRSN = _destination.GetRODataTable(sQRY);

											if (intvwRSN.Equals(null) == false && intvwRSN.Rows.Count > 0)
											{
												if ((sDesIPS.Length == 0 || sDesIPS.Equals("N") || sDesIPS.Equals("M")) && sSrcIPS.Equals("Y"))
												{
													info.SetMergeValue("INITL_POOL_STUS_CD", "N");
													info.UseDestination("DSCHRG_SW");
												}
											}
											else if (sSrcIPS.Equals("N") && sDesIPS.Length == 0)
											{
												info.UseSource("INITL_POOL_STUS_CD");
												info.UseSource("DSCHRG_SW");
											}
											else if (sDesIPS.Equals("N") && sSrcIPS.Length == 0)
											{
												info.UseDestination("INITL_POOL_STUS_CD");
												info.UseDestination("DSCHRG_SW");
											}
										}
										else
										{
											// Owned resident on a leader import: the owner's side
											// decides, which is the source when the file's
											// surveyor owns the resident and the destination
											// otherwise. Member imports make no choice here.
											if (true == toLeader)
											{
												if (desStaffId.Equals(sourceStaffID))
												{
													info.UseSource("INITL_POOL_STUS_CD");
													info.UseSource("DSCHRG_SW");
												}
												else
												{
													info.UseDestination("INITL_POOL_STUS_CD");
													info.UseDestination("DSCHRG_SW");
												}
											}
										}
									}
									else
									{
										// After sampling, only leader imports adjust pool status.
										// An incoming 'Y' over a non-'Y' asks the user, with empty
										// codes shown as 'U', and Cancel aborts the transfer.
										if (toLeader)
										{
											if (!sDesIPS.Equals("Y") && sSrcIPS.Equals("Y"))
											{
												string residentName = info.GetSourceValue("LAST_NAME") + ", " +
													info.GetSourceValue("FIRST_NAME") + " " + info.GetSourceValue("MDL_NAME");
												string sMessage = string.Format("Sampling has begun and the system has detected a difference in the initial pool status of a resident.\n\r" +
													"\n\r" +
													"You have {0} as the initial pool status for resident {1} while the incoming data has an intial pool status of {2}.\n\r" +
													"\n\r" +
													"Do you wish to overwrite your initial pool status for this resident?", (sDesIPS.Length == 0) ? "U" : sDesIPS, residentName, (sSrcIPS.Length == 0) ? "U" : sSrcIPS);
												DialogResult ills = MessageBox.Show(sMessage, "LTC Survey Data Sharing", MessageBoxButtons.YesNoCancel);
												if (ills == DialogResult.Yes)
												{
													info.UseSource("INITL_POOL_STUS_CD");
													info.UseSource("DSCHRG_SW");
												}
												else if (ills == DialogResult.No)
												{
													info.UseDestination("INITL_POOL_STUS_CD");
													info.UseDestination("DSCHRG_SW");
												}
												else
													throw new TransferCancelException();
											}
											else if (sDesIPS.Equals("Y"))
											{
												// A local 'Y' always stays.
												info.UseDestination("INITL_POOL_STUS_CD");
												info.UseDestination("DSCHRG_SW");
											}
											else if ((sDesIPS.Equals("N") && (sSrcIPS.Equals("M") || sSrcIPS.Length == 0)) ||
												(sDesIPS.Equals("M") && sSrcIPS.Length == 0))
											{
												// For example, destination 'N' with source 'M' or
												// empty, or destination 'M' with source empty, keeps
												// the destination.
												info.UseDestination("INITL_POOL_STUS_CD");
												info.UseDestination("DSCHRG_SW");
											}
											else if ((sDesIPS.Length == 0 && (sSrcIPS.Equals("M") || sSrcIPS.Equals("N"))) ||
													 (sSrcIPS.Equals("N") && sDesIPS.Equals("M")))
											{
												// For example, destination empty with source 'M' or
												// 'N', or destination 'M' with source 'N', takes the
												// source.
												info.UseSource("INITL_POOL_STUS_CD");
												info.UseSource("DSCHRG_SW");
											}
											else
											{
												// Every remaining pair keeps the destination.
												info.UseDestination("INITL_POOL_STUS_CD");
												info.UseDestination("DSCHRG_SW");
											}
										}
									}
								}
								else if (toLeader && !info.IsFieldSame("DSCHRG_SW"))
								{
									// Pool status agrees but DSCHRG_SW differs on a leader import.
									// An unowned resident keeps a destination '1' and otherwise
									// gets no choice here. An owned resident follows the file's
									// surveyor to the source, and any other owner to the
									// destination.
									if (desStaffId.Length == 0)
									{
										string discharge = info.GetDestinationValue("DSCHRG_SW");
										if (discharge.Equals("1"))
											info.UseDestination("DSCHRG_SW");
									}
									else if (desStaffId.Equals(sourceStaffID))
									{
										info.UseSource("DSCHRG_SW");
									}
									else
									{
										info.UseDestination("DSCHRG_SW");
									}
                                }
                                // The six progress fields follow the owner to the side that owner
                                // works on. With a SQLITE source, the file's author is
                                // sourceStaffID and the local user is currentLoginID; between two
                                // databases the roles swap with toLeader. For example, in a file
                                // stamped S1, a resident owned by S1 takes all six fields from the
                                // source. For a resident owned by a third surveyor, a leader keeps
                                // its own copy and a member takes the incoming one. Unowned
                                // residents get no choice here.
                                if(desStaffId.Length > 0)
                                {
                                    if ((_source.Database.DatabaseType == DatabaseTypes.SQLITE && desStaffId.Equals(sourceStaffID)) ||
                                        (_source.Database.DatabaseType != DatabaseTypes.SQLITE &&  true == toLeader && desStaffId.Equals(sourceStaffID))                                                
                                            || (_source.Database.DatabaseType != DatabaseTypes.SQLITE && false == toLeader && desStaffId.Equals(currentLoginID)))
								    {
										info.UseSource("SMPL_INCLD_CD");
										info.UseSource("INTRVW_STUS_CD");
										info.UseSource("OBSRVTN_CMPLT_SW");
										info.UseSource("REC_RVW_CMPLT_SW");
										info.UseSource("INTRVW_CMPLT_SW");
										info.UseSource("RSDNT_RPRSNTV_INTRVW_SW");
									}
									else if ((_source.Database.DatabaseType == DatabaseTypes.SQLITE && desStaffId.Equals(currentLoginID)) ||
                                         (_source.Database.DatabaseType != DatabaseTypes.SQLITE &&  true == toLeader && desStaffId.Equals(currentLoginID)                                                
                                            || (_source.Database.DatabaseType != DatabaseTypes.SQLITE && false == toLeader && desStaffId.Equals(sourceStaffID))))
									{
										info.UseDestination("SMPL_INCLD_CD");
										info.UseDestination("INTRVW_STUS_CD");
										info.UseDestination("OBSRVTN_CMPLT_SW");
										info.UseDestination("REC_RVW_CMPLT_SW");
										info.UseDestination("INTRVW_CMPLT_SW");
										info.UseDestination("RSDNT_RPRSNTV_INTRVW_SW");
									}
                                	else if (true == toLeader)
									{
										info.UseDestination("SMPL_INCLD_CD");
										info.UseDestination("INTRVW_STUS_CD");
										info.UseDestination("OBSRVTN_CMPLT_SW");
										info.UseDestination("REC_RVW_CMPLT_SW");
										info.UseDestination("INTRVW_CMPLT_SW");
										info.UseDestination("RSDNT_RPRSNTV_INTRVW_SW");
									}
									else
									{
										info.UseSource("SMPL_INCLD_CD");
										info.UseSource("INTRVW_STUS_CD");
										info.UseSource("OBSRVTN_CMPLT_SW");
										info.UseSource("REC_RVW_CMPLT_SW");
										info.UseSource("INTRVW_CMPLT_SW");
										info.UseSource("RSDNT_RPRSNTV_INTRVW_SW");
									}
								}
								// The destination's resident ID keys the original-name lookup
								// below.
								string residentID = info.GetDestinationValue("NGS_RSDNT_ID");

								// A name edit is judged against the original assessment name on
								// the destination. Whichever side still equals it counts as
								// unchanged, so the other side's edit wins. The comparison uses
								// only last and first names, though a MDL_NAME difference alone
								// also enters, and MDL_NAME travels with the choice. When
								// GetOrigName finds no row it returns "", which never equals a ",
								// "-joined name, so a leader is prompted and a member takes the
								// source.
								if(false == info.IsFieldSame("LAST_NAME") || false == info.IsFieldSame("FIRST_NAME") ||
									false == info.IsFieldSame("MDL_NAME"))
								{
									string sourceName = info.GetSourceValue( "LAST_NAME" ) + ", " + info.GetSourceValue( "FIRST_NAME");
									string destName = info.GetDestinationValue( "LAST_NAME" ) + ", " + info.GetDestinationValue( "FIRST_NAME"); 
									string originalName = GetOrigName(eventID, residentID);

									if(sourceName == originalName)
									{
										info.UseDestination("LAST_NAME");
										info.UseDestination("FIRST_NAME");
										info.UseDestination("MDL_NAME");
									}
									else if(destName == originalName)
									{
										info.UseSource("LAST_NAME");
										info.UseSource("FIRST_NAME");
										info.UseSource("MDL_NAME");
									}
									else
									{
										if(true == toLeader)
										{
											string message = string.Format("Your Resident Name does not match the incoming value:\n\r" +
												"\tYour Value    : {0}\n\r" +
												"\tIncoming Value: {1}\n\r" +
												"\n\r" +
												"Would you like to update your data with the incoming value?", destName, sourceName);
											DialogResult result = MessageBox.Show(message, "LTC Survey Data Sharing", MessageBoxButtons.YesNoCancel);
											if(result == DialogResult.Yes)
											{
												info.UseSource("LAST_NAME");
												info.UseSource("FIRST_NAME");
												info.UseSource("MDL_NAME");
											}
											else if( result == DialogResult.No )
											{
												info.UseDestination("LAST_NAME");
												info.UseDestination("FIRST_NAME");
												info.UseDestination("MDL_NAME");
											}
											else
											{
												throw new TransferCancelException();
											}
										}
										else if(false == toLeader)
										{
											info.UseSource("LAST_NAME");
											info.UseSource("FIRST_NAME");
											info.UseSource("MDL_NAME");
										}
									}
								}
								/*
								 *  Room and Admission
								 *  
								 *  If the Source is the Original value, use Destination.
								 *  If the Destination is the Original value, then use 
								 *  Source -- indicating a down-edited room.
								 */
								if ( ((false == info.IsFieldSame("ROOM_ID")) ||
									(false == info.IsFieldSame("ADMSN_DT"))) )
								{
										// Original room and admission values come from the
										// destination's NGS_RSDNT_ASMT row whose NGS_RSDNT_ASMT_ID
										// equals the resident ID; without that row, neither field
										// gets a choice here.
										string sRmAdmQry = string.Format("Select ORGNL_ROOM_ID, ORGNL_ADMSN_DT From NGS_RSDNT_ASMT Where EVNT_ID = '{0}' And NGS_RSDNT_ASMT_ID = '{1}'", EscapeSql(eventID), EscapeSql(info.GetSourceValue("NGS_RSDNT_ID")));
										DataTable rmAdmDt = _destination.GetRODataTable(sRmAdmQry);

										if (rmAdmDt.Equals(null) == false && rmAdmDt.Rows.Count > 0)
										{
											string sOrgnRm = rmAdmDt.Rows[0]["ORGNL_ROOM_ID"].ToString();
											// Left(10) keeps the first 10 characters of the
											// original value's string form, which is then compared
											// as text with each side's ADMSN_DT.
											string sOrgnAdm = rmAdmDt.Rows[0]["ORGNL_ADMSN_DT"].ToString().Left(10);

											string sSrcRm = info.GetSourceValue("ROOM_ID");
											string sDestRm = info.GetDestinationValue("ROOM_ID");

											string sSrcAdmDt = info.GetSourceValue("ADMSN_DT");
											string sDestAdmDt = info.GetDestinationValue("ADMSN_DT");

											// Same rule as for names: the side still equal to the
											// original yields, a leader is asked when neither side
											// matches, and a member takes the source.
											if( !info.IsFieldSame("ROOM_ID") )
											{
												if ((sOrgnRm == sSrcRm))
												{
													info.UseDestination("ROOM_ID");
												}
												else if ((sOrgnRm == sDestRm))
												{
													info.UseSource("ROOM_ID");
												}
												else if( true == toLeader )
												{
													String sResName = info.GetDestinationValue( "LAST_NAME" ) + ", " + info.GetDestinationValue( "FIRST_NAME"); 

													string sUserMsg = string.Format("Your Room Number for {0} does not match the incoming value:\n\r\tYour Value    : {1} \n\r\tIncoming Value: {2}\n\r\n\rWould you like to update your data with the incoming value?", sResName, sDestRm, sSrcRm );
													DialogResult answer = MessageBox.Show(sUserMsg, "LTC Survey Data Sharing", 
														MessageBoxButtons.YesNoCancel);
													if( DialogResult.Cancel == answer ) {
														throw new TransferCancelException();
													}
													else if( DialogResult.Yes == answer ) {
														info.UseSource("ROOM_ID" );
													} else {
														info.UseDestination("ROOM_ID" );
													}
												}
												else
												{
													info.UseSource("ROOM_ID");
												}
											}
											
											// The admission date follows the same rule
											// independently of the room, so both fields can
											// produce a prompt for one resident.
											if( !info.IsFieldSame("ADMSN_DT") )
											{
												if ((sOrgnAdm == sSrcAdmDt))
												{
													info.UseDestination("ADMSN_DT");
												}
												else if ((sOrgnAdm == sDestAdmDt))
												{
													info.UseSource("ADMSN_DT");
												}
												else if( true == toLeader )
												{
													String sResName = info.GetDestinationValue( "LAST_NAME" ) + ", " + info.GetDestinationValue( "FIRST_NAME"); 

													string sUserMsg = string.Format("Your Admission Date for {0} does not match the incoming value:\n\r\tYour Value    : {1} \n\r\tIncoming Value: {2}\n\r\n\rWould you like to update your data with the incoming value?", sResName, sDestAdmDt, sSrcAdmDt );
													DialogResult answer = MessageBox.Show(sUserMsg, "LTC Survey Data Sharing", MessageBoxButtons.YesNoCancel);
													if( DialogResult.Cancel == answer ) {
														throw new TransferCancelException();
													} else if( DialogResult.Yes == answer ) {
														info.UseSource("ADMSN_DT" );
													} else {
														info.UseDestination("ADMSN_DT" );
													}
												}
												else
												{
													info.UseSource("ADMSN_DT");
												}
											}
										}
								}

								if(!info.IsFieldSame("RSDNT_RPRSNTV_INFO_TXT"))
								{
									// For contact text, an empty side yields to the other. When
									// both are filled, an unowned resident prompts the user, a
									// leader import follows the owner's side, and a member import
									// takes the source.
									string sRRIContctInfrmtnTxtSource = info.GetSourceValue("RSDNT_RPRSNTV_INFO_TXT").ToString();
									string sRRIContctInfrmtnTxtDestination = info.GetDestinationValue("RSDNT_RPRSNTV_INFO_TXT").ToString();

									if(sRRIContctInfrmtnTxtSource.Length == 0)
										info.UseDestination("RSDNT_RPRSNTV_INFO_TXT");
									else if(sRRIContctInfrmtnTxtDestination.Length == 0)
										info.UseSource("RSDNT_RPRSNTV_INFO_TXT");
									else if (desStaffId.Length == 0){
										
										String sResName = info.GetDestinationValue( "LAST_NAME" ) + ", " + info.GetDestinationValue( "FIRST_NAME"); 

										string sUserMsg = string.Format("Your RRI Contact Information for {0} does not match the incoming value:\n\r\tYour Value    : {1} \n\r\tIncoming Value: {2}\n\r\n\rWould you like to update your data with the incoming value?", sResName, sRRIContctInfrmtnTxtDestination, sRRIContctInfrmtnTxtSource );
										DialogResult answer = MessageBox.Show(sUserMsg, "LTC Survey Data Sharing", 
											MessageBoxButtons.YesNoCancel);
										if( DialogResult.Cancel == answer ) {
											throw new TransferCancelException();
										}
										else if( DialogResult.Yes == answer ) {
											info.UseSource("RSDNT_RPRSNTV_INFO_TXT" );
										} else {
											info.UseDestination("RSDNT_RPRSNTV_INFO_TXT" );
										}
									}
									else if (true == toLeader)
									{
										if (desStaffId.Equals(sourceStaffID))
											info.UseSource("RSDNT_RPRSNTV_INFO_TXT");
										else
											info.UseDestination("RSDNT_RPRSNTV_INFO_TXT");
									}
									else if(false == toLeader)
										info.UseSource("RSDNT_RPRSNTV_INFO_TXT");
								}

								// Direction alone decides these fields: member imports take the
								// source and leader imports keep the destination. CLSD_REC_RVW_CD
								// appears only in the source list, so leader imports leave it at
								// the contrast's default.
								if(false == toLeader)
								{
									info.UseSource("INVSTGT_SW");
									info.UseSource("SMPL_SYS_SLCTD_SW");
									info.UseSource("SMPL_SLCTD_RSN_TXT");
									info.UseSource("UNNCRY_MDCTN_SLCTN_SW");
									info.UseSource("UNNCRY_MDCTN_SCRE_NUM");
									info.UseSource("UNNCRY_MDCTN_ANTPSYCHTC_SW");
									info.UseSource("UNNCRY_MDCTN_ANTCGLNT_SW");
									info.UseSource("UNNCRY_MDCTN_INSLN_SW");
									info.UseSource("UNNCRY_MDCTN_CALC_CLOB");
									info.UseSource("CLSD_REC_RVW_CD");
									info.UseSource("CLSD_REC_SLCTD_SW");
									info.UseSource("CLSD_REC_SLCTD_RSN_TXT");
									info.UseSource("CLSD_REC_SYS_SLCTD_SW");
									info.UseSource("INTK_RSDNT_ID");
								}
								else
								{
									info.UseDestination("INVSTGT_SW");
									info.UseDestination("SMPL_SYS_SLCTD_SW");
									info.UseDestination("SMPL_SLCTD_RSN_TXT");
									info.UseDestination("UNNCRY_MDCTN_SLCTN_SW");
									info.UseDestination("UNNCRY_MDCTN_SCRE_NUM");
									info.UseDestination("UNNCRY_MDCTN_ANTPSYCHTC_SW");
									info.UseDestination("UNNCRY_MDCTN_ANTCGLNT_SW");
									info.UseDestination("UNNCRY_MDCTN_INSLN_SW");
									info.UseDestination("UNNCRY_MDCTN_CALC_CLOB");
									info.UseDestination("CLSD_REC_SLCTD_SW");
									info.UseDestination("CLSD_REC_SLCTD_RSN_TXT");
									info.UseDestination("CLSD_REC_SYS_SLCTD_SW");
									info.UseDestination("INTK_RSDNT_ID");
								}
								// When ON_RPT_SW differs, the number of potential cites with
								// CITE_SW set is read on the destination when toLeader and on the
								// source otherwise, once for each such row. With no such cite, '1'
								// on either side wins; otherwise a leader keeps its own value and
								// a member gets no choice. The count is aliased pcCnt but read as
								// PCCNT, which DataTable's case-insensitive column lookup
								// resolves.
								if(false == info.IsFieldSame("ON_RPT_SW"))
								{
									DataTable pcCiteData  = null;
									string pcCiteQuery  = "Select Count(0) as pcCnt from ngs_ptntl_cite where cite_sw is not null and evnt_id = '" + EscapeSql(eventID) + "'";
									if(toLeader)
										pcCiteData = _destination.GetRODataTable( pcCiteQuery  );
									else
										pcCiteData = _source.GetRODataTable( pcCiteQuery );

									if(pcCiteData == null || pcCiteData.Rows[0]["PCCNT"].ToString().Equals("0") )
									{
										string sourceOnRpt = info.GetSourceValue("ON_RPT_SW").ToString();
										string destOnRpt = info.GetDestinationValue("ON_RPT_SW").ToString();

										if(sourceOnRpt.Equals("1") || destOnRpt.Equals("1"))
										{
											info.SetMergeValue("ON_RPT_SW", "1");
										}
									}
									else if (toLeader)
									{
										info.UseDestination("ON_RPT_SW");
									}
								}
							}
						}
						nrsdntCopy.Save();
					}
				}

				/////////////////////////////////////////////////////////
				//NGS_RSDNT_INTRVW_RSN
				///////////////////////////////////////////////////////////
				if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
				{
					// A SQLITE destination copies interview reasons with no choices. Otherwise
					// each resident's reasons are replaced as a whole: from the source for
					// residents in the included set, and from the destination for the rest.
					using( SingleRowTableContrast nRsdntIntrvwRsnCopy = GetSingleRowTableContrast("NGS_RSDNT_INTRVW_RSN", "EVNT_ID = '" + EscapeSql(eventID) + "'"))
					{
						nRsdntIntrvwRsnCopy.SimplifiedLogging = true;
						nRsdntIntrvwRsnCopy.Save();
					}
				}
				else
				{

					// These residents take their reasons from the source: on a leader import,
					// those the file's surveyor owns; on a member import, those owned by nobody in
					// hashOwners, so owners S1 and S2 give stf_id not in ('S1','S2'). Both queries
					// run on the destination, and under SQL NOT IN a resident with a NULL stf_id
					// is not selected.
					string excludedPeople = "";
					if(true == toLeader)
					{
						excludedPeople = "select NGS_RSDNT_ID from NGS_RSDNT where stf_id = '" + EscapeSql(sourceStaffID) + "'";
					}
					else
					{
						excludedPeople = "select NGS_RSDNT_ID from NGS_RSDNT where stf_id not in ('" + scStaffIDs.ConvertToString("','") + "')";
					}
					DataTable rsdntData = _destination.GetRODataTable(excludedPeople);
					StringCollection inExcluded = rsdntData.InstantiateFromDataTable("NGS_RSDNT_ID");
					// A StringDictionary used as a set; its keys compare case-insensitively.
					StringDictionary includedResAreas = new StringDictionary();
					foreach(string key in inExcluded)
						includedResAreas[key] = key;

					using( MultipleRowTableContrast nrsdtrsnCopy = GetMultipleRowTableContrast("NGS_RSDNT_INTRVW_RSN", "EVNT_ID = '" + EscapeSql(eventID) + "'"))
					{
						// Grouping by NGS_RSDNT_ID makes each resident's reason codes a single
						// group.
						nrsdtrsnCopy.ComparisonFieldsList = "NGS_RSDNT_ID";
						foreach(MultipleRowTableContrast.ComparisonGroup group in nrsdtrsnCopy.ComparisonGroups.Values)
						{
							// The ID comes from the first source record, or from the first
							// destination record when the source has none.
							string residentID = group.Keys["NGS_RSDNT_ID"];
							if(group.SourceRecords.Count > 0)
							{
								residentID = group.SourceRecords[0].GetFieldValue("NGS_RSDNT_ID");
							}
							else
							{
								residentID = group.DestinationRecords[0].GetFieldValue("NGS_RSDNT_ID");
							}

							if(includedResAreas.ContainsKey(residentID))
							{
								group.UseOnlySource();
									
								// On a leader import, destination codes '03' and '05' that the
								// source lacks are marked Selected. If that happened and the
								// source's only code is '06', that record is unselected. For
								// example, source {06} with destination {03} ends with 03 selected
								// and 06 not.
								if ( toLeader )
								{
									MultipleRowTableContrast.TransferRecordInfo map = group.DestinationRecords.FindTransferRecordByValue("RSN_INTRVW_CD", "03");
									MultipleRowTableContrast.TransferRecordInfo omit = group.DestinationRecords.FindTransferRecordByValue("RSN_INTRVW_CD", "05");
									bool modifiedInclude = false;

									if ( null != map )
									{
										MultipleRowTableContrast.TransferRecordInfo marmap =
											group.SourceRecords.FindTransferRecordByValue("RSN_INTRVW_CD","03");
										if( null == marmap ) {
											map.Selected = true;
											modifiedInclude = true;
										}
									}

									if ( null != omit )
									{
										MultipleRowTableContrast.TransferRecordInfo marom =
											group.SourceRecords.FindTransferRecordByValue("RSN_INTRVW_CD","05");
										if( null == marom ) {
											omit.Selected = true;
											modifiedInclude = true;
										}
									}

									if ( modifiedInclude && group.SourceRecords.Count == 1 && group.SourceRecords[0].GetFieldValue("RSN_INTRVW_CD").Equals("06") )
										group.SourceRecords[0].Selected = false;
								}

							}
							else
							{
								group.UseOnlyDestination();

								// Mirror rule for member imports, applied to residents kept from
								// the destination. Here '06' is unselected whenever the source has
								// '03' or '05', even when the destination already had them.
								if ( false == toLeader )
								{
									MultipleRowTableContrast.TransferRecordInfo map =
										group.SourceRecords.FindTransferRecordByValue("RSN_INTRVW_CD","03");
									MultipleRowTableContrast.TransferRecordInfo omit =
										group.SourceRecords.FindTransferRecordByValue("RSN_INTRVW_CD","05");

									if ( null != map )
									{
										MultipleRowTableContrast.TransferRecordInfo marmap =
											group.DestinationRecords.FindTransferRecordByValue("RSN_INTRVW_CD","03");
										if( null == marmap )
											map.Selected = true;
									}

									if ( null != omit )
									{
										MultipleRowTableContrast.TransferRecordInfo marom =
											group.DestinationRecords.FindTransferRecordByValue("RSN_INTRVW_CD","05");
										if( null == marom )
											omit.Selected = true;
									}
									if ( null != map || null != omit ) 
									{
										if ( group.DestinationRecords.Count == 1 && group.DestinationRecords[0].GetFieldValue("RSN_INTRVW_CD").Equals("06") )
											group.DestinationRecords[0].Selected = false;
									}

								}
							}
							
						}
						nrsdtrsnCopy.SimplifiedLogging = true;
						nrsdtrsnCopy.Save();
					}
				}

				/////////////////////////////////////////////////////////
				//NGS_TEAM_MTG_RSPNS
				///////////////////////////////////////////////////////////
				using( SingleRowTableContrast tmtgswCopy = GetSingleRowTableContrast("NGS_TEAM_MTG_RSPNS", "EVNT_ID = '" + EscapeSql(eventID) + "'"))
				{
					// A leader import touches NGS_TEAM_MTG_RSPNS only when the destination already
					// has rows, and then keeps its own values; a member import always takes the
					// source.
					if( (toLeader && false == tmtgswCopy.DestinationEmpty ) || false == toLeader )
					{
						foreach( SingleRowTableContrast.TransferRowInfo info in tmtgswCopy.Rows)
						{
							if(toLeader)
								info.AllUseDestination();
							else
								info.AllUseSource();
						}
						tmtgswCopy.SimplifiedLogging = true;
						tmtgswCopy.Save();
					}
				}

				// Per-member interview data. The team list comes from the destination when
				// toLeader and from the source otherwise, and personWhere limits each contrast to
				// one STF_ID.
				DataTable pits = null;
				DataRow pit = null;
				string surveyTeamSQL;
				surveyTeamSQL  = string.Format("select STF_ID, USE_MACH_SW from NGS_SRVY_TEAM where EVNT_ID = '" + EscapeSql(eventID) + "'");
				if( toLeader )
					pits = _destination.GetRODataTable(surveyTeamSQL );
				else
					pits = _source.GetRODataTable( surveyTeamSQL );

				string personWhere = "";
				for( int idx = 0; idx < pits.Rows.Count; ++idx )
				{
					// As set below, destDenied ends up true when this staff member has USE_MACH_SW
					// '1' on the source database, and sourceDenied when they have it on the
					// destination database, in both directions.
					bool sourceDenied = false;
					bool destDenied = false;
					bool deleteExtra = false;
					pit = pits.Rows[idx];
					personWhere = "";
					// A SQLITE destination takes every team member's rows.
					if(_destination.Database.DatabaseType == DatabaseTypes.SQLITE)
					{
						personWhere = whereClause + " AND STF_ID = '" + EscapeSql(pit["STF_ID"].ToString()) + "'";
					}
					else
					{
						DataTable pits2 = null;
						DataRow pit2 = null;

						surveyTeamSQL  = string.Format("select USE_MACH_SW from NGS_SRVY_TEAM where EVNT_ID = '" + EscapeSql(eventID) + "' and STF_ID = '" + EscapeSql(pit["STF_ID"].ToString()) + "'");

						if(toLeader)
						{
							pits2 = _source.GetRODataTable( surveyTeamSQL );

							if(pit["USE_MACH_SW"].Equals("1"))
								sourceDenied = true;
						}
						else
						{
							pits2 = _destination.GetRODataTable(surveyTeamSQL );

							if(pit["USE_MACH_SW"].Equals("1"))
								destDenied = true;
						}

						if(pits2.Rows.Count > 0)
						{
							pit2 = pits2.Rows[0];
							if( true == toLeader )
							{
								if(pit2["USE_MACH_SW"].Equals("1"))
									destDenied = true;
							}
							else
							{
								if(pit2["USE_MACH_SW"].Equals("1"))
									sourceDenied = true;
							}
						}

						// Traced through all three branches: a member's rows are copied normally
						// when destDenied is set without sourceDenied, or on a member import when
						// neither is set. They are copied with deleteExtra only on a member import
						// where just sourceDenied is set and bUpdateSurvey is true. Every other
						// combination skips to the next team member.
						if( (true == toLeader && true == destDenied && false == sourceDenied) ||
							(false == toLeader && true == destDenied && false == sourceDenied) ||
							(false == toLeader && false == destDenied && false == sourceDenied) ) 
						{
							personWhere = whereClause + " AND STF_ID = '" + EscapeSql(pit["STF_ID"].ToString()) + "'";
						}
						else if ( ( true == toLeader && true == destDenied && true == sourceDenied ) ||
							( false == toLeader && true == destDenied && true == sourceDenied ) ||
							( false == toLeader && false == destDenied && true == sourceDenied && false == bUpdateSurvey) ||
							( true == toLeader && false == destDenied && true == sourceDenied ) ||
							( true == toLeader && false == destDenied && false == sourceDenied ) ||
							!( false == toLeader && false == destDenied && true == sourceDenied && true == bUpdateSurvey ) )
						{
							continue;
						}
						else
						{
							deleteExtra = true;
							personWhere = whereClause + " AND STF_ID = '" + EscapeSql(pit["STF_ID"].ToString()) + "'";
						}
					}


					using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_INTRVW_RSPNS", personWhere))
					{
						intrvwrspnsCopy.SimplifiedLogging = true;

						// DeleteExtraDestinationRowsOnSave is the inverse of deleteExtra, so it is
						// false only in the member-import, sampling-started case.
						if( deleteExtra )
							intrvwrspnsCopy.DeleteExtraDestinationRowsOnSave = false;
						else
							intrvwrspnsCopy.DeleteExtraDestinationRowsOnSave = true;

						if(bUpdateSurvey)
						{
							// After sampling, a leader import keeps destination values and marks
							// new rows whose INTRVW_TYPE_CD is not 'RRI' with PerformTransfer
							// false. surveyData holds only 'F' or 'S' rows, so the notice appears
							// once for every team member who reaches this point.
							if(toLeader)
							{
								if(surveyData.Rows[0]["SMPL_STUS_CD"].ToString().Equals("S") || 
									surveyData.Rows[0]["SMPL_STUS_CD"].ToString().Equals("F") )
								{
									MessageBox.Show("The Sampling process has been started, interview responses from team members will no longer be transferred to the TC.");
								}
								foreach(SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
								{
									if (true == info.DestinationEmpty && false == info.GetSourceValue("INTRVW_TYPE_CD").Equals("RRI"))
									{
										info.PerformTransfer = false;
									}
									else
									{
										info.AllUseDestination();
									}
								}
							}
						}
						TransferNGS.FixDuplicateUnivKeys(intrvwrspnsCopy, "NGS_INTRVW_RSPNS_ID");
						intrvwrspnsCopy.Save();
					}

					using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_INTRVW_RO_CMPR_RSPNS", personWhere))
					{
						intrvwrspnsCopy.SimplifiedLogging = true;
						// Extra NGS_INTRVW_RO_CMPR_RSPNS rows on the destination are kept once
						// sampling has started, and removed otherwise.
						if( bUpdateSurvey )
							intrvwrspnsCopy.DeleteExtraDestinationRowsOnSave = false;
						else
							intrvwrspnsCopy.DeleteExtraDestinationRowsOnSave = true;
						intrvwrspnsCopy.Save();
					}

					// The remaining per-member tables are copied only on the normal path, never in
					// the deleteExtra case. The member's NOTES_CLOB on NGS_SRVY_TEAM moves only to
					// a non-SQLITE destination.
					if(false == deleteExtra)
					{
						if(_destination.Database.DatabaseType != DatabaseTypes.SQLITE)
						{
							using( SingleRowTableContrast survteamCopy = GetSingleRowTableContrast("NGS_SRVY_TEAM", personWhere))
							{
								survteamCopy.TransferOnlyTheseFields("NOTES_CLOB");
								survteamCopy.Save();
							}
						}

						using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_INTRVW_DOC", personWhere))
						{
							intrvwrspnsCopy.SimplifiedLogging = true;
							intrvwrspnsCopy.Save();
						}

						using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_FACTSK_RSPNS", personWhere))
						{
							intrvwrspnsCopy.SimplifiedLogging = true;
							intrvwrspnsCopy.DeleteExtraDestinationRowsOnSave = true;
							intrvwrspnsCopy.Save();
						}

						using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_FACTSK_RSPNS_TAG", personWhere))
						{
							// The explicit column list limits what is compared and written;
							// INCLD_IN_CITE_SW is left out here and handled for the whole event
							// further down.
							intrvwrspnsCopy.TransferOnlyTheseFields("NGS_FACTSK_RSPNS_TAG_ID,EVNT_ID,TSK_ID,STF_ID,CE_ID,GRP_ID,RSPNS_CD,TAG_ID,SVRTY_NUM,LAST_UPDT_BY_TXT,LAST_UPDT_DT,CREATE_BY_TXT,CREATE_DT,RVSN_NUM");
							intrvwrspnsCopy.SimplifiedLogging = true;
							intrvwrspnsCopy.DeleteExtraDestinationRowsOnSave = true;
							intrvwrspnsCopy.Save();
						}

						//
						// Investigative Responses
						//
						using (SingleRowTableContrast invstRspnsCopy = GetSingleRowTableContrast("NGS_INVST_RSPNS", personWhere))
						{
							invstRspnsCopy.SimplifiedLogging = true;
							invstRspnsCopy.DeleteExtraDestinationRowsOnSave = true;
							invstRspnsCopy.Save();
						}

						using (SingleRowTableContrast invstRspnsCopy = GetSingleRowTableContrast("NGS_INVST_RSPNS_TAG", personWhere))
						{
							// Same column restriction for NGS_INVST_RSPNS_TAG, again leaving
							// INCLD_IN_CITE_SW to the event-wide step.
							invstRspnsCopy.TransferOnlyTheseFields("NGS_INVST_RSPNS_TAG_ID,EVNT_ID,INVST_ID,NGS_RSDNT_ID,STF_ID,CE_ID,RSPNS_CD,TAG_ID,SVRTY_NUM,RVSN_NUM,CREATE_DT,CREATE_BY_TXT,LAST_UPDT_DT,LAST_UPDT_BY_TXT");
							invstRspnsCopy.SimplifiedLogging = true;
							invstRspnsCopy.DeleteExtraDestinationRowsOnSave = true;
							invstRspnsCopy.Save();
						}

						using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_INVST_SRVYR_RSDNT", personWhere))
						{
							intrvwrspnsCopy.SimplifiedLogging = true;
							intrvwrspnsCopy.Save();
						}

						using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_RSDNT_RMVD_SRVYR", personWhere))
						{
							intrvwrspnsCopy.SimplifiedLogging = true;
							intrvwrspnsCopy.DeleteExtraDestinationRowsOnSave = true;
							intrvwrspnsCopy.Save();
						}

						using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_WRTN_DOC", personWhere))
						{
							intrvwrspnsCopy.SimplifiedLogging = true;
							foreach(SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
							{
								// When LAST_UPDT_DT differs, an older source keeps the entire
								// destination row, while an equal or newer source takes only the
								// two BLOB columns. Convert.ToDateTime throws FormatException on
								// empty or unparseable text, and that aborts the whole merge
								// through the outer catch.
								if(!info.IsFieldSame("LAST_UPDT_DT"))
								{
									string source = info.GetSourceValue("LAST_UPDT_DT").ToString();
									string destination = info.GetDestinationValue("LAST_UPDT_DT").ToString();

									DateTime DateTime1 = System.Convert.ToDateTime(source);
									DateTime DateTime2 = System.Convert.ToDateTime(destination);
									int iResult = System.DateTime.Compare( DateTime1, DateTime2 );
									if( iResult < 0 )
									{
										info.AllUseDestination();
									}
									else
									{
										info.UseSource("WRTN_IMG_BLOB");
										info.UseSource("WRTN_STROK_BLOB");
									}
								}
							}
							intrvwrspnsCopy.Save();
						}
					}
				}

				// Event-wide step for NGS_FACTSK_RSPNS_TAG: only INCLD_IN_CITE_SW moves, from the
				// destination when toLeader and from the source otherwise.
				using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_FACTSK_RSPNS_TAG", whereClause))
				{
					intrvwrspnsCopy.TransferOnlyTheseFields("INCLD_IN_CITE_SW");
					foreach(SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
					{
						if(toLeader)
							info.UseDestination("INCLD_IN_CITE_SW");
						else
							info.UseSource("INCLD_IN_CITE_SW");
					}
					intrvwrspnsCopy.SimplifiedLogging = true;
					intrvwrspnsCopy.Save();
				}

				// Same event-wide treatment of INCLD_IN_CITE_SW for NGS_INVST_RSPNS_TAG.
				using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_INVST_RSPNS_TAG", whereClause))
				{
					intrvwrspnsCopy.TransferOnlyTheseFields("INCLD_IN_CITE_SW");
					foreach(SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
					{
						if(toLeader)
							info.UseDestination("INCLD_IN_CITE_SW");
						else
							info.UseSource("INCLD_IN_CITE_SW");
					}
					intrvwrspnsCopy.SimplifiedLogging = true;
					intrvwrspnsCopy.Save();
				}

				using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_FACTSK_RSDNTS", whereClause))
				{
					foreach(SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
					{
						// A leader keeps its own CMPLNT_SW on rows it already has. For 'INFECTION'
						// tasks, a differing ATTR_3_TXT is replaced by
						// TransferHelper.MergeDelimitedList of both sides' values.
						if( !info.DestinationEmpty )
						{
							if(toLeader)
							{
								info.UseDestination("CMPLNT_SW");
							}
						}

						if(info.GetSourceValue("TSK_ID").Equals("INFECTION"))
						{
							if(!info.IsFieldSame("ATTR_3_TXT"))
								info.SetMergeValue("ATTR_3_TXT", TransferHelper.MergeDelimitedList( info.GetSourceValue("ATTR_3_TXT"), 
									info.GetDestinationValue("ATTR_3_TXT")));
						}
					}
					intrvwrspnsCopy.SimplifiedLogging = true;
					intrvwrspnsCopy.Save();
				}

				// The ID treated as the member's own on member imports: the logged-in user when
				// the source is a SQLITE file, otherwise sourceStaffID.
				string base_staff_id = "";
				
				if( _source.Database.DatabaseType == DatabaseTypes.SQLITE )
				{
					base_staff_id = currentLoginID;
				}
				else
				{
					base_staff_id = sourceStaffID;
				}

				using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_INVST_SRVYRS", whereClause))
				{
					// Leader import, row of the file's surveyor: take the source unless the
					// destination has UPDT_BY_LDR_SW '1' and the source lacks RCVD_FROM_LDR_SW
					// '1'; every other row keeps the destination. Member import, row of
					// base_staff_id: keep the destination, and when the source has UPDT_BY_LDR_SW
					// '1' and the destination lacks RCVD_FROM_LDR_SW '1', also take DLTN_SW from
					// the source and set RCVD_FROM_LDR_SW to '1'. Other rows take the source but
					// get PerformTransfer false when their staff member is in hashOwners.
					foreach(SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
					{
						if(false == info.DestinationEmpty)
						{
							string staffid = info.GetSourceValue("STF_ID").ToString();
							if(toLeader)
							{
								if(staffid.Equals(sourceStaffID))
								{
									if(false == info.GetDestinationValue("UPDT_BY_LDR_SW").ToString().Equals("1") ||
										true == info.GetSourceValue("RCVD_FROM_LDR_SW").ToString().Equals("1"))
									{
										info.AllUseSource();
										continue;
									}
								}

								info.AllUseDestination();
							}
							else
							{
								if(staffid.Equals(base_staff_id))
								{
									if(false == info.GetSourceValue("UPDT_BY_LDR_SW").ToString().Equals("1") ||
										true == info.GetDestinationValue("RCVD_FROM_LDR_SW").ToString().Equals("1"))
									{
										info.AllUseDestination();
										continue;
									}
								}

								// For base_staff_id rows this condition is exactly the negation of
								// the one above, so every such row that reaches it enters this
								// branch.
								if(staffid.Equals(base_staff_id) && info.GetSourceValue("UPDT_BY_LDR_SW").ToString().Equals("1") &&
									false == info.GetDestinationValue("RCVD_FROM_LDR_SW").ToString().Equals("1"))
								{
									info.AllUseDestination();
									info.SetMergeValue("DLTN_SW", info.GetSourceValue("DLTN_SW"));
									info.SetMergeValue("RCVD_FROM_LDR_SW", "1");
								}
								else
								{
									info.AllUseSource();

									if(true == hashOwners.ContainsKey(staffid))
										info.PerformTransfer = false;

								}
							}
						}
						else if(false == toLeader && info.GetSourceValue("UPDT_BY_LDR_SW").ToString().Equals("1") )
						{
							// On a member import, rows new to the destination are marked
							// RCVD_FROM_LDR_SW '1' when the source has UPDT_BY_LDR_SW '1'.
							info.SetMergeValue("RCVD_FROM_LDR_SW", "1");
						}
					}
					intrvwrspnsCopy.SimplifiedLogging = true;
					intrvwrspnsCopy.Save();
				}

				// Same rules as for NGS_INVST_SRVYRS, applied to NGS_FACTSK_SRVYRS.
				using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_FACTSK_SRVYRS", whereClause))
				{
					foreach(SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
					{
						if(false == info.DestinationEmpty)
						{
							string staffid = info.GetSourceValue("STF_ID").ToString();
							if(toLeader)
							{
								if(staffid.Equals(sourceStaffID))
								{
									if(false == info.GetDestinationValue("UPDT_BY_LDR_SW").ToString().Equals("1") ||
										true == info.GetSourceValue("RCVD_FROM_LDR_SW").ToString().Equals("1"))
									{
										info.AllUseSource();
										continue;
									}
								}

								info.AllUseDestination();
							}
							else
							{
								if(staffid.Equals(base_staff_id))
								{
									if(false == info.GetSourceValue("UPDT_BY_LDR_SW").ToString().Equals("1") ||
										true == info.GetDestinationValue("RCVD_FROM_LDR_SW").ToString().Equals("1"))
									{
										info.AllUseDestination();
										continue;
									}
								}

								if(staffid.Equals(base_staff_id) && info.GetSourceValue("UPDT_BY_LDR_SW").ToString().Equals("1") &&
									false == info.GetDestinationValue("RCVD_FROM_LDR_SW").ToString().Equals("1"))
								{
									info.AllUseDestination();
									info.SetMergeValue("DLTN_SW", info.GetSourceValue("DLTN_SW"));
									info.SetMergeValue("RCVD_FROM_LDR_SW", "1");
								}
								else
								{
									info.AllUseSource();

									if(true == hashOwners.ContainsKey(staffid))
										info.PerformTransfer = false;

								}
							}
						}
						else if(false == toLeader && info.GetSourceValue("UPDT_BY_LDR_SW").ToString().Equals("1") )
						{
							info.SetMergeValue("RCVD_FROM_LDR_SW", "1");
						}
					}
					intrvwrspnsCopy.SimplifiedLogging = true;
					intrvwrspnsCopy.Save();
				}


				using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_CSTM_INTRVW_RSPNS", whereClause))
				{
					intrvwrspnsCopy.SimplifiedLogging = true;
					intrvwrspnsCopy.Save();
				}

				using( SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_FACTSK", whereClause))
				{
					foreach(SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
					{
						if(false == info.DestinationEmpty)
						{
							// A leader keeps its own values for these six fields on rows it
							// already has.
							if(toLeader)
							{
								info.UseDestination("PRMRY_STF_ID");
								info.UseDestination("TRGR_RSN_CLOB");
								info.UseDestination("DLTN_SW");
								info.UseDestination("DLTN_RSN_TXT");
								info.UseDestination("CMPLNT_SW");
								info.UseDestination("INTK_ID_LIST_CLOB");
							}

							// A filled TSK_CMPLTN_SW beats an empty one, and two different filled
							// values merge to '1'. For example, source '0' and destination '1'
							// give '1', while source '0' and an empty destination give '0'.
							if(false == info.IsFieldSame("TSK_CMPLTN_SW"))
							{
								string source = info.GetSourceValue("TSK_CMPLTN_SW").ToString();
								string destination = info.GetDestinationValue("TSK_CMPLTN_SW").ToString();

								if(source.Length > 0 && destination.Length == 0)
									info.UseSource("TSK_CMPLTN_SW");
								else if(destination.Length > 0 && source.Length == 0)
									info.UseDestination("TSK_CMPLTN_SW");
								else
									info.SetMergeValue("TSK_CMPLTN_SW", "1");
							}
						}
					}
					intrvwrspnsCopy.SimplifiedLogging = true;
					intrvwrspnsCopy.Save();
				}

				using (SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_INVST", whereClause))
				{
					foreach (SingleRowTableContrast.TransferRowInfo info in intrvwrspnsCopy.Rows)
					{
						if (false == info.DestinationEmpty)
						{
							if (toLeader)
							{
								info.UseDestination("TRGR_RSN_CLOB");
								info.UseDestination("CMPLNT_SW");
							}

							// INVST_CMPLTN_SW becomes '1' when either side has '1', and '0'
							// otherwise.
							if (false == info.IsFieldSame("INVST_CMPLTN_SW"))
							{
								string source = info.GetSourceValue("INVST_CMPLTN_SW").ToString();
								string destination = info.GetDestinationValue("INVST_CMPLTN_SW").ToString();

								if (source.Equals("1") || destination.Equals("1"))
									info.SetMergeValue("INVST_CMPLTN_SW", "1");
								else
									info.SetMergeValue("INVST_CMPLTN_SW", "0");
							}

							// A filled INVST_INITD_SW beats an empty one, and two different filled
							// values merge to '0'.
							if (false == info.IsFieldSame("INVST_INITD_SW"))
							{
								string source = info.GetSourceValue("INVST_INITD_SW").ToString();
								string destination = info.GetDestinationValue("INVST_INITD_SW").ToString();
								if (source.Length > 0 && destination.Length == 0)
									info.UseSource("INVST_INITD_SW");
								else if (destination.Length > 0 && source.Length == 0)
									info.UseDestination("INVST_INITD_SW");
								else
									info.SetMergeValue("INVST_INITD_SW", "0");
							}

							// A differing DLTN_SW asks the user, naming the resident as stored on
							// the source. Yes sets '1' with the source's DLTN_RSN_TXT, No sets '0'
							// with the destination's, and Cancel aborts the transfer.
							if(false == info.IsFieldSame("DLTN_SW"))
							{
								/*Remove resident area from interviewer data*/
								string sourceDltn = info.GetSourceValue("DLTN_SW").ToString();
								string destinationDltn = info.GetDestinationValue("DLTN_SW").ToString();


								string desc = string.Format("The Investigative Area {0} was removed for resident {1} \n\rWould you like to remove the Investigative Area for this resident?" 
									                           ,info.GetSourceValue("INVST_ID").ToString(), 
															   GetCurrName(eventID,info.GetSourceValue("NGS_RSDNT_ID").ToString(), _source));

								DialogResult result = MessageBox.Show(desc , "LTC Survey Data Sharing", 
									MessageBoxButtons.YesNoCancel);
								if(DialogResult.Cancel == result)
									throw new TransferCancelException();
								if(DialogResult.Yes == result)
								{
									info.SetTextMergeValue("DLTN_SW", "1");
									info.UseSource("DLTN_RSN_TXT");
								}
								else
								{
									info.SetTextMergeValue("DLTN_SW", "0");
									info.UseDestination("DLTN_RSN_TXT");
								}
							}
						}
					}
					intrvwrspnsCopy.SimplifiedLogging = true;
					intrvwrspnsCopy.Save();
				}

				// Deletion records move only to a SQLITE destination or on a leader import.
				if (_destination.Database.DatabaseType == DatabaseTypes.SQLITE || toLeader )
				{
					using (SingleRowTableContrast intrvwrspnsCopy = GetSingleRowTableContrast("NGS_RSDNT_DLTD", whereClause))
					{
						intrvwrspnsCopy.SimplifiedLogging = true;
						intrvwrspnsCopy.Save();
					}
				}


				/*Delete extra rows in DLTD table in case the original copy of data was delete during
				/* Lead, Sync Step 1
				*/
				try{
					// Only an ORACLE destination processes deletions. Residents listed in
					// NGS_RSDNT_DLTD on the source, and then on the destination, are deleted from
					// the destination when no dependent rows remain; otherwise a message is
					// logged. Any exception in this block is logged and swallowed, so the merge
					// still commits.
					if(_destination.Database.DatabaseType == DatabaseTypes.ORACLE)
					{
						DataTable dltTable = null;
						bool canDelete = false;
						string sDltdQry = "select * from NGS_RSDNT_DLTD Where EVNT_ID = '" + EscapeSql(eventID) + "'";
			
						// Deletions recorded on the source are applied to the destination first.
						dltTable = _source.GetRODataTable(sDltdQry);

						if (dltTable.Equals(null) == false && dltTable.Rows.Count > 0)
						{
							for( int iCnt = 0; iCnt < dltTable.Rows.Count; iCnt++)
							{
								string sRRIId = dltTable.Rows[iCnt]["NGS_RSDNT_ID"].ToString();
								string sRRIDeletedBy = dltTable.Rows[iCnt]["STF_ID"].ToString();

								if(RsdntExists(sRRIId, eventID, _destination))
								{
									canDelete = CanDeleteRsdnt(sRRIId, eventID, _destination);
								}
								if(true == canDelete)
								{
									DeleteRsdnt(sRRIId, eventID, _destination);
								}
								else
								{
									// In both passes, the name of the surveyor who made the
									// deletion comes from the source's PERSONNEL.
									string sErrMsg = "Cannot delete resident " +
										GetCurrName(eventID, sRRIId, _destination) + " removed by surveyor " + GetStaffName(_source, sRRIDeletedBy) + " because other team members have data associated with this resident ";
									LogDSError("DeleteResident",sErrMsg, _destination);
								}
							}
						}


						// The destination's own deletion records are then checked against the
						// destination.
						dltTable = _destination.GetRODataTable(sDltdQry);

						if (dltTable.Equals(null) == false && dltTable.Rows.Count > 0)
						{
							for( int iCnt = 0; iCnt < dltTable.Rows.Count; iCnt++)
							{
								string sRRIId = dltTable.Rows[iCnt]["NGS_RSDNT_ID"].ToString();
								string sRRIDeletedBy = dltTable.Rows[iCnt]["STF_ID"].ToString();

								if(RsdntExists(sRRIId, eventID, _destination))
								{
									canDelete = CanDeleteRsdnt(sRRIId, eventID, _destination);
								}
								if(true == canDelete)
								{
									DeleteRsdnt(sRRIId, eventID, _destination);
								}
								else
								{
									string sErrMsg = "Cannot delete resident " +
										GetCurrName(eventID, sRRIId, _destination) + " removed by surveyor " + GetStaffName(_source, sRRIDeletedBy) + " because other team members have data associated with this resident ";
									LogDSError("DeleteResident",sErrMsg, _destination);
								}
							}
						}		
					}
				}
				catch
				{
					string desc = "Cannot delete resident because table doesn't exist";
					LogDSError("DeleteResident",desc, _destination);
				}
			}
			catch( Exception ex )
			{
				// Each transaction is rolled back only if it was opened, and HideStatus runs
				// before the exception is classified.
				if( destT )
					_destination.Transaction.Rollback();

				if( sourceT )
					_source.Transaction.Rollback();

				HideStatus();
				
				// Cancels from any prompt end as a quiet false. Anything else is rethrown wrapped,
				// with the event ID in the message and the original exception as InnerException.
				if(ex is TransferCancelException)
				{
					return false;
				}
				
				if(ex is TransferCancelAllException)
				{
					return false;
				}

				Exception error = new Exception("Data Sharing failed for " + eventID + ".", ex);
				throw error;
			}

			// Reached only when no exception escaped the merge: the destination commits first,
			// then the source if it had a transaction.
			_destination.Transaction.Commit();

			if( _source.Database.DatabaseType != DatabaseTypes.SQLITE )
				_source.Transaction.Commit();

			HideStatus();

			return true;
		}

		/// <summary>
		/// Sets LAST_UPDT_DT on NGS_SRVY_TEAM for staffList and currentLoginID on each side that is
		/// not SQLITE. The value is DateTime.Now.ToString() inlined as text, so its format follows
		/// the current culture, and the database must accept that text for the column.
		/// </summary>
		protected void RecordUpdates(string eventID, string staffList, string currentLoginID)
		{
			if(DatabaseTypes.SQLITE != _destination.Database.DatabaseType)
				_destination.ExecuteSQL( "UPDATE NGS_SRVY_TEAM SET LAST_UPDT_DT='" + DateTime.Now.ToString() +
					"' where EVNT_ID = '" + EscapeSql(eventID) + "' and STF_ID in ('" + EscapeSql(staffList) + "','" + EscapeSql(currentLoginID) + "')" );
			if(DatabaseTypes.SQLITE != _source.Database.DatabaseType)
				_source.ExecuteSQL( "UPDATE NGS_SRVY_TEAM SET LAST_UPDT_DT='" + DateTime.Now.ToString() +
					"' where EVNT_ID = '" + EscapeSql(eventID) + "' and STF_ID in ('" + EscapeSql(staffList) + "','" + EscapeSql(currentLoginID) + "')" );
		}

		/// <summary>
		/// Reads the stamp written by StampTransferFile. A non-SQLITE source is left alone and
		/// keeps whatever SetSourceStaff set; with no DBINFO row, both values also stay as they
		/// were. Only the first row is read, and only "1" marks a leader.
		/// </summary>
		protected void GetSourceStaff()
		{
			if(_source.Database.DatabaseType == DatabaseTypes.SQLITE)
			{
				String sQRY  = string.Format("Select NGS_STF_ID, NGS_IS_LDR_IND From DBINFO" );
				DataTable myData = _source.GetRODataTable(sQRY);
				if(myData.Equals(null) == false && myData.Rows.Count > 0)
				{
					sourceStaffID = myData.Rows[0]["NGS_STF_ID"].ToString();
					sourceLeader = ("1" == myData.Rows[0]["NGS_IS_LDR_IND"].ToString());
				}
			}
		}

		/// <summary>
		/// Sets the source identity directly for sources whose DBINFO is not read. TransferAll's
		/// ownership rules read these values, so set them before calling it.
		/// </summary>
		public void SetSourceStaff(string inStaffId, bool inIsLeader)
		{
			sourceStaffID = inStaffId;
			sourceLeader = inIsLeader;
		}
		
		/// <summary>
		/// Stamps every DBINFO row of a SQLITE datasource with the first 5 characters of inStaffId
		/// and the first character of inIsLeader. For example, "S12345" and "1" store "S1234" and
		/// "1", which GetSourceStaff later reads back as a leader. A non-SQLITE target returns
		/// false. A staff ID shorter than 5 characters, an empty flag or a null argument throws;
		/// the catch then shows the error with the query and returns false.
		/// </summary>
		public static bool StampTransferFile(TransferDatasource inDS, string inStaffId, string inIsLeader)
		{
			string qry = "";
			try
			{
				if(inDS.Database.DatabaseType != DatabaseTypes.SQLITE)
				   return false;

				qry = String.Format("Update DBINFO Set NGS_STF_ID = '{0}', NGS_IS_LDR_IND = '{1}'", 
									EscapeSql(inStaffId.Substring(0,5)), EscapeSql(inIsLeader.Substring(0,1)));
				return inDS.ExecuteSQL(qry);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error('" + inStaffId + "', '" + inIsLeader + "'): " + ex.Message + "\n\r\n\r" + qry );
				return false;
			}
		}

		/// <summary>
		/// Returns STAFFNM from the given side's PERSONNEL, or "UNKNOWN" when there is no row; the
		/// result only feeds prompt and log text.
		/// </summary>
		private string GetStaffName(TransferDatasource inDS, string inStfId)
		{
			string Name = "";
			string getFWName = string.Format("Select STAFFNM From PERSONNEL Where STAFFID = '{0}'", EscapeSql(inStfId));
			DataTable nameTbl = inDS.GetRODataTable(getFWName);

			if (nameTbl.Equals(null) == false && nameTbl.Rows.Count > 0)
			{
				Name = nameTbl.Rows[0]["STAFFNM"].ToString();
			}
			else
			{
				Name = "UNKNOWN";
			}
			return Name;
		}

		/// <summary>
		/// Always reads the destination's NGS_RSDNT_ASMT, matching NGS_RSDNT_ASMT_ID to the
		/// resident ID. It returns "last, first" in the same form TransferAll builds for
		/// comparison, or "" when no row exists.
		/// </summary>
		private string GetOrigName(string inEventID, string inRsdntID)
		{
			string strName = "";
			string compRRIAsmt = string.Format("Select ORGNL_FIRST_NAME, ORGNL_LAST_NAME From NGS_RSDNT_ASMT Where EVNT_ID = '{0}' And NGS_RSDNT_ASMT_ID = '{1}'", EscapeSql(inEventID), EscapeSql(inRsdntID));
			DataTable rtnCompTbl = _destination.GetRODataTable(compRRIAsmt);

			if (rtnCompTbl.Equals(null) == false && rtnCompTbl.Rows.Count > 0)
			{
				string first = rtnCompTbl.Rows[0]["ORGNL_FIRST_NAME"].ToString();
				string last = rtnCompTbl.Rows[0]["ORGNL_LAST_NAME"].ToString();
				strName = last + ", " + first;
			}
			return strName;
		}

		/// <summary>
		/// Returns LAST_NAME, ", ", FIRST_NAME from NGS_RSDNT on the given side, or "Unknown
		/// resident " plus the ID when the resident is missing, so prompts and log lines always
		/// have text.
		/// </summary>
		private string GetCurrName(string inEventID, string inRsdntID, TransferDatasource inDS)
		{
			string strName = "Unknown resident " + inRsdntID;
			string compRRIAsmt = string.Format("Select FIRST_NAME, LAST_NAME From NGS_RSDNT Where EVNT_ID = '{0}' And NGS_RSDNT_ID = '{1}'", EscapeSql(inEventID), EscapeSql(inRsdntID));
			DataTable rtnCompTbl = inDS.GetRODataTable(compRRIAsmt);

			if (rtnCompTbl.Equals(null) == false && rtnCompTbl.Rows.Count > 0)
			{
				string first = rtnCompTbl.Rows[0]["LAST_NAME"].ToString();
				string last = rtnCompTbl.Rows[0]["FIRST_NAME"].ToString();
				strName = first + ", " + last;
			}
			return strName;
		}

		/// <summary>
		/// Adds each event staff ID with USE_MACH_SW '1' as both key and value and returns true;
		/// when there is no such row it returns false and leaves the table unchanged. Hashtable.Add
		/// throws ArgumentException if an ID is already present, for example the same STF_ID on two
		/// team rows, and that reaches TransferAll's outer catch.
		/// </summary>
		private bool LoadOwnerHash(Hashtable hashOwners, string inEventID, TransferDatasource inDS)
		{
			DataTable data  = null;
			string sQRY  = string.Format("Select STF_ID From NGS_SRVY_TEAM Where EVNT_ID = '{0}' And USE_MACH_SW = '1'", EscapeSql(inEventID) );
			data = inDS.GetRODataTable( sQRY );
			if( data.Rows.Count == 0 ) {
				return false;
			}
			for( int i = 0; i < data.Rows.Count; i++)
			{
				DataRow myRow = data.Rows[i];
				hashOwners.Add(myRow["STF_ID"], myRow["STF_ID"]);
			}

			return true;
		}

		/// <summary>
		/// Returns false only when the count reads "0", so an empty result still reports the
		/// resident as existing.
		/// </summary>
		private bool RsdntExists(string inResID, string inEventID, TransferDatasource inDelDS)
		{
			string sQRY = "SELECT COUNT(0) AS RESEXITS FROM NGS_RSDNT WHERE NGS_RSDNT_ID = '" + EscapeSql(inResID) + 
				          "' AND EVNT_ID = '" + EscapeSql(inEventID) + "'"; 
			DataTable rtnTable = inDelDS.GetRODataTable(sQRY);

			if (rtnTable.Equals(null) == false && rtnTable.Rows.Count > 0)
			{
				if(rtnTable.Rows[0]["RESEXITS"].ToString().Equals("0"))
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sums dependent-row counts from eight tables, plus the resident's own row when it has an
		/// INTK_RSDNT_ID or INVSTGT_SW or RSDNT_RPRSNTV_INTRVW_SW of 1. Deletion is allowed only
		/// when the total reads "0". UNION removes duplicate count rows before SUM, so two tables
		/// each counting 2 add 2 only once, but any non-zero count still keeps the total above
		/// zero.
		/// </summary>
		private bool CanDeleteRsdnt(string inResID, string inEventID, TransferDatasource inDelDS)
		{
			string sQRY;
			string resID = EscapeSql(inResID);
			string eventID = EscapeSql(inEventID);
				
			sQRY = "SELECT SUM(CNT) AS TOTCNT FROM ( SELECT COUNT(0) AS CNT FROM NGS_FACTSK_RSDNTS       WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' UNION SELECT COUNT(0) AS CNT FROM NGS_INTRVW_DOC          WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' UNION SELECT COUNT(0) AS CNT FROM NGS_INTRVW_RSPNS        WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' UNION SELECT COUNT(0) AS CNT FROM NGS_INVST               WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' UNION SELECT COUNT(0) AS CNT FROM NGS_INVST_RSPNS         WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' UNION SELECT COUNT(0) AS CNT FROM NGS_INVST_RSPNS_TAG     WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' UNION SELECT COUNT(0) AS CNT FROM NGS_INVST_SRVYRS        WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' UNION SELECT COUNT(0) AS CNT FROM NGS_INVST_SRVYR_RSDNT   WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' UNION SELECT COUNT(0) AS CNT FROM NGS_RSDNT               WHERE NGS_RSDNT_ID = '" + resID + 
				"' AND EVNT_ID = '" + eventID + "' AND (INTK_RSDNT_ID is not null OR INVSTGT_SW = 1 OR RSDNT_RPRSNTV_INTRVW_SW = 1) ) A ";


			DataTable rtnTable = inDelDS.GetRODataTable(sQRY);

			if (rtnTable.Equals(null) == false && rtnTable.Rows.Count > 0)
			{
				if(rtnTable.Rows[0]["TOTCNT"].ToString().Equals("0"))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Deletes the resident's rows from NGS_RSDNT_INTRVW_RSN, NGS_RSDNT_RMVD_SRVYR and
		/// NGS_RSDNT_SRVYR_SRT before the NGS_RSDNT row itself. The first failing statement stops
		/// the rest; its message is logged on the same datasource and not rethrown, so the merge
		/// goes on.
		/// </summary>
		private void DeleteRsdnt(string inResID, string inEventID, TransferDatasource inDelDS)
		{
			try
			{
				string sSQL = "delete NGS_RSDNT_INTRVW_RSN where EVNT_ID = '" + EscapeSql(inEventID) + "' and NGS_RSDNT_ID = '" +
								EscapeSql(inResID) + "'";
				inDelDS.ExecuteSQL(sSQL);
				sSQL = "delete NGS_RSDNT_RMVD_SRVYR where EVNT_ID = '" + EscapeSql(inEventID) + "' and NGS_RSDNT_ID = '" +
								EscapeSql(inResID) + "'";
				inDelDS.ExecuteSQL(sSQL);
				sSQL = "delete NGS_RSDNT_SRVYR_SRT where EVNT_ID = '" + EscapeSql(inEventID) + "' and NGS_RSDNT_ID = '" +
								EscapeSql(inResID) + "'";
				inDelDS.ExecuteSQL(sSQL);
				sSQL = "delete NGS_RSDNT where EVNT_ID = '" + EscapeSql(inEventID) + "' and NGS_RSDNT_ID = '" +
								EscapeSql(inResID) + "'";
				inDelDS.ExecuteSQL(sSQL);
			}
			catch( Exception ex )
			{

				string sErrMsg = "Cannot delete the resident.\n\r\n\r" + ex.Message + 
								"All survey team members can try to manually delete the resident.\n\r\n\r";

				LogDSError("DeleteResident",sErrMsg, inDelDS);
			}
		}

		/// <summary>
		/// Writes a level-1 'NGS' entry to ngs_log with an ID from the database's generateuuid()
		/// function. Any failure is swallowed, so logging never interrupts the caller.
		/// </summary>
		private void LogDSError(string inSubMod, string inErrMsg, TransferDatasource inDS)
		{
			string sSQL = "insert into ngs_log (ngs_id, lvl, mod, sub_mod, msg)values (generateuuid(), 1, 'NGS', '" + EscapeSql(inSubMod) + "', '" +  
				            EscapeSql(inErrMsg) + "')";
			try
			{
				inDS.ExecuteSQL(sSQL);
			}
			catch{}
		}
	}
}
