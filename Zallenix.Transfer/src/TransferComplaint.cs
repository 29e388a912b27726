using Zallenix.Core;
using Zallenix.Core.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;

namespace Zallenix.Transfer
{
    //
    // This object handles specific transfers pertaining to a complaint/incident
    //
    public class TransferComplaint : TransferParent
	{
		/// <summary>
		/// Contructor.
		/// </summary>
		/// <param name="inParent">Inherite operating parmeters from the parent object.</param>
		public TransferComplaint(TransferParent inParent) : base(inParent)
		{
		}

		/// <summary>
		/// Doubles single quotes so a value can be placed inside a quoted SQL literal.
		/// </summary>
		private static string EscapeSqlLiteral(string inValue)
		{
			// This only escapes quotes for the hand-built IN and equality clauses used in this
			// class; values are still concatenated into the SQL text.
			return inValue == null ? null : inValue.Replace("'", "''");
		}


        #region Transfer an Intake

        /// <summary>
        /// Transfers a complaint intake using its investigation id to the destination datasource
        /// </summary>
        /// <param name="inEventID">Investigation id of the complaint/incident to transfer</param>
        /// <returns>True when transfer is successful.</returns>
        public bool TransferIntakesForEventID(string inEventID)
        {
            // Assume the transfer will work.
			bool returnValue = true;

			// Create a list of intakes to transfer
			StringCollection intakes = new StringCollection();

			//
			// Check if the destination is SQLServer.
			// If yes, we don't transfer finalized intakes.
			// If no, indescriminantly copy information. 
			// 
			bool transferFinalized = false;
			// A SQL Server destination turns on the state-database rules: the intake must already
			// exist there and must not be finalized (STATUS 8).
			if ( Zallenix.Db.DatabaseTypes.SQLServer == this._destination.Database.DatabaseType )
			{
				transferFinalized = true;
			}

            // Reads only the intake keys and statuses to decide which intakes to send; this
            // contrast is never saved.
            using (SingleRowTableContrast intakeContrast = this.GetSingleRowTableContrast("CINTAKE", "INVESTID = '" + EscapeSqlLiteral(inEventID) + "'"))
            {
			    foreach ( SingleRowTableContrast.TransferRowInfo info in intakeContrast.Rows )
			    {
				    string intakeID = info.GetSourceValue("INTAKEID");
				    if ( transferFinalized && info.DestinationEmpty )
				    {
					    MessageBox.Show( string.Format( "Intake {0} missing from the state database, it was not transferred.", intakeID ) );
				    }
				    else if ( transferFinalized && info.GetDestinationValue("STATUS").Equals("8") )
				    {
					    MessageBox.Show( string.Format( "Intake {0} is finalized in the state database, it was not transferred.", intakeID ) );
				    }
				    else
				    {
					    intakes.Add(intakeID);
				    }
			    }
            }

            // If there are any intakes left to transfer, do so.
			if ( intakes.Count > 0 )
			{
				// Shows the overall status line and can throw if the user has cancelled.
				ShowOverallStatusMessage( "Transfering Complaint(s)/Incident(s) for " + inEventID );

				// Transfer the intakes and return the results.
				if (TransferIntakes(intakes) )
				{
					// returnValue is already true, and any failure surfaces as an exception rather
					// than a false result.
					returnValue = true;
				}
			}

			return returnValue;
        }

		#endregion Transfer an Intake

		
		#region Transfer intakes

