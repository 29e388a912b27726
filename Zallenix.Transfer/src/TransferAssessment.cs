/*
 * Copies assessment data for one event between two databases, and decides from the source and
 * destination database types whether a copy may run. SetTransferValues must be called first: it
 * stores the event, the facility values and a date window ending on the survey date, and
 * AllowTransfer reads those stored values. TransferRecords calls AllowTransfer, builds date-range
 * fragments for each side, and loads the RESIDENT table contrast. It then unmarks every row that
 * already has destination data and saves. The constructor fills a fixed list of section table
 * names.
 */
using System;
using System.Data;
using System.Globalization;
using System.Collections.Specialized;
using Zallenix.Db;
using Zallenix.Core;
using Zallenix.WinformsControls;

namespace Zallenix.Transfer
{
    class TransferAssessment : TransferParent
    {
        protected bool _bAsmtColsFound;
        /// <summary>
        /// Section table names, filled by the constructor in a fixed order from SECTION_AA to
        /// SECTION_V.
        /// </summary>
        protected StringCollection _m_scSectionTables;
        protected string _m_sEventID;
        /// <summary>
        /// Start of the date window, which SetTransferValues sets from the survey date and the
        /// source database type.
        /// </summary>
        protected DateTime _m_dStartDate;
        protected DateTime _m_dEndDate;
        /// <summary>
        /// An empty value makes AllowTransfer refuse any transfer.
        /// </summary>
        protected string _m_sFacIntId;
        /// <summary>
        /// A non-empty value makes AllowTransfer refuse transfers from an ODBC source.
        /// </summary>
        protected string _m_sQISArchvdDt;
        protected string _m_sFacId;

        public string EventID
        {
            get { return _m_sEventID; }
            set { _m_sEventID = value; }
        }

        public DateTime StartDate
        {
            get { return _m_dStartDate; }
            set { _m_dStartDate = value; }
        }

        public DateTime EndDate
        {
            get { return _m_dEndDate; }
            set { _m_dEndDate = value; }
        }

        public string FacIntID
        {
            get { return _m_sFacIntId; }
            set { _m_sFacIntId = value; }
        }

        public string QISArchvdDt
        {
            get { return _m_sQISArchvdDt; }
            set { _m_sQISArchvdDt = value; }
        }

