using System;
using System.Collections.Generic;
using System.Data;

using Zallenix.Core;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Moves the LTCSP (NGS_*) data of one survey as part of a survey transfer. It shares the
	/// parent's datasources, log and open destination transaction; the parent commits. Unlike team
	/// data sharing (TransferNGSDiscrete) no leader rules apply: rows are merged as any survey
	/// table is.
	/// </summary>
	public class TransferNGS : TransferParent
	{
		protected string _eventID;
		protected string _facID;
		protected string _facIntId;

		/// <summary>
		/// The survey's NGS tables, parents first.
		/// </summary>
		protected static readonly string[] _ngsTables = new string[] {
			"NGS_SRVY", "NGS_SRVY_TEAM", "NGS_PTNTL_CITE", "NGS_ENTRNC_CNFRNC_RSPNS", "NGS_STF_CNCRN_DTL",
			"NGS_CARE_AREA_RMVD", "NGS_RSDNT", "NGS_RSDNT_INTRVW_RSN", "NGS_RSDNT_RMVD_SRVYR", "NGS_RSDNT_SRVYR_SRT",
			"NGS_RSDNT_DLTD", "NGS_TEAM_MTG_RSPNS", "NGS_INTRVW_RSPNS", "NGS_INTRVW_RO_CMPR_RSPNS", "NGS_INTRVW_DOC",
			"NGS_WRTN_DOC", "NGS_CSTM_INTRVW_RSPNS", "NGS_FACTSK", "NGS_FACTSK_RSPNS", "NGS_FACTSK_RSPNS_TAG",
			"NGS_FACTSK_RSDNTS", "NGS_FACTSK_SRVYRS", "NGS_INVST", "NGS_INVST_RSPNS", "NGS_INVST_RSPNS_TAG",
			"NGS_INVST_SRVYR_RSDNT", "NGS_INVST_SRVYRS", "NGS_RSDNT_ASMT" };

		public TransferNGS(TransferParent inParent, string inEventID, string inFacID, string inFacIntId)
			: base(inParent)
		{
			_eventID = inEventID;
			_facID = inFacID;
			_facIntId = inFacIntId;
		}

		/// <summary>
		/// Copies every NGS table row of the event, asking through the merge dialog where both
		/// sides differ. Runs inside the parent's destination transaction.
		/// </summary>
		public void TransferRecords()
		{
			ShowOverallStatusMessage("Transferring LTCSP data for survey " + _eventID);
			string whereClause = "EVNT_ID = '" + _eventID.Replace("'", "''") + "'";
			foreach (string tableName in _ngsTables)
			{
				using (SingleRowTableContrast contrast = GetSingleRowTableContrast(tableName, whereClause))
				{
					foreach (SingleRowTableContrast.TransferRowInfo row in contrast.Rows)
					{
						ShowSingleRowMergeDlgIfApplicable(row);
					}
					if (tableName == "NGS_INTRVW_RSPNS")
					{
						FixDuplicateUnivKeys(contrast, "NGS_INTRVW_RSPNS_ID");
					}
					contrast.Save();
				}
			}
		}

		/// <summary>
		/// A unique key made on two machines may name different rows. A source row whose key
		/// value is held by a destination row other than its own pair gets a new unique value.
		/// </summary>
		public static void FixDuplicateUnivKeys(SingleRowTableContrast inContrast, string inKeyColumn)
		{
			Dictionary<string, DataRow> destinationKeys = new Dictionary<string, DataRow>();
			foreach (DataRow row in inContrast.DestinationDataTable.Rows)
			{
				if (row.RowState == DataRowState.Deleted) continue;
				string key = Convert.ToString(row[inKeyColumn]);
				if (key.Length > 0) destinationKeys[key] = row;
			}
			foreach (SingleRowTableContrast.TransferRowInfo row in inContrast.Rows)
			{
				if (!row.PerformTransfer) continue;
				string key = row.GetSourceValue(inKeyColumn);
				DataRow holder;
				if (destinationKeys.TryGetValue(key, out holder) && holder != row.DestinationRow)
				{
					row.SetMergeValue(inKeyColumn, Utility.GenerateUUID());
				}
			}
		}
	}
}
