/*
 * Copies one facility's MDS 3.0 resident and assessment rows from the _source connection to the
 * _destination connection inherited from TransferParent. Callers set the state code, facility
 * internal id and survey date, through SetTransferValues or the properties, before calling
 * TransferRecords. TransferRecords first asks AllowTransfer whether the database-type pair is
 * permitted and whether residents exist. When the source is a DatabaseEngine, it has the source
 * pre-load work tables. It then saves RESIDENT_MDS30 and four assessment tables, in a fixed order,
 * through SingleRowTableContrast objects. SqlText and SqlNumber shape every value concatenated
 * into the SQL it sends.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

using Zallenix.Db;

namespace Zallenix.Transfer
{
    class TransferMDS30:TransferParent
    {
        protected Boolean _bAsmtColsFound;
        protected StringCollection _m_scSectionTables;
        protected string _m_sStateCd;
		protected string _m_sFacIntId;
		protected DateTime _m_dSurvDt;

        public string StateCd
        {
            get
            {
                return _m_sStateCd;
            }
            set
            {
                _m_sStateCd = value;
            }
        }

        public string FacIntID
        {
            get
            {
                return _m_sFacIntId;
            }
            set
            {
                _m_sFacIntId = value;
            }
        }

        public DateTime SurvDate
        {
            get
            {
                return _m_dSurvDt;
            }
            set
            {
                _m_dSurvDt = value;
            }
        }

		/// <summary>
		/// The base constructor receives inParent; the state code, facility id and survey date keep
		/// their defaults until SetTransferValues or the properties assign them.
		/// </summary>
		public TransferMDS30(TransferParent inParent):base(inParent)
        {

			_m_scSectionTables = new StringCollection();

			// Store all of the possible section table names
			_m_scSectionTables.Add( "SECTION_AA" );
			_m_scSectionTables.Add( "SECTION_AB_AC" );
			_m_scSectionTables.Add( "SECTION_A" );
			_m_scSectionTables.Add( "SECTION_B" );
			_m_scSectionTables.Add( "SECTION_C" );
			_m_scSectionTables.Add( "SECTION_D" );
			_m_scSectionTables.Add( "SECTION_E" );
			_m_scSectionTables.Add( "SECTION_F" );
			_m_scSectionTables.Add( "SECTION_G" );
			_m_scSectionTables.Add( "SECTION_H" );
			_m_scSectionTables.Add( "SECTION_I" );
			_m_scSectionTables.Add( "SECTION_J" );
			_m_scSectionTables.Add( "SECTION_K" );
			_m_scSectionTables.Add( "SECTION_L" );
			_m_scSectionTables.Add( "SECTION_M" );
			_m_scSectionTables.Add( "SECTION_N" );
			_m_scSectionTables.Add( "SECTION_O" );
			_m_scSectionTables.Add( "SECTION_P" );
			_m_scSectionTables.Add( "SECTION_Q" );
			_m_scSectionTables.Add( "SECTION_R" );
			_m_scSectionTables.Add( "SECTION_T" );
			_m_scSectionTables.Add( "SECTION_V" );
        }

		/// <summary>
		/// This must run before TransferRecords, because AllowTransfer reads the facility id's
		/// length and all three values feed every query, procedure call and filter.
		/// </summary>
		public void SetTransferValues(string inStateId, string inFacIntID, DateTime inSurvDate)
		{
			_m_sFacIntId = inFacIntID;
			_m_sStateCd = inStateId;
			_m_dSurvDt = inSurvDate;
		}

		// Quote-escapes a value that is placed inside a SQL string literal
		private static string SqlText(string inValue)
		{
			// Doubling each single quote keeps the value inside its literal, so O'Neil becomes
			// O''Neil; a null value becomes an empty literal.
			return null == inValue ? "" : inValue.Replace("'", "''");
		}

		// Only lets a whole number through into a SQL statement
		private static string SqlNumber(string inValue)
		{
			long lValue;
			// Parsing with the invariant culture accepts surrounding whitespace and a sign, then
			// prints the number again, so " 0042 " gives 42. Input such as "12a", or null, gives
			// NULL, and a filter that compares a column with NULL matches no rows.
			if( long.TryParse(inValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue) )
				return lValue.ToString(CultureInfo.InvariantCulture);
			return "NULL";
		}

		/// <summary>
		/// Returns true only for five source-to-destination type pairs, and only when the source
		/// reports a nonzero resident count for the facility; every other pair, including staging
		/// to staging, yields false.
		/// </summary>
		public bool AllowTransfer()
		{
			// A 3.0 transfer is never written to this type of destination
			if( DatabaseTypes.DatabaseEngine == _destination.Database.DatabaseType  ) return false;

			// An FAC INTERNAL ID must be provided in order to perform the transfer
			if( 0 == _m_sFacIntId.Length ) return false;

			/**
			 * Ensure that there is resident data to be transferred
			 */
			string sQuery = "";
			// A DatabaseEngine source counts residents through its MDS30_ASSESSMENT.GetFacRsdntCnt
			// function, keyed by state code and facility id; other sources count RESIDENT_MDS30
			// rows by facility id alone.
			if( DatabaseTypes.DatabaseEngine == _source.Database.DatabaseType )
			{
				sQuery = "SELECT MDS30_ASSESSMENT.GetFacRsdntCnt('" + SqlText(_m_sStateCd) + "', '" + SqlText(_m_sFacIntId) + "') AS RES_CNT FROM DUAL";
			}
			else
			{
				sQuery = "SELECT COUNT(*) AS RES_CNT FROM RESIDENT_MDS30 WHERE CURRENT_FAC_INTERNAL_ID = " + SqlNumber(_m_sFacIntId);
			}
			DataTable dtResult = _source.GetRODataTable(sQuery);
			// A missing result table or an empty one is treated like a count of zero residents.
			if( null == dtResult || 0 == dtResult.Rows.Count ) return false;
			DataRow dtResCnt = dtResult.Rows[0];
			// Quit if we didn't find any resident records
			if( dtResCnt["RES_CNT"].ToString().Equals("0") ) return false;

			// The permitted pairs are DatabaseEngine to DisplayOnly or StagingEngine, DisplayOnly
			// to StagingEngine or DisplayOnly, and StagingEngine to DisplayOnly.
			if( DatabaseTypes.DatabaseEngine == _source.Database.DatabaseType && 
				DatabaseTypes.DisplayOnly == _destination.Database.DatabaseType )
				return true;

			if( DatabaseTypes.DatabaseEngine == _source.Database.DatabaseType &&
				DatabaseTypes.StagingEngine == _destination.Database.DatabaseType )
				return true;

			if( DatabaseTypes.DisplayOnly == _source.Database.DatabaseType &&
				DatabaseTypes.StagingEngine == _destination.Database.DatabaseType ) 
				return true;

			if( DatabaseTypes.DisplayOnly == _source.Database.DatabaseType &&
				DatabaseTypes.DisplayOnly == _destination.Database.DatabaseType ) 
				return true;

			if( DatabaseTypes.StagingEngine == _source.Database.DatabaseType &&
				DatabaseTypes.DisplayOnly == _destination.Database.DatabaseType )
				return true;

			return false;
		}
        public Boolean TransferRecords()
        {
			string sResFltr ="";
			string sAsmtFltr = "";
            string sGenericError;
            SingleRowTableContrast oResidentContrast = null;
            SingleRowTableContrast oAssmtContrast = null;

            try
            {
				
				// A refused transfer returns true, so the caller sees the run as finished without
				// error even though nothing was copied.
				if( !AllowTransfer() ) return true;
                /*
                    Pre-load the work table for the resident table
				*/
                if (DatabaseTypes.DatabaseEngine == _source.Database.DatabaseType)
				{
					// The source builds its resident work table from the state code, facility id
					// and survey date. The date is written with the current culture's short date
					// pattern, so the text the procedure receives depends on the machine's culture
					// settings.
					_source.ExecuteSQL("begin mds30_assessment.LoadResTransfer('" + SqlText(_m_sStateCd) + "'," + SqlNumber(_m_sFacIntId) + 
										",'" + _m_dSurvDt.ToString("d") + "'); end;");
                    sResFltr = "CURRENT_FAC_INTERNAL_ID = " + SqlNumber(_m_sFacIntId);
                    sAsmtFltr = "CURRENT_FAC_INTERNAL_ID = " + SqlNumber(_m_sFacIntId);
                }
				else
				{
					sResFltr = "CURRENT_FAC_INTERNAL_ID = " + SqlNumber(_m_sFacIntId);
					sAsmtFltr = "CURRENT_FAC_INTERNAL_ID = " + SqlNumber(_m_sFacIntId);
				}

				/* 
				*	Move all of the RESIDENT_MDS30 data over
				*/
				oResidentContrast = GetSingleRowTableContrast("RESIDENT_MDS30", sResFltr, sAsmtFltr);
				// The using block disposes the contrast when it ends, including on the early
				// return below.
				using(oResidentContrast)
				{
					// With no source residents, the run stops and reports false before any
					// assessment table is read.
					if( 0 == oResidentContrast.SourceDataTable.Rows.Count )
					{
						HideStatus();
						return false;
					}

					// Do not transfer over any resident records that are already present in the destination
					foreach( SingleRowTableContrast.TransferRowInfo aResRow in oResidentContrast.Rows )
					{
						// Flagging rows whose destination side is not empty keeps Save from
						// transferring residents the destination already holds.
						if( false == aResRow.DestinationEmpty ) aResRow.PerformTransfer = false;
					}

					oResidentContrast.SimplifiedLogging = true;
					oResidentContrast.UseMicrosoftCommandBuilder();
					oResidentContrast.Save();
				}

				/*
				 * Load the work tables for the assessement portion of the transfer
				 * *********/
                if (DatabaseTypes.DatabaseEngine == _source.Database.DatabaseType)
				{
					// For a DatabaseEngine source, the assessment work tables are loaded from the
					// same three values and the remote link is closed. Both filters are then
					// cleared, so the four assessment reads below use no filter.
					_source.ExecuteSQL("begin mds30_assessment.LoadAssessTransfer('" + SqlText(_m_sStateCd) + "'," + SqlNumber(_m_sFacIntId) + 
						",'" + _m_dSurvDt.ToString("d") + "'); end;");
					_source.ExecuteSQL("BEGIN asp_db_tools.CloseRemoteLink(true); END;");
					sResFltr = "";
					sAsmtFltr = "";
				}
				else
				{
					// Other sources filter the assessment tables on FAC_PRVDR_INTRNL_ID, rather
					// than on the CURRENT_FAC_INTERNAL_ID column used for residents.
					sResFltr = "FAC_PRVDR_INTRNL_ID = " + SqlNumber(_m_sFacIntId);
					sAsmtFltr = "FAC_PRVDR_INTRNL_ID = " + SqlNumber(_m_sFacIntId);
				}

				/*
				 * Move all of the Resident Assessment data over from MDS_ASMT_FED_SECT_ALL
				 * ********/
                oAssmtContrast = GetSingleRowTableContrast("MDS_ASMT_FED_SECT_ALL", sResFltr, sAsmtFltr);
				// The four assessment tables run in this fixed order. An empty source table ends
				// the run with false, but tables saved before it, including the residents, stay
				// written.
				using(oAssmtContrast)
				{
					if( 0 == oAssmtContrast.SourceDataTable.Rows.Count )
					{
						HideStatus();
						return false;
					}

					oAssmtContrast.SimplifiedLogging = true;
					oAssmtContrast.UseMicrosoftCommandBuilder();
					oAssmtContrast.Save();
				}

				/*
				 * Move all of the Resident Assessment data over from MDS_ASMT_FED_SECT_A_H
				 * ********/
                oAssmtContrast = GetSingleRowTableContrast("MDS_ASMT_FED_SECT_A_H", sResFltr, sAsmtFltr);
				using(oAssmtContrast)
				{
					if( 0 == oAssmtContrast.SourceDataTable.Rows.Count )
					{
						HideStatus();
						return false;
					}

					oAssmtContrast.SimplifiedLogging = true;
					oAssmtContrast.UseMicrosoftCommandBuilder();
					oAssmtContrast.Save();
				}

				/*
				 * Move all of the Resident Assessment data over from MDS_ASMT_FED_SECT_I_O
				 * ************/
                oAssmtContrast = GetSingleRowTableContrast("MDS_ASMT_FED_SECT_I_O", sResFltr, sAsmtFltr);
				using(oAssmtContrast)
				{
					if( 0 == oAssmtContrast.SourceDataTable.Rows.Count )
					{
						HideStatus();
						return false;
					}

					oAssmtContrast.SimplifiedLogging = true;
					oAssmtContrast.UseMicrosoftCommandBuilder();
					oAssmtContrast.Save();
				}

				/*
				 * Move all of the Resident Assessment data over from MDS_ASMT_FED_SECT_P_Z
				 * ***************/
                oAssmtContrast = GetSingleRowTableContrast("MDS_ASMT_FED_SECT_P_Z", sResFltr, sAsmtFltr);
				// This is the last table, so leaving this block normally means all five tables
				// were saved.
				using(oAssmtContrast)
				{
					if( 0 == oAssmtContrast.SourceDataTable.Rows.Count )
					{
						HideStatus();
						return false;
					}

					oAssmtContrast.SimplifiedLogging = true;
					oAssmtContrast.UseMicrosoftCommandBuilder();
					oAssmtContrast.Save();
				}
            }
			catch(Exception ex)
			{
				// Any exception from the queries, procedures or saves lands here, after any
				// earlier saves have already been written.
				sGenericError = "An error was encountered during the transfer of MDS 3.0 Resident and Assessment data. " +
					"This information will not be transferred. ";
				sGenericError += " Error - " + ex.Message.ToString();
				MessageBox.Show(sGenericError);
				// Errors are shown to the user and return false, so the caller can tell a
				// failed run from a successful one by the result.
				return false;
			}

			// The status display is hidden here on success, just as it is on each early stop for
			// an empty table.
			HideStatus();
			return true;
        }
    }
}