        public string FacID
        {
            get { return _m_sFacId; }
            set { _m_sFacId = value; }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        public TransferAssessment(TransferParent inParent)
            : base(inParent)
        {
            #region fill variable info

            _m_scSectionTables = new StringCollection();
            _m_scSectionTables.Add("SECTION_AA");
            _m_scSectionTables.Add("SECTION_AB_AC");
            _m_scSectionTables.Add("SECTION_A");
            _m_scSectionTables.Add("SECTION_B");
            _m_scSectionTables.Add("SECTION_C");
            _m_scSectionTables.Add("SECTION_D");
            _m_scSectionTables.Add("SECTION_E");
            _m_scSectionTables.Add("SECTION_F");
            _m_scSectionTables.Add("SECTION_G");
            _m_scSectionTables.Add("SECTION_H");
            _m_scSectionTables.Add("SECTION_I");
            _m_scSectionTables.Add("SECTION_J");
            _m_scSectionTables.Add("SECTION_K");
            _m_scSectionTables.Add("SECTION_L");
            _m_scSectionTables.Add("SECTION_M");
            _m_scSectionTables.Add("SECTION_N");
            _m_scSectionTables.Add("SECTION_O");
            _m_scSectionTables.Add("SECTION_P");
            _m_scSectionTables.Add("SECTION_Q");
            _m_scSectionTables.Add("SECTION_R");
            _m_scSectionTables.Add("SECTION_T");
            _m_scSectionTables.Add("SECTION_V");

            #endregion
        }

        /// <summary>
        /// Used to set the values that are used in the transfer
        /// </summary>
        /// <param name="inEventID">The Assessment Id</param>
        /// <param name="inSurvDate">The Survey Date</param>
        /// <param name="inFacID">The Facility Id</param>
        /// <param name="inFacIntID">The Facility Integration Id</param>
        /// <param name="inQISArchvdDt">QIS Archived Data</param>
        public void SetTransferValues(string inEventID, DateTime inSurvDate, string inFacID, string inFacIntID, string inQISArchvdDt)
        {
            _m_sEventID = inEventID;

            // The lookback depends on the source type: an ODBC source looks back 240 days and an
            // Access source 425 days. The window therefore runs from that many days before the
            // survey date up to the survey date itself.
            if (_source.Database.DatabaseType == DatabaseTypes.ODBC)
            {
                _m_dStartDate = inSurvDate.AddDays(-240);
            }
            else if (_source.Database.DatabaseType == DatabaseTypes.Access)
            {
                _m_dStartDate = inSurvDate.AddDays(-425);
            }

            // The window ends on the survey date, and the date strings built later drop its time
            // of day.
            _m_dEndDate = inSurvDate;

            _m_sFacId = inFacID;

            _m_sFacIntId = inFacIntID;

            _m_sQISArchvdDt = inQISArchvdDt;
        }

        /// <summary>
        /// Determines if the closed assessment can be transfered
        /// </summary>
        /// <returns>true if transfer is ok</returns>
        public bool AllowTransfer()
        {
            // Each check returns false as soon as it fails. An ODBC destination is never allowed,
            // and an ODBC source is refused once the archived-date string is non-empty.
            if (DatabaseTypes.ODBC == _destination.Database.DatabaseType)
            {
                return false;
            }
            if (DatabaseTypes.ODBC == _source.Database.DatabaseType)
            {
                // Length here and at the facility integration id check throws
                // NullReferenceException if SetTransferValues was given null.
                if (_m_sQISArchvdDt.Length > 0)
                {
                    return false;
                }
            }
            if (_m_sFacIntId.Length == 0)
            {
                return false;
            }

            string sSQL = "";
            DataTable tTable = null;

            tTable = _source.GetRODataTable(sSQL);
            // A null table, or one with no rows, also refuses the transfer.
            if (tTable == null || tTable.Rows.Count == 0)
            {
                return false;
            }

            // Only four source-to-destination pairs pass: ODBC to Oracle, ODBC to Access, Oracle
            // to Oracle and Access to Oracle. For example, Access to Access or Oracle to Access
            // returns false.
            if ((_source.Database.DatabaseType == DatabaseTypes.ODBC && _destination.Database.DatabaseType == DatabaseTypes.Oracle)
                || (_source.Database.DatabaseType == DatabaseTypes.ODBC && _destination.Database.DatabaseType == DatabaseTypes.Access)
                || (_source.Database.DatabaseType == DatabaseTypes.Oracle && _destination.Database.DatabaseType == DatabaseTypes.Oracle)
                || (_source.Database.DatabaseType == DatabaseTypes.Access && _destination.Database.DatabaseType == DatabaseTypes.Oracle))
            {
                return true;
            }

            return false;
        }

        public bool TransferRecords()
        {
            // A refused transfer still returns true, so a false result comes only from an empty
            // RESIDENT source table.
            if (!AllowTransfer())
            {
                return true;
            }

            string sSourceWhere, sDestinationWhere;

            SingleRowTableContrast srtc;
            
            // Both fragments take the form "start AND end", built from StartDate and EndDate. ODBC
            // and Oracle sources share the TO_DATE form, and every other source type gets the
            // #date# form.
            if (DatabaseTypes.ODBC == _source.Database.DatabaseType || _source.Database.DatabaseType == DatabaseTypes.Oracle)
            {
                // Oracle-style sources take TO_DATE literals and Access takes #date# literals, both
                // written month/day/year whatever the current culture.
                sSourceWhere = "TO_DATE('" + StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "', 'MM/DD/YYYY') AND TO_DATE('" + EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "', 'MM/DD/YYYY')";
            }
            else
            {
                sSourceWhere = "#" + StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# AND #" + EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
            }

            // The destination fragment depends only on the destination type: Oracle gets TO_DATE,
            // and any other type gets the #date# form.
            if (_destination.Database.DatabaseType == DatabaseTypes.Oracle)
            {
                sDestinationWhere = "TO_DATE('" + StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "', 'MM/DD/YYYY') AND TO_DATE('" + EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "', 'MM/DD/YYYY')";
            }
            else
            {
                sDestinationWhere = "#" + StartDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "# AND #" + EndDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture) + "#";
            }

            // The contrast object is disposed in the finally block, so it is released whether Save
            // succeeds or throws.
            srtc = GetSingleRowTableContrast("RESIDENT", "", "");
            try
            {
                // With no source rows there is nothing to copy. The status display is hidden here
                // because this path returns before the HideStatus call at the end.
                if (srtc.SourceDataTable.Rows.Count == 0)
                {
                    TransferParent.HideStatus();
                    return false;
                }

                foreach (SingleRowTableContrast.TransferRowInfo trTI in srtc.Rows)
                {
                    // Rows whose destination already holds data are unmarked, so only rows with an
                    // empty destination stay marked for transfer when Save runs.
                    if (!trTI.DestinationEmpty)
                    {
                        trTI.PerformTransfer = false;
                    }
                }
                srtc.Save();
            }
            finally
            {
                if (srtc != null)
                {
                    ((IDisposable)srtc).Dispose();
                }
            }

            // This is reached only after Save returns without throwing; the status display is
            // hidden and success is reported.
            TransferParent.HideStatus();
            return true;
        }
    }
}
