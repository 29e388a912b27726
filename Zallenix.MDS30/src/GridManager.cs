/*
 * Loads grid column definitions and per-value lookup text once from stored procedures, caches a
 * resident's assessment rows, and lays them out on an Infragistics grid by section. LoadAssessGrid
 * or LoadAssessmentNode calls _LoadGridColDef on first use, which fills _m_ViewColumns and then
 * _m_ColValDesc. LoadAssessGrid then stores the assessment rows in _m_CurrentRecsFull.
 * LoadTableBySection, GetDataSet and HasAssessments read that cached table, so LoadAssessGrid must
 * run before them, and GetDataSet also needs the id given to SetAssessmentID. Each query calls an
 * Oracle package procedure with a ref-cursor output parameter, or a plain-named procedure on any
 * other database type.
 */
using System;
using System.Data;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Zallenix.WinformsControls;
using System.Collections;
using System.Data.OracleClient;
using System.Data.Common;
using Zallenix.Core;
using Zallenix.Db;

namespace Zallenix.MDS30
{
    /// <summary>
    /// One lookup row: for grid column MasterCol, the value LookupKey is described by ValueText. As
    /// a struct it is boxed in the ArrayList, so reading it back with a cast yields a copy.
    /// </summary>
    struct ColumnValueDesc
    {
        private string _m_MasterCol;
        private string _m_LookupKey;
        private string _m_ValueText;

        public string MasterCol
        {
            get
            {
                return this._m_MasterCol;
            }
            set
            {
                this._m_MasterCol = value;
            }
        }

        public string LookupKey
        {
            get
            {
                return this._m_LookupKey;
            }
            set
            {
                this._m_LookupKey = value;
            }
        }

        public string ValueText
        {
            get
            {
                return this._m_ValueText;
            }
            set
            {
                this._m_ValueText = value;
            }
        }
    }

    class GridManager
    {
        #region Private Variables
        /// <summary>
        /// Assessment rows for the current resident, set by LoadAssessGrid; null until then, which
        /// HasAssessments reports as having no assessments.
        /// </summary>
        private DataTable _m_CurrentRecsFull;
        /// <summary>
        /// Column definitions built from the grid subset query; while the collection is empty, the
        /// definitions are treated as not yet loaded.
        /// </summary>
        private DataColumnCollection _m_ViewColumns;
        /// <summary>
        /// Boxed ColumnValueDesc entries searched by GetColumnValueDesc; they are appended to on
        /// every definition load.
        /// </summary>
        private ArrayList _m_ColValDesc;
        /// <summary>
        /// Assessment id that GetDataSet uses to filter the cached rows.
        /// </summary>
        private string _m_mds_asmt_id;
        #endregion

        #region Public Interface

        public GridManager()
        {
            // The collection belongs to a throwaway DataTable, so the definition columns are owned
            // by that table, not by any table bound to the grid.
            this._m_ViewColumns = new DataTable().Columns;
            this._m_ColValDesc = new ArrayList();
        }