		/// <summary>
		/// Transfers the intakes in the StringCollection
		/// </summary>
		/// <param name="inIntakeIDs">StringCollection containing intake IDs to transfer</param>
		/// <returns>True when the transfer is successful.</returns>
		public bool TransferIntakes( StringCollection inIntakeIDs)
		{
			//
			// Lock the intakes we are moving.
			//
			foreach (string intakeID in inIntakeIDs)
			{
				//
				// Source is not Firebird - Lock the intake in the source case.
				//
				if (this._source.Database.DatabaseType != Zallenix.Db.DatabaseTypes.Firebird)
				{
					// A zero from IntakeLock means the lock was refused. Locks already taken for
					// earlier intakes in the list are not released here. Firebird databases are
					// never locked.
					Semaphore sourceSemaphore = this._source.Semaphores.AddNew();
					if (sourceSemaphore.IntakeLock(intakeID, true) == 0)
					{
						throw new TransferUserException(string.Format("Can not lock intake {0} in {1}.", intakeID, this._source.Description));
					}
				}

				//
				// Destination is not Firebird - Lock the intake in the destination case.
				//
				if (this._destination.Database.DatabaseType != Zallenix.Db.DatabaseTypes.Firebird)
				{
					Semaphore destinationSemaphore = this._destination.Semaphores.AddNew();
					if (destinationSemaphore.IntakeLock(intakeID, true) == 0)
					{
						throw new TransferUserException(string.Format("Can not lock intake {0} in {1}.", intakeID, this._destination.Description));
					}
				}
			}


			//--------------------------------------------------------------
			// Set up some stuff to make things faster by deleting
			// data from the destination before doing inserts.
			// This requires higher level table orders and special SQL.
			//--------------------------------------------------------------
			//
			bool clearDestinationLevel4 = false;
			// With a SQL Server destination only the intake, allegation and contact tables, plus
			// activities for intakes that already exist, are sent, and orphaned allegation
			// children are deleted with direct SQL. Other destinations get the full set of tables.
			if ( Zallenix.Db.DatabaseTypes.SQLServer == this._destination.Database.DatabaseType )
			{
				clearDestinationLevel4 = true;
			}

			// Builds an SQL IN list. For example, the IDs A1 and B'2 produce ('A1', 'B''2').
			string intakeIDTransferSet = "";

			//
			// Build a string with the intakes set together.
			//
			foreach ( string intakeID in inIntakeIDs )
			{
				if ( intakeIDTransferSet.Length > 0 )
				{
					intakeIDTransferSet += ", ";
				}
						
				intakeIDTransferSet += "'" + EscapeSqlLiteral(intakeID) + "'";
			}


			if ( intakeIDTransferSet.Length > 0 )
			{
				intakeIDTransferSet = "(" + intakeIDTransferSet + ")";
			}
			else
			{
				// An empty list means nothing was locked or needs copying.
				return true;
			}

			Dictionary<string, string> intakeIDFACTYPE = new Dictionary<string, string>();

			string investigationIDset = "";

			//
			// Level 4 copy - the investigation id
			//
			using (SingleRowTableContrast cintakeContrast = this.GetSingleRowTableContrast("CINTAKE", "INTAKEID IN " + intakeIDTransferSet))
			{
			    foreach ( SingleRowTableContrast.TransferRowInfo info in cintakeContrast.Rows )
			    {
				    // Blank investigation IDs are skipped, so investigationIDset may stay empty.
				    // The CSCHED and PROACTINVEST steps check for that before building an IN ()
				    // clause.
				    string investigationID = "'" + EscapeSqlLiteral(info.GetSourceValue("INVESTID")) + "'";
				    if ( investigationID != "''" )
				    {
					    if ( investigationIDset.Length > 0 )
					    {
						    investigationIDset += ", ";
					    }
					    investigationIDset += investigationID;
				    }
					// The facility type is remembered per intake for the later HCFA2802
					// accreditation lookup.
					intakeIDFACTYPE[info.GetSourceValue("INTAKEID")] = info.GetSourceValue("FACTYPE");
    
				    // AllUseSource runs before the text merge so the notes field can then be
				    // overridden by the merge result.
				    info.AllUseSource();
				    ShowTextMergeDlgIfApplicable(info, "INVNOTES", string.Format("Merge or Replace Investigation Notes for:  {0}", info.GetSourceValue("INTAKEID")));


				    // This throws before Save, so no CINTAKE row is written when any intake in the
				    // set is finalized. The locks taken earlier stay held.
				    if ( clearDestinationLevel4 && info.GetDestinationValue("STATUS").Equals("8") )
				    {
					    throw new TransferUserException( string.Format("Intake {0} can not be transferred because it has been finalized.", info.GetSourceValue("INTAKEID") ) );
				    }

			    }
			    cintakeContrast.Save();
            }
			// Level 4.1 - Transfer the COMP_ALG table
			//
			using (SingleRowTableContrast compAlgContrast = this.GetSingleRowTableContrast("COMP_ALG", "INTAKEID IN " + intakeIDTransferSet))
            {
			    foreach ( SingleRowTableContrast.TransferRowInfo info in compAlgContrast.Rows )
			    {
				    if ((this._destination.Database.DatabaseType == Zallenix.Db.DatabaseTypes.SQLServer) && info.DestinationEmpty )
				    {
					    // Allegations missing from a SQL Server destination are skipped and
					    // logged, not inserted.
					    info.PerformTransfer = false;
					    this._transferLog.Add(TransferLog.LogMessageType.ERROR,
						    string.Format("Allegation {0} in intake {1} can not be transferred because it has been removed from ACTS.", info.GetSourceValue("ALGID"), info.GetSourceValue("INTAKEID") ) );
				    }
				    info.AllUseSource();

				    ShowTextMergeDlgIfApplicable(info, "ALGFINDM", string.Format("Merge or Replace Allegation Findings for: {0} - {1} - {2}", info.GetSourceValue("INTAKEID"), info.GetSourceValue("TYPEDESC"), info.GetSourceValue("FINDDESC")) );
			    }
			    compAlgContrast.Save();
            }
			// Level 4.2 - Delete the current COMP_ALG_QUAL information
			//
			using (SingleRowTableContrast compAlgQualContrast = this.GetSingleRowTableContrast("COMP_ALG_QUAL", "INTAKEID IN " + intakeIDTransferSet  ))
			{
                // Destination qualifier rows with no matching source row are deleted on save.
                compAlgQualContrast.DeleteExtraDestinationRowsOnSave = true;
                compAlgQualContrast.Save();
            }

			using (SingleRowTableContrast compDlContrast = this.GetSingleRowTableContrast("COMP_DL", "INTAKEID IN " + intakeIDTransferSet))
			{
                compDlContrast.Save();
            }



			if (clearDestinationLevel4)
			{


				//
				// Remove the leftover stuff from the destination by doing it directly.
				//
                string sql = "";

				// A correlated Not Exists check matches on (INTAKEID, ALGID); this
				// statement runs only when the destination is SQL Server.
				sql = "Delete From COMP_ALG_QUAL Where INTAKEID In " + intakeIDTransferSet 
					+ " And Not Exists (Select 1 From COMP_ALG Where COMP_ALG.INTAKEID = COMP_ALG_QUAL.INTAKEID And COMP_ALG.ALGID = COMP_ALG_QUAL.ALGID)"; 

                this._destination.ExecuteSQL(sql);

				sql = "Delete From COMP_DL Where INTAKEID In " + intakeIDTransferSet 
					+ " And Not Exists (Select 1 From COMP_ALG Where COMP_ALG.INTAKEID = COMP_DL.INTAKEID And COMP_ALG.ALGID = COMP_DL.ALGID)"; 


				this._destination.ExecuteSQL( sql );
			}

			//
			// Level 3 copy. (PERPINTAK, etc)
			//
			if (!clearDestinationLevel4)
			{
				//
				// Level 3 copy - Person information
				//
                using (SingleRowTableContrast perpINTAKContrast = this.GetSingleRowTableContrast("PERPINTAK", "INTAKEID IN " + intakeIDTransferSet))
                {
                    perpINTAKContrast.Save();
                }
				//
				// Level 3 copy - The main person information
				//
				//
				using (SingleRowTableContrast perpsContrast = this.GetSingleRowTableContrast("PERPS", "PERPID IN (SELECT PERPID FROM PERPINTAK WHERE INTAKEID IN " + intakeIDTransferSet + ")"))
                {
                    perpsContrast.Save();
                }

				//
				// Level 3 copy - Person alias information
				//
                using (SingleRowTableContrast perpsAliasContrast = this.GetSingleRowTableContrast("PERPSALIAS", "PERPID IN (SELECT PERPID FROM PERPINTAK WHERE INTAKEID IN " + intakeIDTransferSet + ")"))
                {
                    perpsAliasContrast.Save();
                }

				//
				// Level 3 copy - The status check dates
				//
				if ( investigationIDset.Length > 0 )
				{
                    using (SingleRowTableContrast cschedContrast = this.GetSingleRowTableContrast("CSCHED", "INVESTID IN (" + investigationIDset + ")"))
                    {
                        cschedContrast.Save();
                    }
				}

				//
				// Level 3 copy - The search information
				//
                using (SingleRowTableContrast cmpINTAKContrast = this.GetSingleRowTableContrast("CMPINTAK", "INTAKEID IN " + intakeIDTransferSet))
                {
                    cmpINTAKContrast.Save();
                }
				//
				// Level 3 copy - the search claimant information
				//
                using (SingleRowTableContrast claimantContrast = this.GetSingleRowTableContrast("CLAINANT", "CMPNTID IN (SELECT CMPNTID FROM CMPINTAK WHERE INTAKEID IN " + intakeIDTransferSet + ")"))
                {
                    claimantContrast.Save();
                }

				//
				// Level 3 copy - RESIDENT information
				//
                using (SingleRowTableContrast residintakContrast = this.GetSingleRowTableContrast("RESINTAKE", "INTAKEID IN " + intakeIDTransferSet))
                {
                    residintakContrast.Save();
                }

				//
				// Level 3 copy - Resident information
				//
				using (SingleRowTableContrast RESIDENTNEWContrast = this.GetSingleRowTableContrast("RESIDENTNEW", "RESIDENT_INTERNAL_ID IN (SELECT RESIDENT_INTERNAL_ID FROM RESINTAKE WHERE INTAKEID IN " + intakeIDTransferSet + ")"))
                {
                    RESIDENTNEWContrast.Save();
                }

				//
				// Level 3copy - Referral source information
				//
                using (SingleRowTableContrast AGINTAKEContrast = this.GetSingleRowTableContrast("AGINTAKE", "INTAKEID IN " + intakeIDTransferSet))
                {
                    AGINTAKEContrast.Save();
                }

				//
				// Level 3 copy - Referral source address information
				//
                using (SingleRowTableContrast AGENCYContrast = this.GetSingleRowTableContrast("AGENCY", "REFID IN (SELECT AGREFID FROM AGINTAKE WHERE INTAKEID IN " + intakeIDTransferSet + ")"))
                {
                    AGENCYContrast.Save();
                }

				//
				// Level 3 copy - StateAgency information
				//
				using (SingleRowTableContrast STATEAGENCYContrast = this.GetSingleRowTableContrast("STATEAGENCY", ""))
                {
					STATEAGENCYContrast.DeleteExtraDestinationRowsOnSave = true;
                    STATEAGENCYContrast.Save();
                }
			}

			//
			// Level 2 copy, contacts.
			//
			{
				//
				// Level 2 copy - Contacts information
				//
				using (MultipleRowTableContrast CONTACTSContrast = this.GetMultipleRowTableContrast("CONTACTS", "INTAKEID IN " + intakeIDTransferSet))
				{
					// Contacts are matched by first and last name, not by key.
					CONTACTSContrast.ComparisonFieldsList = "FIRST,LAST";

					CONTACTSContrast.AutoSelect();	

					// CONTID values are renumbered alphanumerically so inserted contacts do not
					// collide with existing destination IDs.
					CONTACTSContrast.RenumberDictionary.Add("CONTID", new MultipleRowTableContrast.RenumberedField("CONTID", MultipleRowTableContrast.RenumberedField.RenumberType.ALPHANUMERIC));

					if (clearDestinationLevel4)
					{	// Only show a dlg for contacts when pushing into SQLServer.
						CONTACTSContrast.VisibleFieldsList = "IntakeID, ContID, Title, First, Last, Address, ExtAddress, City, State, Zip, ExtZip, Phone, EvePhone, FaxPhone, Email, ContType, Credible, Possible";
						ShowMultipleRowMergeDlgIfApplicable( CONTACTSContrast );
					}

					CONTACTSContrast.Save();
				}
				//
				// Level 2 copy - Crosslinking Information
				//
				if (!clearDestinationLevel4)
				{
                    using (SingleRowTableContrast CROSSLINKContrast = this.GetSingleRowTableContrast("CROSSLINK", "INTAKEID IN " + intakeIDTransferSet))
                    {
                        CROSSLINKContrast.Save();
                    }
				}
				if (!clearDestinationLevel4)
				{
					// --------------------------------------
					// The rest of the contactID dependent
					// tables (for contacts)
					// --------------------------------------

					//
					// Level 2 copy - Person information
					//
                    using (SingleRowTableContrast perpInvestigationContrast = this.GetSingleRowTableContrast("PERPINTAK", "INTAKEID IN " + intakeIDTransferSet))
                    {
                        perpInvestigationContrast.Save();
                    }

					//
					// Level 2 copy - Deaths involved
					//
                    using (SingleRowTableContrast DEATHINTAKEContrast = this.GetSingleRowTableContrast("DEATHINTAKE", "INTAKEID IN " + intakeIDTransferSet))
                    {
                        DEATHINTAKEContrast.Save();
                    }

					//
					// Level 2 copy - EMTALA
					//
                    using (SingleRowTableContrast EMTALAINTAKEContrast = this.GetSingleRowTableContrast("EMTALAINTAKE", "INTAKEID IN " + intakeIDTransferSet))
                    {
                        EMTALAINTAKEContrast.Save();
                    }

					//
					// Level 2 copy - HCFA2802
					//
                    using (SingleRowTableContrast HCFA2802Contrast = this.GetSingleRowTableContrast("HCFA2802", "INTAKEID IN " + intakeIDTransferSet))
					{
						foreach ( SingleRowTableContrast.TransferRowInfo info in HCFA2802Contrast.Rows )
						{
		    				string intakeID = info.GetSourceValue("INTAKEID");
			                // Applies only from SQL Server to another database, for intakes whose
			                // facility type starts with "22". The deemed-by code is recomputed
			                // from the source's confirmed accreditations.
			                if ( this._source.Database.DatabaseType == Zallenix.Db.DatabaseTypes.SQLServer
			                   && this._destination.Database.DatabaseType != Zallenix.Db.DatabaseTypes.SQLServer
                               && intakeIDFACTYPE.ContainsKey(intakeID) 
                               && StringExtension.Left(intakeIDFACTYPE[intakeID], 2).Equals("22") )
		                    {
				                string hcfa2802Query = string.Format("select value from lookupvalues where tablename='FACILITY' and columnname='ACCREDIT' and valdesc in (SELECT acrdtn_agncy_cd FROM CLIA_PRVDR_ACRDTN WHERE ACRDTN_RMRK_CD IS NULL AND ACRDTN_CNFRMD_SW='Y' and fac_intrnl_id in (select FACILITY_INTERNAL_ID from facility where facid in (select facid from cintake where intakeid = '{0}')))", EscapeSqlLiteral(intakeID));
				                DataTable dataTable = this._source.GetRODataTable( hcfa2802Query );

                                StringCollection values = StringCollectionExtension.InstantiateFromDataTable(dataTable, "value");
                                // ConvertToString joins the looked-up values into the single
                                // string stored in CRNTLY_DEEMD_BY_CD.
                                string valueString = StringCollectionExtension.ConvertToString(values);
				                info.SetMergeValue( "CRNTLY_DEEMD_BY_CD", valueString);
			                }
                        }
                        HCFA2802Contrast.Save();
                    }
    
					//
					// Level 2 copy - HCFA2802Conditions
					//
                    using (SingleRowTableContrast HCFA2802ConditionsContrast = this.GetSingleRowTableContrast("HCFA2802CONDITIONS", "INTAKEID IN " + intakeIDTransferSet))
                    {
                        HCFA2802ConditionsContrast.Save();
                    }
				}
				if (clearDestinationLevel4) 
				{
					//
					// Level 2 copy - Activities
					//
					using (SingleRowTableContrast INVACTIONSContrast = this.GetSingleRowTableContrast("INVACTIONS", "INTAKEID In " + intakeIDTransferSet))
                    {
                        foreach (SingleRowTableContrast.TransferRowInfo info in INVACTIONSContrast.Rows)
                        {
                            if (info.DestinationEmpty)
                            {
                                // Activities missing from the SQL Server destination are skipped
                                // and logged rather than inserted.
                                info.PerformTransfer = false;
                                this._transferLog.Add(TransferLog.LogMessageType.ERROR, string.Format(
                                    "Activity {0} in intake {1} can not be transferred because it has been removed from ACTS.",
                                    info.GetSourceValue("ACTID"), info.GetSourceValue("INTAKEID")));
                            }
                        }
                        INVACTIONSContrast.Save();
                    }

				}
				else
				{
					//
					// Level 2 copy - Activities
					//
                    using (SingleRowTableContrast INVACTIONSContrast = this.GetSingleRowTableContrast("INVACTIONS", "INTAKEID In " + intakeIDTransferSet))
                    {
                        INVACTIONSContrast.Save();
                    }
				}

				//
				// Level 2 copy - Receipt of individual report
				//
				{
					if (!clearDestinationLevel4)
					{
						if ( investigationIDset.Length > 0 )
						{
							using (SingleRowTableContrast PROACTINVESTContrast = this.GetSingleRowTableContrast("PROACTINVEST", "INVESTID In (" + investigationIDset + ")"))
                            {
                                PROACTINVESTContrast.Save();
                            }
						}

						//
						// Level 2 copy - Intake Responsibility
						//
						using (SingleRowTableContrast CINTAKERESPContrast = this.GetSingleRowTableContrast("CINTAKERESP", "INTAKEID in " + intakeIDTransferSet))
                        {
                            CINTAKERESPContrast.Save();
                        }

						//
						// Activity recipients
						//
						using (SingleRowTableContrast ACTIVITYRECIPContrast = this.GetSingleRowTableContrast("ACTIVITYRECIP", "ACTID In (Select ACTID From INVACTIONS Where INTAKEID In " + intakeIDTransferSet + ")"))
                        {
                            ACTIVITYRECIPContrast.Save();
                        }
					}
				}
			}

			//
			// Hide the status dialog to reveal Aggregated Results dialog.
			//
			HideStatus();

			return true;
		}

		#endregion Transfer intakes

    } // public class
} // namespace