        public void ResetAssessGrid(ref Grid inGridControl)
        {
            // Binding an empty table clears whatever the grid was showing.
            inGridControl.DataSource = new DataTable();
            inGridControl.DataBind();
        }
        public void LoadAssessGrid(string inResID, string inStateCd)
        {
            DataTable dt = new DataTable();
            Database db = AppData.Instance.Database;

            // Definitions load lazily on first use; if the subset query returns no rows, they are
            // queried again on the next call.
            if (this._m_ViewColumns.Count < 1)
            {
                //-------- LOAD START ---------
                this._LoadGridColDef();
                //-------- LOAD END ---------
            }

            using (DbConnection conn = db.GetConnection())
            {
                // Oracle also takes the state code and returns rows through an output ref cursor;
                // other databases get only the resident id.
                if (db.DatabaseType.Equals(DatabaseTypes.Oracle))
                {
                    using (OracleCommand cmd = (OracleCommand)db.GetCommand(conn, "MDS30_ASSESSMENT.GetResAssessments", CommandType.StoredProcedure))
                    {
                        cmd.Parameters.Add("inResidentId", OracleType.VarChar).Value = inResID;
                        cmd.Parameters.Add("inStateCd", OracleType.VarChar).Value = inStateCd;
                        // The adapter reads the result rows from this output cursor parameter.
                        cmd.Parameters.Add("outResAssessList", OracleType.Cursor).Direction = ParameterDirection.Output;

                        using (DbDataAdapter oada = db.GetDataAdapter())
                        {
                            oada.SelectCommand = cmd;
                            oada.Fill(dt);
                        }
                    }
                }
                else
                {
                    using (DbCommand cmd = db.GetCommand(conn, "MDS30_GetResAssessments", CommandType.StoredProcedure))
                    {
                        cmd.Parameters.Add(db.GetParameter("inResidentId", inResID));

                        using (DbDataAdapter oada = db.GetDataAdapter())
                        {
                            oada.SelectCommand = cmd;
                            oada.Fill(dt);
                        }
                    }
                }
            }
            // Replaces any previously cached rows; LoadTableBySection and GetDataSet read from
            // this table.
            this._m_CurrentRecsFull = dt;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Runs two queries on one connection: grid subsets become _m_ViewColumns, then column
        /// value text becomes _m_ColValDesc, with dt reused between them.
        /// </summary>
        private void _LoadGridColDef()
        {
        DataTable dt = new DataTable();
        Database db = AppData.Instance.Database;

        using (DbConnection conn = db.GetConnection())
        {
            if (db.DatabaseType.Equals(DatabaseTypes.Oracle))
            {
                using (OracleCommand cmd = (OracleCommand)db.GetCommand(conn, "MDS30_ASSESSMENT.GetGridSubsets", CommandType.StoredProcedure))
                {
                    cmd.Parameters.Add("outGridSubsetList", OracleType.Cursor).Direction = ParameterDirection.Output;

                    using (DbDataAdapter oada = db.GetDataAdapter())
                    {
                        oada.SelectCommand = cmd;
                        oada.Fill(dt);
                    }
                }

                this._FillViewCols(dt);
                // Clear removes rows but keeps the schema, so the second Fill adds its columns
                // beside the subset columns; _FillColValDesc reads columns by name, so the
                // leftover columns are ignored.
                dt.Clear();

                using (OracleCommand cmd = (OracleCommand)db.GetCommand(conn, "MDS30_ASSESSMENT.GetGridColumnValueText", CommandType.StoredProcedure))
                {
                    cmd.Parameters.Add("outGridColumnValueText", OracleType.Cursor).Direction = ParameterDirection.Output;

                    using (DbDataAdapter oada = db.GetDataAdapter())
                    {
                        oada.SelectCommand = cmd;
                        oada.Fill(dt);
                    }
                }
                this._FillColValDesc(dt);
            }
            else
            {
                using (DbCommand cmd = db.GetCommand(conn, "MDS30_GetGridSubsets", CommandType.StoredProcedure))
                {
                    using (DbDataAdapter oada = db.GetDataAdapter())
                    {
                        oada.SelectCommand = cmd;
                        oada.Fill(dt);
                    }
                }
                this._FillViewCols(dt);
                dt.Clear();
                using (DbCommand cmd = db.GetCommand(conn, "MDS30_GetGridColumnValueText", CommandType.StoredProcedure))
                {
                    using (DbDataAdapter oada = db.GetDataAdapter())
                    {
                        oada.SelectCommand = cmd;
                        oada.Fill(dt);
                    }
                }
                this._FillColValDesc(dt);
            }
        }
            
        }
        /// <summary>
        /// Turns each definition row into a DataColumn: DATA_COLUMN is the name that must match a
        /// grid column, DISPLAY_NAME the caption, and the other fields ride in ExtendedProperties
        /// for LoadTableBySection. A repeated DATA_COLUMN makes Add throw DuplicateNameException.
        /// </summary>
        private void _FillViewCols(DataTable inDTbl)
        {
            foreach (DataRow dr in inDTbl.Rows)
            {
                DataColumn dc = new DataColumn();
                dc.ColumnName = dr["DATA_COLUMN"].ToString();
                dc.Caption = dr["DISPLAY_NAME"].ToString();
                dc.ExtendedProperties.Add("SECTION", dr["SECTION"].ToString());
                dc.ExtendedProperties.Add("SHOW_COLUMN", dr["SHOW_COLUMN"].ToString());
                dc.ExtendedProperties.Add("COLUMN_KEY", dr["COLUMN_KEY"].ToString());
                dc.ExtendedProperties.Add("COLUMN_FIXED", dr["COLUMN_FIXED"].ToString());
                dc.ExtendedProperties.Add("TOOLTIP", dr["COL_DESC"].ToString());

                this._m_ViewColumns.Add(dc);
            }
        }

        /// <summary>
        /// Copies each value-text row into a ColumnValueDesc; duplicates are kept, and
        /// GetColumnValueDesc appends the text of every one that matches.
        /// </summary>
        private void _FillColValDesc(DataTable inDTbl)
        {
            foreach (DataRow dr in inDTbl.Rows)
            {
                ColumnValueDesc cvd = new ColumnValueDesc();
                cvd.MasterCol = dr["MASTER_COLUMN"].ToString();
                cvd.LookupKey = dr["LOOKUP_KEY"].ToString();
                cvd.ValueText = dr["VALUE_TEXT"].ToString();

                this._m_ColValDesc.Add(cvd);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses the residentID to get a DataSet and return it. Excusive of the
        /// multi assessment node page load.
        /// </summary>
        /// <param name="inResID"></param>
        /// <param name="inStateCd"></param>
        /// <returns></returns>
        public DataTable LoadAssessmentNode(string inResID, string inStateCd)
        {
            // Runs the same queries as LoadAssessGrid, but hands the rows to the caller and leaves
            // _m_CurrentRecsFull unchanged.
            DataTable dt = new DataTable();
            Database db = AppData.Instance.Database;

            if (this._m_ViewColumns.Count < 1)
            {
                this._LoadGridColDef();
            }

            using (DbConnection conn = db.GetConnection())
            {
                if (db.DatabaseType.Equals(DatabaseTypes.Oracle))
                {
                    using (OracleCommand cmd = (OracleCommand)db.GetCommand(conn, "MDS30_ASSESSMENT.GetResAssessments", CommandType.StoredProcedure))
                    {
                        cmd.Parameters.Add("inResidentId", OracleType.VarChar).Value = inResID;
                        cmd.Parameters.Add("inStateCd", OracleType.VarChar).Value = inStateCd;
                        cmd.Parameters.Add("outResAssessList", OracleType.Cursor).Direction = ParameterDirection.Output;

                        using (DbDataAdapter oada = db.GetDataAdapter())
                        {
                            oada.SelectCommand = cmd;
                            oada.Fill(dt);
                        }
                    }
                }
                else
                {
                    using (DbCommand cmd = db.GetCommand(conn, "MDS30_GetResAssessments", CommandType.StoredProcedure))
                    {
                        cmd.Parameters.Add(db.GetParameter("inResidentId", inResID));

                        using (DbDataAdapter oada = db.GetDataAdapter())
                        {
                            oada.SelectCommand = cmd;
                            oada.Fill(dt);
                        }
                    }
                }
            }
            return dt;
        }

        public void LoadTableBySection(string inSection, ref Grid inGridControl)
        {
            // The grid always shows the full cached table; sections only change which columns are
            // visible and in what order.
            inGridControl.DataSource = this._m_CurrentRecsFull;
            inGridControl.DataBind();

            BandsCollection bands = inGridControl.DisplayLayout.Bands;
            // Cells in the top band are read-only.
            bands[0].Override.AllowUpdate = DefaultableBoolean.False;

            // Every column starts hidden, so only the fixed columns and the chosen section's
            // columns end up visible.
            for (int i = 0; i < bands[0].Columns.Count; i++)
            {
                UltraGridColumn uCol = bands[0].Columns[i];
                uCol.Hidden = true;
            }
            inGridControl.DisplayLayout.UseFixedHeaders = true;

            // Assessment type and target date stay visible and fixed at the left in every section;
            // this method leaves positions 1 and 2 unassigned.
            bands[0].Columns["ASSESSMENT_TYPE"].Hidden = false;
            bands[0].Columns["ASSESSMENT_TYPE"].Header.Caption = "Assessment Type";
            bands[0].Columns["ASSESSMENT_TYPE"].Header.Fixed = true;
            bands[0].Columns["ASSESSMENT_TYPE"].Header.VisiblePosition = 0;

            bands[0].Columns["TRGT_DT"].Hidden = false;
            bands[0].Columns["TRGT_DT"].Header.Caption = "Target Date";
            bands[0].Columns["TRGT_DT"].Header.Fixed = true;
            bands[0].Columns["TRGT_DT"].Header.VisiblePosition = 3;

            // Section columns take positions from 4 in _m_ViewColumns order; a section with two
            // shown columns puts them at 4 and 5.
            int nIndex = 4;

            foreach (DataColumn dc in this._m_ViewColumns)
            {
                // The key tags on MDS_ASMT_ID and TRGT_DT are set whatever the section or
                // SHOW_COLUMN value.
                if (dc.ColumnName.Equals("MDS_ASMT_ID"))
                {
                    bands[0].Columns["MDS_ASMT_ID"].Tag = dc.ExtendedProperties["COLUMN_KEY"].ToString();
                }
                if (dc.ColumnName.Equals("TRGT_DT"))
                {
                    bands[0].Columns["TRGT_DT"].Tag = dc.ExtendedProperties["COLUMN_KEY"].ToString();
                }
                // "All" shows every definition whose SHOW_COLUMN is "1"; otherwise SECTION must
                // match exactly, case included.
                if (inSection.Equals("All") || dc.ExtendedProperties["SECTION"].ToString().Equals(inSection))
                {
                    if (dc.ExtendedProperties["SHOW_COLUMN"].ToString().Equals("1"))
                    {
                        try
                        {
                            // A definition naming a column missing from the query result is
                            // rethrown with the grid's exception as the inner exception.
                            bands[0].Columns[dc.ColumnName].Hidden = false;
                            bands[0].Columns[dc.ColumnName].Header.Caption = dc.Caption;
                            bands[0].Columns[dc.ColumnName].Tag = dc.ExtendedProperties["COLUMN_KEY"].ToString();
                            bands[0].Columns[dc.ColumnName].Header.VisiblePosition = nIndex++;
                        }
                        catch (Exception e)
                        {
                            throw new Exception("Assessment Column not found in grid column master list", e);
                        }
                    }
                }
            }
        }

        public DataTable GetDataSet(string inSQLStatement)
        {
            // Filters the shared DefaultView to the current assessment's rows and copies them into
            // a new table.
            DataView dv = this._m_CurrentRecsFull.DefaultView;
            DataTable dt = new DataTable();

            // The id goes into the filter unquoted, so id 42 gives the expression MDS_ASMT_ID =
            // 42.
            dv.RowFilter = "MDS_ASMT_ID = " + this._m_mds_asmt_id;
            dt = dv.ToTable();
            // Clearing the filter restores the shared view to all rows for any other reader of the
            // DefaultView.
            dv.RowFilter = "";

            return dt;
        }

        public string GetColumnValueDesc(string inMasterColumnName, string inColumnValue)
        {
            // Starts from the raw value and appends " - " plus the text of each matching lookup;
            // with no match the value comes back unchanged.
            string s = inColumnValue;

            for (int i = 0; i < this._m_ColValDesc.Count; i++)
            {
                ColumnValueDesc cvd = (ColumnValueDesc)this._m_ColValDesc[i];
                if (cvd.MasterCol.Equals(inMasterColumnName))
                {
                    //the first two ors are just fail safes for the LOOKUP_KEY not being in the Table correctly
                    if (cvd.LookupKey.Equals("TEXT") || cvd.LookupKey.Equals("DATE") || cvd.LookupKey.Equals(inColumnValue))
                    {
                        // Matches stack in list order; value "1" with entries keyed "1" (text
                        // "Yes") and "TEXT" (text "Free") gives "1 - Yes - Free".
                        s = s + " - " + cvd.ValueText;
                    }
                }
            }
            return s;
        }

        public DataColumnCollection GetColMaster()
        {
            // Returns the live collection, so callers see the cached definition columns themselves
            // and can change them.
            return this._m_ViewColumns;
        }

        public string GetAssessmentID()
        {
            return this._m_mds_asmt_id;
        }

        public void SetAssessmentID(string inAsmtId)
        {
            this._m_mds_asmt_id = inAsmtId;
        }

        public bool HasAssessments()
        {
            // Returns false both before any load and when the resident has no assessment rows.
            if (this._m_CurrentRecsFull == null || this._m_CurrentRecsFull.Rows.Count <= 0)
            {
                return false;
            }
            return true;
        }

        #endregion
    }
}
