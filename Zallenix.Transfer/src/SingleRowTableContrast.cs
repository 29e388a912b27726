/*
 * Pairs each source row of one table with the destination row whose primary-key string matches.
 * For every field it decides whether the source, the destination or a merged value wins, then
 * writes the result back. Load or LoadNatl fill both DataTables and build one TransferRowInfo per
 * source row, each holding a TransferFieldInfo per metadata field whose Direction Initialize sets
 * from the values and the transfer rules. Callers then adjust PerformTransfer, DeleteRowOnWrite
 * and the field directions. Save must come last: it runs WriteTransfer on every row, adds new
 * rows, can delete unpaired destination rows, logs, persists through SaveData and then rewrites
 * LOB columns with direct SQL.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using Zallenix.Db;
using Zallenix.Core;
using Zallenix.Core.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Compares a table row by row; the DataTables, metadata, log and helpers such as LoadData,
    /// LoadTable, SaveData, CopyField and GetTableName are inherited from TableContrast.
    /// </summary>
    public class SingleRowTableContrast : TableContrast
    {
        #region Public Members

        /// <summary>
        /// Null until Load or LoadNatl runs, and every bulk method and Save iterate it, so none of
        /// them may be called before loading.
        /// </summary>
        public List<TransferRowInfo> Rows
        {
            get
            {
                return _rows;
            }
        }

        /// <summary>
        /// Read only by Save; when true, destination rows not paired with any TransferRowInfo are
        /// deleted before SaveData. Defaults to false.
        /// </summary>
        public bool DeleteExtraDestinationRowsOnSave
        {
            get
            {
                return _deleteExtraDestinationRowsOnSave;
            }
            set
            {
                _deleteExtraDestinationRowsOnSave = value;
            }
        }

        /// <summary>
        /// Builds the whole list on each call, so the cost grows with both row counts.
        /// </summary>
        public int GetCountExtraDestinationRows()
        {
            return GetExtraDestinationRows().Count;
        }

        /// <summary>
        /// Finds destination rows that no TransferRowInfo points to. The Hashtable keys are the
        /// DataRow objects themselves, compared by reference, so a row counts as in use only if it
        /// is the very object a TransferRowInfo holds. Example: destination rows with keys 1, 2 and
        /// 3 and source rows 1 and 3 give a list holding only row 2.
        /// </summary>
        public List<DataRow> GetExtraDestinationRows()
        {
            List<DataRow> returnValue = new List<DataRow>();

            try
            {
                // If we load the destination table after this object was constructed, and after Load() was called on the object, this
                // will crash because the destination datatable won't be initialized for lookups.
                Hashtable destinationRowsInUse = new Hashtable(_rows.Count);
                // If two TransferRowInfo objects share one destination row, Add throws an
                // ArgumentException, which is wrapped below.
                foreach (TransferRowInfo info in _rows)
                {
                    if (info.DestinationRow != null)
                    {
                        destinationRowsInUse.Add(info.DestinationRow, info);
                    }
                }

                foreach (DataRow destinationRow in _destinationDataTable.Rows)
                {
                    if (!destinationRowsInUse.ContainsKey(destinationRow))
                    {
                        returnValue.Add(destinationRow);
                    }
                }
            }
            catch (Exception exc)
            {
                // Any failure, including a table that was never loaded, is rethrown with this
                // message and carries the original as its inner exception.
                throw new Exception("Unable to count extra destination rows", exc);
            }

            return returnValue;
        }

        /// <summary>
        /// Marks every row for transfer, including rows with no destination match, which Save will
        /// then create.
        /// </summary>
        public void AllTransfer()
        {
            foreach (TransferRowInfo info in _rows)
            {
                info.PerformTransfer = true;
            }
        }

        /// <summary>
        /// Transfers only rows that Initialize found without a destination match, so existing
        /// destination rows are left untouched. DestinationEmpty is fixed at Initialize and does
        /// not change when Save later creates the row.
        /// </summary>
        public void AllTransferOnlyNew()
        {
            foreach (TransferRowInfo info in _rows)
            {
                if (info.DestinationEmpty)
                {
                    info.PerformTransfer = true;
                }
                else
                {
                    info.PerformTransfer = false;
                }
            }
        }

        /// <summary>
        /// The reverse of AllTransferOnlyNew: only rows already present in the destination are
        /// written, and unmatched source rows are not created.
        /// </summary>
        public void AllTransferOnlyMatches()
        {
            foreach (TransferRowInfo info in _rows)
            {
                if (info.DestinationEmpty)
                {
                    info.PerformTransfer = false;
                }
                else
                {
                    info.PerformTransfer = true;
                }
            }
        }

		/// <summary>
		/// Applies the per-row field filter only to rows that already exist in the destination;
		/// rows without a match keep every field's direction.
		/// </summary>
		public void TransferOnlyTheseFields(string fieldList)
		{
			foreach (TransferRowInfo info in _rows)
			{
				if (!info.DestinationEmpty)
				{			
					info.TransferOnlyTheseFields(fieldList);
				}
			}
		}

		/// <summary>
		/// Only hands the endpoints and the log to the base; nothing is loaded until Load or
		/// LoadNatl is called.
		/// </summary>
		public SingleRowTableContrast(TransferDatasource inSource, TransferDatasource inDestination, TransferLog inTransferLog)
            : base(inSource, inDestination, inTransferLog)
        {
        }

        /// <summary>
        /// Loads both tables, then pairs rows by the string GeneratePrimaryKeyStringFromDatarow
        /// builds from the key columns. The destination is indexed first, so each source row is
        /// matched with one hash lookup instead of a scan. Example: a destination holding keys A
        /// and B and a source holding B and C give two TransferRowInfo objects, with B paired to
        /// its destination row and C to none, while A is left as an extra destination row.
        /// </summary>
        public void Load(string inTableName, string inSourceWhereClause, string inDestinationWhereClause)
        {
            try
            {
                LoadData(inTableName, inSourceWhereClause, inDestinationWhereClause);

                Hashtable rowsInDest = new Hashtable(_destinationDataTable.Rows.Count);
                foreach (DataRow row in _destinationDataTable.Rows)
                {
                    string primaryKey = _metaTable.GeneratePrimaryKeyStringFromDatarow(row);
                    // Add throws when two destination rows produce the same key string, and that
                    // surfaces as the load failure below.
                    rowsInDest.Add(primaryKey, row);
                }

                // Replaces any earlier list, so loading again discards all direction choices made
                // on the previous rows.
                _rows = new List<TransferRowInfo>(_sourceDataTable.Rows.Count);
                foreach (DataRow row in _sourceDataTable.Rows)
                {
                    TransferRowInfo newRow = new TransferRowInfo(row, this, _transferLog);
                    string primaryKey = _metaTable.GeneratePrimaryKeyStringFromDatarow(row);
                    if (rowsInDest.ContainsKey(primaryKey))
                    {
                        // DestinationRow must be set before Initialize, because Initialize derives
                        // DestinationEmpty and every field direction from it.
                        newRow.DestinationRow = (DataRow)rowsInDest[primaryKey];
                    }
                    newRow.Initialize();
                    _rows.Add(newRow);
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Trouble loading data for single row transfer for table " + inTableName, exc);
            }
        }

        /// <summary>
        /// Pairs rows the same way as Load, but the source metadata comes from inNatlTableName
        /// while the destination uses inTableName. Both tables' key strings are built with
        /// whichever _metaTable LoadDataNatl leaves set, and that is the destination table's
        /// metadata whenever the destination table is owned here.
        /// </summary>
        public void LoadNatl(string inNatlTableName, string inTableName, string inSourceWhereClause, string inDestinationWhereClause)
        {
            try
            {
                LoadDataNatl(inNatlTableName, inTableName, inSourceWhereClause, inDestinationWhereClause);

                Hashtable rowsInDest = new Hashtable(_destinationDataTable.Rows.Count);
                foreach (DataRow row in _destinationDataTable.Rows)
                {
                    string primaryKey = _metaTable.GeneratePrimaryKeyStringFromDatarow(row);
                    rowsInDest.Add(primaryKey, row);
                }

                _rows = new List<TransferRowInfo>(_sourceDataTable.Rows.Count);
                foreach (DataRow row in _sourceDataTable.Rows)
                {
                    TransferRowInfo newRow = new TransferRowInfo(row, this, _transferLog);
                    string primaryKey = _metaTable.GeneratePrimaryKeyStringFromDatarow(row);
                    if (rowsInDest.ContainsKey(primaryKey))
                    {
                        newRow.DestinationRow = (DataRow)rowsInDest[primaryKey];
                    }
                    newRow.Initialize();
                    _rows.Add(newRow);
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Trouble loading data for single row transfer for table " + inTableName, exc);
            }
        }

        /// <summary>
        /// Unlike LoadData, looks up metadata separately for each side and overwrites _metaTable in
        /// turn. When both tables are owned, the destination metadata is the one kept for pairing,
        /// building field lists and Save. A missing metadata entry throws before any query runs for
        /// that side.
        /// </summary>
        protected void LoadDataNatl(string inNatlTableName, string inTableName, string inSourceWhereClause, string inDestinationWhereClause)
        {
            // Default implementation just loads data into the table without blinking at the fields.
            try
            {
                _sourceWhereClause = inSourceWhereClause;
                _destinationWhereClause = inDestinationWhereClause;

                // When a side is not owned, its DataTable must already be assigned, because both
                // row counts below are read in every case.
                if (_ownSourceDataTable)
                {
                    _metaTable = MetaDataStructure.GetInstance().GetTableInfo(inNatlTableName);
                    if (_metaTable == null)
                    {
                        throw new Exception("Table " + inNatlTableName + " does not exist in the metadata and can not be transferred.");
                    }
                    _sourceDataTable = new DataTable(GetTableName(_source.Database));
                    _sourceActualFieldList = new System.Collections.Specialized.StringCollection();
                    // The actual field list filled here is what Initialize checks for LOB fields
                    // when DontLoadLobs is set.
                    LoadTable(_source, _sourceDataTable, _sourceActualFieldList, inSourceWhereClause);
                }
                if (_ownDestinationDataTable)
                {
                    _metaTable = MetaDataStructure.GetInstance().GetTableInfo(inTableName);
                    if (_metaTable == null)
                    {
                        throw new Exception("Table " + inTableName + " does not exist in the metadata and can not be transferred.");
                    }
                    _destinationDataTable = new DataTable(GetTableName(_destination.Database));
                    _destinationActualFieldList = new System.Collections.Specialized.StringCollection();
                    LoadTable(_destination, _destinationDataTable, _destinationActualFieldList, inDestinationWhereClause);
                }

                // These flags are only ever set, never cleared, in this method.
                if (_sourceDataTable.Rows.Count == 0)
                {
                    _sourceEmpty = true;
                }
                if (_destinationDataTable.Rows.Count == 0)
                {
                    _destinationEmpty = true;
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Loading data failed for table " + inTableName + ".", exc);
            }
        }

        /// <summary>
        /// Writes each row's chosen values into the destination DataTable, adds new rows, can
        /// delete unpaired rows, logs, persists through SaveData and then pushes LOB columns with
        /// direct SQL. The order matters: rows must be fully populated before they are added to the
        /// table, and the LOB updates find rows by primary key, so they run only after SaveData has
        /// written those rows.
        /// </summary>
        public void Save()
        {
            try
            {
                int rowsTransferredAdds = 0;
                int rowsTransferredChanges = 0;
                int rowsTransferredDeletes = 0;

                // A missing table returns before anything is logged or written.
                if (_bMissingTable)
                {
                    return;
                }

                _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, "Transferring table " + _metaTable.TableName);

                // Static tables going to Oracle are logged as transferred, but nothing is written,
                // not even deletes of extra rows.
                if (_metaTable.IsStatic && (_destination.Database.DatabaseType == DatabaseTypes.Oracle))
                {
                    return;
                }

                foreach (TransferRowInfo rowInfo in _rows)
                {
                    // A new destination row is needed only for an unmatched row that is selected
                    // for transfer and not marked for deletion. Example: an unmatched row with
                    // PerformTransfer true and DeleteRowOnWrite false gets a detached NewRow here;
                    // with PerformTransfer false it is skipped, and WriteTransfer returns at once.
                    bool mustCreateDestinationRow = (rowInfo.DestinationRow == null)
                        && rowInfo.PerformTransfer
                        && !rowInfo.DeleteRowOnWrite;
                    if (mustCreateDestinationRow)
                    {
                        // The row is created detached, so WriteTransfer can fill every field, the
                        // primary key included, before the row meets the table's constraints.
                        rowInfo.DestinationRow = _destinationDataTable.NewRow();
                        if (!_simplifiedLogging)
                        {
                            _transferLog.Add(TransferLog.LogMessageType.VALUEINSERT, "A row in " + _metaTable.TableName + " did not exist in the destination and was added.");
                        }
                    }

                    // WriteTransfer gets logChanges false under simplified logging, so value
                    // changes appear only in the summary counts below; missing-field messages are
                    // logged either way.
                    DataRow writtenRow = rowInfo.DestinationRow;
                    rowInfo.WriteTransfer(!_simplifiedLogging);

                    if (mustCreateDestinationRow)
                    {
                        try
                        {
                            // The row is added after WriteTransfer, so its key columns are already
                            // filled; a key left empty or duplicated fails here, and the message
                            // points at YokeIDs.
                            _destinationDataTable.Rows.Add(rowInfo.DestinationRow);
                        }
                        catch (Exception exc)
                        {
                            throw new Exception("Could not add a new row to table " + _metaTable.TableName + ".  Make sure the YokeIDs aren't preventing the primary keys from populating.", exc);
                        }
                    }

                    // Counts come from the DataRow state, so a transferred row whose every write
                    // matched the existing value stays Unchanged and is not counted. Example:
                    // three transferred rows, one new, one with a changed field and one where
                    // nothing differed, give one add, one change and nothing for the third.
                    if (rowInfo.PerformTransfer && writtenRow != null)
                    {
                        DataRowState rowState = writtenRow.RowState;
                        if (rowState == DataRowState.Added)
                        {
                            rowsTransferredAdds++;
                        }
                        else if (rowState == DataRowState.Deleted)
                        {
                            rowsTransferredDeletes++;
                        }
                        else if (rowState == DataRowState.Modified)
                        {
                            rowsTransferredChanges++;
                        }
                    }
                }

                // Runs after all rows are written, so rows that Save just created are already
                // paired and are kept.
                if (_deleteExtraDestinationRowsOnSave)
                {
                    // Keyed by DataRow reference, the same way as in GetExtraDestinationRows.
                    Hashtable destinationRowsInUse = new Hashtable(_rows.Count);
                    foreach (TransferRowInfo info in _rows)
                    {
                        if (info.DestinationRow != null)
                        {
                            destinationRowsInUse.Add(info.DestinationRow, info);
                        }
                    }

                    foreach (DataRow destinationRow in _destinationDataTable.Rows)
                    {
                        bool skipDelete = false;
                        // skipDelete is set when the row is paired with some TransferRowInfo or is
                        // already deleted; only rows where it stays false are deleted, so paired
                        // rows are kept.
                        if (destinationRowsInUse.ContainsKey(destinationRow) || destinationRow.RowState == DataRowState.Deleted) skipDelete = true;

                        if (!skipDelete)
                        {
                            // Delete on a row loaded from the database only marks it Deleted and
                            // leaves it in Rows, so the loop goes on over the same collection.
                            destinationRow.Delete();
                            rowsTransferredDeletes++;
                            if (!_simplifiedLogging)
                            {
                                _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, "A row was deleted from " + _metaTable.TableName + " table.");
                            }
                        }
                    }
                }

                // Under simplified logging each nonzero count gives one message, in place of the
                // per-row messages suppressed above.
                if (_simplifiedLogging)
                {
                    if (rowsTransferredAdds > 0)
                    {
                        _transferLog.Add(TransferLog.LogMessageType.VALUEINSERT, String.Format("{0} rows were added to this table.", rowsTransferredAdds));
                    }
                    if (rowsTransferredChanges > 0)
                    {
                        _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, String.Format("{0} rows were changed on this table.", rowsTransferredChanges));
                    }
                    if (rowsTransferredDeletes > 0)
                    {
                        _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, String.Format("{0} rows were deleted from this table.", rowsTransferredDeletes));
                    }
                }

                // Persists the DataTable changes; the LOB pass below relies on new rows already
                // existing in the destination.
                SaveData();

                // With DontLoadLobs set, LOB values are not copied through the DataTables, so each
                // chosen LOB is written with its own select and update, per row and per field.
                if (DontLoadLobs)
                {
                    foreach (TransferRowInfo rowInfo in _rows)
                    {
                        if (rowInfo.PerformTransfer && !rowInfo.DeleteRowOnWrite)
                        {
                            foreach (KeyValuePair<string, TransferFieldInfo> fieldEntry in rowInfo)
                            {
                                TransferFieldInfo fieldInfo = fieldEntry.Value;

                                // Only LOB fields whose direction brings in a new value need the
                                // update; SAME, DESTINATION and the other directions keep the
                                // destination's LOB.
                                if (!(fieldInfo.MetaFieldInfo.IsLOB)) continue;
                                if (
                                    (
                                    (fieldInfo.Direction != TransferFieldInfo.DirectionType.SOURCE)
                                    && (fieldInfo.Direction != TransferFieldInfo.DirectionType.TEXTMERGE)
                                    )
                                    )
                                    continue;

                                // Grab the real value from the source database to avoid getting the substituted null character.
                                object sourceValue;
                                // A text merge already holds the final value in MergeValue, so no
                                // source query is needed.
                                if (fieldInfo.Direction == TransferFieldInfo.DirectionType.TEXTMERGE)
                                {
                                    sourceValue = fieldInfo.MergeValue;
                                }
                                else
                                {
                                    // Selects one column of one source row, located by the source
                                    // row's primary key, inside the source transaction.
                                    string sqlStatement = "select " + fieldInfo.FieldName + " from " + GetTableName(_source.Database) + " where " + _metaTable.GeneratePrimaryKeySQLFromDataRow(rowInfo.SourceRow);
                                    using (DbCommand command = _source.Database.GetCommand(_source.Connection, sqlStatement, CommandType.Text))
                                    {
                                        command.Transaction = _source.Transaction;
                                        using (DbDataReader dataReader = _source.Database.GetDataReader(command))
                                        {
                                            dataReader.Read();
                                            sourceValue = dataReader.GetValue(dataReader.GetOrdinal(fieldInfo.FieldName));
                                            // A second row means the key did not identify a single
                                            // row, and the transfer stops rather than copying one of
                                            // them.
                                            if (dataReader.Read())
                                            {
                                                throw new Exception("Returned more than one row when transferring LOB for " + sqlStatement);
                                            }
                                        }
                                    }
                                }

                                // The value goes through the same CopyField conversion that
                                // WriteTransfer applies to ordinary source fields.
                                object transformedValue = CopyField(fieldInfo.MetaFieldInfo, sourceValue);

                                // The value is bound as a parameter named LOB rather than written
                                // into the SQL text, and the row is found by the destination row's
                                // primary key within the destination transaction.
                                string update = "update " + GetTableName(_destination.Database) + " set " + fieldInfo.FieldName + " = :LOB where " + _metaTable.GeneratePrimaryKeySQLFromDataRow(rowInfo.DestinationRow);
                                using (DbCommand commandToWrite = _destination.Database.GetCommand(_destination.Connection, update, CommandType.Text))
                                {
                                    commandToWrite.Transaction = _destination.Transaction;
                                    DbParameter bindVar = _destination.Database.GetParameter("LOB");
                                    bindVar.Direction = ParameterDirection.Input;
                                    bindVar.Value = transformedValue;
                                    commandToWrite.Parameters.Add(bindVar);
                                    commandToWrite.ExecuteNonQuery();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Cancellation passes through unwrapped, so callers can still recognise it by
                // type; every other failure is wrapped with the table name.
                if (exc is TransferCancelException)
                {
                    throw exc;
                }
                throw new Exception("Trouble saving data for single row transfer for table " + _metaTable.TableName, exc);
            }
        }
        #endregion

        #region Parameters
        /// <summary>
        /// One entry per source row, in source order, built by Load or LoadNatl.
        /// </summary>
        protected List<TransferRowInfo> _rows;
        protected bool _deleteExtraDestinationRowsOnSave = false;
        #endregion



        #region Supporting Classes


        /// <summary>
        /// Holds one source row, its paired destination row if any, and a TransferFieldInfo per
        /// transferable field. Initialize chooses each field's direction, the getter and setter
        /// methods below read and change those choices, and WriteTransfer applies them to the
        /// destination row.
        /// </summary>
        public class TransferRowInfo
        {
            #region Data Members
            protected SingleRowTableContrast _tableContrast;

            protected DataRow _sourceRow;
            protected DataRow _destinationRow;
            /// <summary>
            /// Starts true, and Initialize clears it only when a compared field differs, so rows
            /// with no destination match stay Same.
            /// </summary>
            protected bool _rowSame = true;
            /// <summary>
            /// True until Initialize runs; after that it records whether a destination row was
            /// paired at that moment, and it is not updated when Save creates one.
            /// </summary>
            protected bool _destinationEmpty = true;

            /// <summary>
            /// Defaults to true, so every loaded row is written unless a bulk method or a caller
            /// clears it.
            /// </summary>
            protected bool _performTransfer = true;

            protected MDTable _metaTable;

            /// <summary>
            /// Keyed by column name and null until Initialize, so the lookups and the enumeration
            /// below require Initialize to have run.
            /// </summary>
            protected Dictionary<String, TransferFieldInfo> _SRFieldList;

            protected TransferLog _transferLog;

            /// <summary>
            /// WriteTransfer checks this before PerformTransfer, so a row marked for deletion is
            /// deleted even when it is not selected for transfer.
            /// </summary>
            protected bool _deleteRowOnWrite = false;

            public bool PerformTransfer
            {
                get
                {
                    return _performTransfer;
                }
                set
                {
                    _performTransfer = value;
                }
            }

            public bool DeleteRowOnWrite
            {
                get
                {
                    return _deleteRowOnWrite;
                }
                set
                {
                    _deleteRowOnWrite = value;
                }
            }

            public DataRow SourceRow
            {
                get
                {
                    return _sourceRow;
                }
                set
                {
                    _sourceRow = value;
                }
            }

            public DataRow DestinationRow
            {
                get
                {
                    return _destinationRow;
                }
                set
                {
                    _destinationRow = value;
                }
            }

            public bool Same
            {
                get
                {
                    return _rowSame;
                }
            }

            public bool DestinationEmpty
            {
                get
                {
                    return _destinationEmpty;
                }
            }

            public SingleRowTableContrast TableContrast
            {
                get
                {
                    return _tableContrast;
                }
            }

            #endregion


            /// <summary>
            /// Reads MetaTable from the contrast now, so the contrast must already hold its
            /// metadata; the fields are built later by Initialize.
            /// </summary>
            public TransferRowInfo(DataRow inSourceRow, SingleRowTableContrast inTableContrast, TransferLog inTransferLog)
            {
                _sourceRow = inSourceRow;
                _tableContrast = inTableContrast;
                _metaTable = _tableContrast.MetaTable;
                _transferLog = inTransferLog;
            }

            /// <summary>
            /// A public GetEnumerator is enough for foreach, which is how Save walks the fields of
            /// a row.
            /// </summary>
            public Dictionary<String, TransferFieldInfo>.Enumerator GetEnumerator()
            {
                return _SRFieldList.GetEnumerator();
            }

            /// <summary>
            /// Builds the field list from metadata and gives each field its starting Direction.
            /// Presence checks come first, then an empty destination, then value comparison and the
            /// transfer rules. Example: a field with SOURCEIFNOTEMPTY whose source is empty while
            /// the destination holds a value is unequal, so it gets DESTINATION and the row stops
            /// being Same.
            /// </summary>
            public void Initialize()
            {
                try
                {
                    if (_destinationRow == null)
                    {
                        _destinationEmpty = true;
                    }
                    else
                    {
                        _destinationEmpty = false;
                    }

                    _SRFieldList = new Dictionary<string, TransferFieldInfo>();

                    // Load in all the transferable fields
                    foreach (KeyValuePair<string, MDField> mdField in _metaTable.FieldList)
                    {
                        // IsASEOnly fields are left out entirely, so name lookups for them throw
                        // in the methods below.
                        if (mdField.Value.IsASEOnly) continue;

                        TransferFieldInfo newTransferField;
                        // Virtual fields get a VirtualTransferFieldInfo so that SetVirtualField
                        // can store their two string values.
                        if (mdField.Value.IsTransferRuleSet(MDField.TransferRule.VIRTUAL))
                        {
                            newTransferField = new VirtualTransferFieldInfo(mdField.Value);
                        }
                        else
                        {
                            newTransferField = new TransferFieldInfo(mdField.Value);
                        }
                        // Add throws if the metadata yields the same column name twice.
                        _SRFieldList.Add(newTransferField.FieldName, newTransferField);
                    }

                    foreach (KeyValuePair<String, TransferFieldInfo> fieldPair in _SRFieldList)
                    {
                        TransferFieldInfo fieldInfo = fieldPair.Value;

                        try
                        {

                            // Virtual fields have no column to compare. They keep the default
                            // SOURCE unless DESTINATIONALWAYS forces DESTINATION, and
                            // SetVirtualField may later mark them SAME.
                            if (fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.VIRTUAL))
                            {
                                if (fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.DESTINATIONALWAYS))
                                {
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.DESTINATION;
                                }
                                continue;
                            }

                            // IndexOf gives -1 for a column the table lacks, and that drives the
                            // NODESTINATION and NOSOURCE cases below.
                            int sourceFieldIndex = _sourceRow.Table.Columns.IndexOf(fieldInfo.FieldName);
                            int destinationFieldIndex = _tableContrast.DestinationDataTable.Columns.IndexOf(fieldInfo.FieldName);

                            // With DontLoadLobs set, LOB presence comes from the actual field
                            // lists and values are never compared, so these fields never clear
                            // _rowSame. A new row takes the source, a BLOB on an existing row
                            // stays SAME, otherwise DESTINATIONALWAYS wins, and everything else
                            // takes the source.
                            if ((_tableContrast.DontLoadLobs) && (fieldInfo.MetaFieldInfo.IsLOB))
                            {
                                if (!(_tableContrast.DestinationActualFieldList.Contains(fieldInfo.FieldName)))
                                {
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.NODESTINATION;
                                }
                                else if (!(_tableContrast.SourceActualFieldList.Contains(fieldInfo.FieldName)))
                                {
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.NOSOURCE;
                                }
                                else if (_destinationEmpty)
                                {
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
                                }
                                else if (fieldInfo.MetaFieldInfo.GetColumnTypeNamePart().Equals("BLOB"))
                                {
                                    // Never move LOBs.
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.SAME;
                                }
                                else if (fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.DESTINATIONALWAYS))
                                {
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.DESTINATION;
                                }
                                else
                                {
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
                                }
                            }
                            else if (destinationFieldIndex < 0)                  // Remember, these may be reversed, if so, the field will be no source and not no destination.
                            {
                                fieldInfo.Direction = TransferFieldInfo.DirectionType.NODESTINATION;
                            }
                            else if (sourceFieldIndex < 0)
                            {
                                fieldInfo.Direction = TransferFieldInfo.DirectionType.NOSOURCE;
                            }
                            else if (_destinationEmpty)
                            {
                                // With no destination row, every present field comes from the
                                // source, whatever its rules.
                                fieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
                            }
                            else
                            {
                                object sourceValue = _sourceRow[sourceFieldIndex];
                                object destinationValue = _destinationRow[destinationFieldIndex];

                                // BLOB is checked before equality, so BLOB columns are never
                                // compared or copied on existing rows.
                                if (fieldInfo.MetaFieldInfo.GetColumnTypeNamePart().Equals("BLOB"))
                                {
                                    // Never move LOBs.
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.SAME;
                                }
                                else if (TransferHelper.IsEqual(sourceValue, destinationValue))
                                {
                                    fieldInfo.Direction = TransferFieldInfo.DirectionType.SAME;
                                }
                                else
                                {
                                    // The rules are tried in this order and the first one set
                                    // decides, so SOURCEALWAYS beats DESTINATIONALWAYS when both
                                    // are set; a field with no rule takes the source.
                                    if (fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.SOURCEALWAYS))
                                    {
                                        fieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
                                    }
                                    else if (fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.DESTINATIONALWAYS))
                                    {
                                        fieldInfo.Direction = TransferFieldInfo.DirectionType.DESTINATION;
                                    }
                                    else if (fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.SOURCEIFNOTEMPTY))
                                    {
                                        // Example: an empty source against a destination of x
                                        // gives DESTINATION, while a source of y gives SOURCE.
                                        if (TransferHelper.IsEmpty(sourceValue))
                                        {
                                            fieldInfo.Direction = TransferFieldInfo.DirectionType.DESTINATION;
                                        }
                                        else
                                        {
                                            fieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
                                        }
                                    }
                                    else if (fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.DESTINATIONIFNOTEMPTY))
                                    {
                                        if (TransferHelper.IsEmpty(destinationValue))
                                        {
                                            fieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
                                        }
                                        else
                                        {
                                            fieldInfo.Direction = TransferFieldInfo.DirectionType.DESTINATION;
                                        }
                                    }
                                    else
                                    {
                                        fieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
                                    }
                                    // Only reached when values differ, so any differing field
                                    // marks the row as not Same, even when the destination wins.
                                    _rowSame = false;
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            // Failures name the field, and the outer catch adds the table name.
                            throw new Exception("Unable to initialize field " + fieldInfo.FieldName + " for transfer", exc);
                        }
                    }
                }
                catch (Exception exc)
                {
                    throw new Exception("Unable to initialize row for transfer in table " + _tableContrast.MetaTable.TableName, exc);
                }
            }

            /// <summary>
            /// Applies the chosen directions to the destination row. A row marked for deletion is
            /// deleted and the method stops; otherwise nothing happens unless PerformTransfer is
            /// set. Each field is then written according to its Direction, with value-change
            /// logging only when logChanges is true and the row existed at Initialize.
            /// </summary>
            public void WriteTransfer(bool logChanges)
            {
                try
                {
                    if (_deleteRowOnWrite)
                    {
                        if (_destinationRow != null)
                        {
                            _destinationRow.Delete();
                            // Clearing the reference unpairs the row, so later checks no longer
                            // treat it as in use.
                            _destinationRow = null;
                            if (logChanges)
                            {
                                _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, "A row was deleted from " + _metaTable.TableName + " table.");
                            }
                        }
                        return;
                    }

                    if (!(_performTransfer))
                        return;

                    foreach (KeyValuePair<String, TransferFieldInfo> fieldPair in _SRFieldList)
                    {
                        TransferFieldInfo fieldInfo = fieldPair.Value;

                        try
                        {

                            // Virtual fields have no column and are never written.
                            if (fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.VIRTUAL))
                                continue;

                            int sourceFieldIndex = _sourceRow.Table.Columns.IndexOf(fieldInfo.FieldName);
                            int destinationFieldIndex = _tableContrast.DestinationDataTable.Columns.IndexOf(fieldInfo.FieldName);



                            // Discard updates to static tables in Oracle.
                            if (!(fieldInfo.MetaFieldInfo.IsStatic)
                                || (_tableContrast.Destination.Database.DatabaseType != DatabaseTypes.Oracle)
                                )
                            {

                                // The merged value is written only when it differs, so an
                                // identical merge leaves the row Unchanged and uncounted in Save.
                                if (fieldInfo.Direction == TransferFieldInfo.DirectionType.MERGE)
                                {
                                    if (!(TransferHelper.IsEqual(fieldInfo.MergeValue, _destinationRow[destinationFieldIndex])))
                                    {
                                        _destinationRow[destinationFieldIndex] = fieldInfo.MergeValue;

                                        if (logChanges)
                                        {
                                            _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, fieldInfo.FieldDescription + " set to merged value " + fieldInfo.MergeValue);
                                        }
                                    }
                                }
                                else if (fieldInfo.Direction == TransferFieldInfo.DirectionType.TEXTMERGE)
                                {
                                    if ((_tableContrast.DontLoadLobs) && (fieldInfo.MetaFieldInfo.IsLOB))
                                    {
                                        continue;           // Already dealt with this in the calling procedure.
                                    }

                                    // Written without comparing, so the row becomes Modified even
                                    // when the merged text already matches.
                                    _destinationRow[destinationFieldIndex] = fieldInfo.MergeValue;
                                    if (!(_destinationEmpty))
                                    {
                                        if (logChanges)
                                        {
                                            _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, fieldInfo.FieldDescription + " manually merged by user.");
                                        }
                                    }
                                }
                                else if (fieldInfo.Direction == TransferFieldInfo.DirectionType.SOURCE)
                                {
                                    if ((_tableContrast.DontLoadLobs) && (fieldInfo.MetaFieldInfo.IsLOB))
                                    {
                                        continue;           // Already dealt with this in the calling procedure.
                                    }

                                    object sourceFieldValue = _sourceRow[sourceFieldIndex];

                                    // Ignore DBNULLs if the field has a remapped NULL.
                                    if ((sourceFieldValue is System.DBNull) && (!String.IsNullOrEmpty(fieldInfo.MetaFieldInfo.NULLReplacement)))
                                        continue;

                                    // CopyField converts the source value for the destination
                                    // field before it is stored.
                                    _destinationRow[destinationFieldIndex] = _tableContrast.CopyField(fieldInfo.MetaFieldInfo, sourceFieldValue);

                                    // Per-field messages are skipped for new rows, because Save
                                    // logs one message for the whole added row.
                                    if (!_destinationEmpty)
                                    {
                                        if (logChanges)
                                        {
                                            _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, fieldInfo.FieldDescription + " set to source value " + sourceFieldValue.ToString());
                                        }
                                    }
                                }
                                else if (fieldInfo.Direction == TransferFieldInfo.DirectionType.DESTINATION)
                                {
                                    // Do nothing, destination is already set and will stay set.
                                }
                                else if (fieldInfo.Direction == TransferFieldInfo.DirectionType.NOSOURCE)
                                {
                                    // A column missing from the source can leave a DBNull here; it
                                    // is filled with the metadata's typed replacement when one is
                                    // defined.
                                    if (destinationFieldIndex >= 0 && _destinationRow[destinationFieldIndex] is System.DBNull)
                                    {
                                        // replace the nulls with the replacement value.
                                        if (!String.IsNullOrEmpty(fieldInfo.MetaFieldInfo.NULLReplacement))
                                        {
                                            _destinationRow[destinationFieldIndex] = fieldInfo.MetaFieldInfo.GetTypeAppropriateNULLReplacement();
                                        }
                                    }

                                    // The error is logged whatever logChanges says, except for
                                    // NOTINORACLE fields when the source is Oracle.
                                    if (!(fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.NOTINORACLE)
                                        && (_tableContrast.Source.Database.DatabaseType == DatabaseTypes.Oracle)))
                                    {
                                        _transferLog.Add(TransferLog.LogMessageType.ERROR, fieldInfo.FieldDescription + " was not transferred because it was missing from the source database.");
                                    }
                                }
                                else if (fieldInfo.Direction == TransferFieldInfo.DirectionType.NODESTINATION)
                                {
                                    // Logged as a notice regardless of logChanges, except for
                                    // NOTINORACLE fields when the destination is Oracle.
                                    if (!(fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.NOTINORACLE)
                                        && (_tableContrast.Destination.Database.DatabaseType == DatabaseTypes.Oracle)))
                                    {
                                        _transferLog.Add(TransferLog.LogMessageType.NOTICE, "Field " + fieldInfo.FieldName + " is missing from table " + _metaTable.TableName + " in destination.  Data has been lost.");
                                    }
                                }
                            }

                        }
                        catch (Exception exc)
                        {
                            if (exc is TransferCancelException)
                            {
                                throw exc;
                            }
                            throw new Exception("Unable to write field " + fieldInfo.FieldName + " for transfer", exc);
                        }
                    }

                }
                catch (Exception exc)
                {
                    if (exc is TransferCancelException)
                    {
                        throw exc;
                    }
                    throw new Exception("Unable to save row for table " + _tableContrast.MetaTable.TableName, exc);
                }
            }

            /// <summary>
            /// Throws for names not in the field list, including IsASEOnly columns.
            /// </summary>
            public MDField GetFieldMetadata(String inFieldName)
            {
                if (!(_SRFieldList.ContainsKey(inFieldName)))
                {
                    throw new Exception("Can not get the current value for field " + inFieldName + " in table " + _metaTable.TableName);
                }

                TransferFieldInfo FieldInfo = _SRFieldList[inFieldName];

                return FieldInfo.MetaFieldInfo;
            }

            /// <summary>
            /// Returns display text: a virtual field's stored string, or else the source column
            /// converted to a string, with an empty string for a missing column or a null
            /// conversion.
            /// </summary>
            public String GetSourceValue(String inFieldName)
            {
                if ((_SRFieldList.ContainsKey(inFieldName)) && (_SRFieldList[inFieldName] is VirtualTransferFieldInfo))
                {
                    VirtualTransferFieldInfo FieldInfo = (VirtualTransferFieldInfo)_SRFieldList[inFieldName];

                    return FieldInfo.SourceValue;
                }

                int sourceFieldIndex = _sourceRow.Table.Columns.IndexOf(inFieldName);
                if (sourceFieldIndex < 0)
                {
                    return "";
                }

                string convertedValue = TransferHelper.ConvertToString(_sourceRow[sourceFieldIndex]);

                if (convertedValue == null) { return ""; }
                return convertedValue;
            }

            /// <summary>
            /// Returns an empty string for an unpaired row before anything else, so even virtual
            /// fields show no destination value there.
            /// </summary>
            public String GetDestinationValue(String inFieldName)
            {
                if (_destinationEmpty)
                {
                    return "";
                }

                if ((_SRFieldList.ContainsKey(inFieldName)) && (_SRFieldList[inFieldName] is VirtualTransferFieldInfo))
                {
                    VirtualTransferFieldInfo FieldInfo = (VirtualTransferFieldInfo)_SRFieldList[inFieldName];

                    return FieldInfo.DestinationValue;
                }

                int destinationFieldIndex = _destinationRow.Table.Columns.IndexOf(inFieldName);
                if (destinationFieldIndex < 0)
                {
                    return "";
                }

                string convertedValue = TransferHelper.ConvertToString(_destinationRow[destinationFieldIndex]);

                if (convertedValue == null) { return ""; }
                return convertedValue;
            }

            /// <summary>
            /// Shows the value the row will end up with: the source for SOURCE, the merge value for
            /// MERGE, a fixed label for TEXTMERGE, and the destination value for every other
            /// direction, which is an empty string on a new row.
            /// </summary>
            public String GetCurrentValue(String inFieldName)
            {
                if (!(_SRFieldList.ContainsKey(inFieldName)))
                {
                    throw new Exception("Can not get the current value for field " + inFieldName + " in table " + _metaTable.TableName);
                }

                TransferFieldInfo FieldInfo = _SRFieldList[inFieldName];

                if (FieldInfo.Direction == TransferFieldInfo.DirectionType.TEXTMERGE)
                    return "Text merged by user.";
                if (FieldInfo.Direction == TransferFieldInfo.DirectionType.SOURCE)
                    return GetSourceValue(inFieldName);
                if (FieldInfo.Direction == TransferFieldInfo.DirectionType.MERGE)
                    return FieldInfo.MergeValue;
                return GetDestinationValue(inFieldName);
            }

            /// <summary>
            /// An unpaired row reports every field as same because there is nothing to differ from;
            /// unknown names still throw first.
            /// </summary>
            public bool IsFieldSame(String inFieldName)
            {
                if (!(_SRFieldList.ContainsKey(inFieldName)))
                {
                    throw new Exception("Can not get the current value for field " + inFieldName + " in table " + _metaTable.TableName);
                }

                if (_destinationEmpty)
                    return true;

                TransferFieldInfo FieldInfo = _SRFieldList[inFieldName];

                return FieldInfo.Direction == TransferFieldInfo.DirectionType.SAME;
            }

            public void SetFieldSame(String inFieldName)
            {
                if (!(_SRFieldList.ContainsKey(inFieldName)))
                {
                    throw new Exception("Can not get the current value for field " + inFieldName + " in table " + _metaTable.TableName);
                }

                TransferFieldInfo FieldInfo = _SRFieldList[inFieldName];

                FieldInfo.Direction = TransferFieldInfo.DirectionType.SAME;
            }

            /// <summary>
            /// Unlike UseDestination, this also works on unpaired rows.
            /// </summary>
            public void UseSource(String inFieldName)
            {
                if (!(_SRFieldList.ContainsKey(inFieldName)))
                {
                    throw new Exception("Can not set use source for field " + inFieldName + " in table " + _metaTable.TableName);
                }

                TransferFieldInfo FieldInfo = _SRFieldList[inFieldName];

                FieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
            }

            /// <summary>
            /// Does nothing for an unpaired row, which has no destination value to keep.
            /// </summary>
            public void UseDestination(String inFieldName)
            {
                if (!(_SRFieldList.ContainsKey(inFieldName)))
                {
                    throw new Exception("Can not set use source for field " + inFieldName + " in table " + _metaTable.TableName);
                }

                if (_destinationEmpty)
                    return;

                TransferFieldInfo FieldInfo = _SRFieldList[inFieldName];

                FieldInfo.Direction = TransferFieldInfo.DirectionType.DESTINATION;
            }

            /// <summary>
            /// Assigning MergeValue also switches the field's Direction to MERGE.
            /// </summary>
            public void SetMergeValue(String inFieldName, String inMergeValue)
            {
                if (!(_SRFieldList.ContainsKey(inFieldName)))
                {
                    throw new Exception("Can not set merge value for field " + inFieldName + " in table " + _metaTable.TableName);
                }

                TransferFieldInfo FieldInfo = _SRFieldList[inFieldName];

                FieldInfo.MergeValue = inMergeValue;
            }

            /// <summary>
            /// Shares the merge value storage but switches Direction to TEXTMERGE; WriteTransfer
            /// writes that value unconditionally, and with DontLoadLobs set Save writes it for LOB
            /// fields.
            /// </summary>
            public void SetTextMergeValue(String inFieldName, String inMergeValue)
            {
                if (!(_SRFieldList.ContainsKey(inFieldName)))
                {
                    throw new Exception("Can not set merge value for field " + inFieldName + " in table " + _metaTable.TableName);
                }

                TransferFieldInfo FieldInfo = _SRFieldList[inFieldName];

                FieldInfo.TextMergeValue = inMergeValue;
            }

            /// <summary>
            /// Only DESTINATION and MERGE fields switch; SAME, TEXTMERGE and the missing-column
            /// directions are left alone.
            /// </summary>
            public void AllUseSource()
            {
                foreach (KeyValuePair<String, TransferFieldInfo> fieldPair in _SRFieldList)
                {
                    TransferFieldInfo fieldInfo = fieldPair.Value;

                    if ((fieldInfo.Direction == TransferFieldInfo.DirectionType.DESTINATION) || (fieldInfo.Direction == TransferFieldInfo.DirectionType.MERGE))
                    {
                        fieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
                    }
                }
            }

            /// <summary>
            /// Does nothing on an unpaired row; otherwise SOURCE and MERGE fields switch to
            /// DESTINATION.
            /// </summary>
            public void AllUseDestination()
            {
                if (DestinationEmpty)
                    return;

                foreach (KeyValuePair<String, TransferFieldInfo> fieldPair in _SRFieldList)
                {
                    TransferFieldInfo fieldInfo = fieldPair.Value;

                    if ((fieldInfo.Direction == TransferFieldInfo.DirectionType.SOURCE) || (fieldInfo.Direction == TransferFieldInfo.DirectionType.MERGE))
                    {
                        fieldInfo.Direction = TransferFieldInfo.DirectionType.DESTINATION;
                    }
                }
            }

            /// <summary>
            /// True when no field can still be toggled between source and destination; a row with
            /// no fields also returns true.
            /// </summary>
            public bool IsAllFieldsLocked()
            {
                foreach (KeyValuePair<String, TransferFieldInfo> fieldPair in _SRFieldList)
                {
                    TransferFieldInfo fieldInfo = fieldPair.Value;

                    if (!(fieldInfo.GetIsDirectionLocked()))
                    {
                        return false;
                    }
                }

                return true;
            }

            /// <summary>
            /// Returns false only for a visible field still on SOURCE or DESTINATION; MERGE,
            /// TEXTMERGE and the other directions count as settled.
            /// </summary>
            public bool IsAllFieldsHiddenOrSame()
            {
                foreach (KeyValuePair<String, TransferFieldInfo> fieldPair in _SRFieldList)
                {
                    TransferFieldInfo fieldInfo = fieldPair.Value;

                    if (!(fieldInfo.MetaFieldInfo.IsTransferRuleSet(MDField.TransferRule.HIDDEN)))
                    {
                        if ((fieldInfo.Direction == TransferFieldInfo.DirectionType.SOURCE) || (fieldInfo.Direction == TransferFieldInfo.DirectionType.DESTINATION))
                        {
                            return false;
                        }
                    }
                }

                return true;
            }

			/// <summary>
			/// Keeps source values only for the named fields: a SOURCE field that is not named
			/// becomes DESTINATION, and a named DESTINATION field becomes SOURCE. Example: with A
			/// and B on SOURCE and C on DESTINATION, a list naming A and C leaves A on SOURCE,
			/// moves B to DESTINATION and moves C to SOURCE. Other directions are untouched, and
			/// named fields the row lacks have no effect.
			/// </summary>
			public void TransferOnlyTheseFields(string fieldList)
			{
				try
				{
					System.Collections.Specialized.StringCollection fieldCollection = new System.Collections.Specialized.StringCollection();
					// The StringCollection extension splits the list into the names compared
					// below.
					Zallenix.Core.Extensions.StringCollectionExtension.ParseString(fieldCollection, fieldList);
					foreach (KeyValuePair<String, TransferFieldInfo> fieldPair in _SRFieldList)
					{
						TransferFieldInfo FieldInfo = fieldPair.Value;
						if (FieldInfo.Direction == TransferFieldInfo.DirectionType.SOURCE && !fieldCollection.Contains(FieldInfo.FieldName))
						{
							FieldInfo.Direction = TransferFieldInfo.DirectionType.DESTINATION;
						}
						else if (FieldInfo.Direction == TransferFieldInfo.DirectionType.DESTINATION && fieldCollection.Contains(FieldInfo.FieldName))
						{
							FieldInfo.Direction = TransferFieldInfo.DirectionType.SOURCE;
						}
					}
				}
				catch (Exception exc)
				{
					throw new Exception("Unable to locate one of these fields: " + fieldList, exc);
				}
			}

            /// <summary>
            /// Stores both display values. Equal values mark the field SAME, while unequal ones
            /// keep the current Direction and leave the row's Same flag as it was.
            /// </summary>
            public void SetVirtualField(string fieldName, string sourceValue, string destinationValue)
            {
                if (!(_SRFieldList.ContainsKey(fieldName)))
                {
                    throw new Exception("Can not set virtual values for field " + fieldName + " in table " + _metaTable.TableName);
                }

                if (!(_SRFieldList[fieldName] is VirtualTransferFieldInfo))
                {
                    throw new Exception("Can not set virtual values for field " + fieldName + " in table " + _metaTable.TableName);
                }

                VirtualTransferFieldInfo fieldInfo = (VirtualTransferFieldInfo)_SRFieldList[fieldName];

                fieldInfo.SourceValue = sourceValue;
                fieldInfo.DestinationValue = destinationValue;

                if (TransferHelper.IsEqual(sourceValue, destinationValue))
                {
                    fieldInfo.Direction = TransferFieldInfo.DirectionType.SAME;
                }
            }
        }

        /// <summary>
        /// Carries one field's metadata, its chosen Direction and any merge value.
        /// </summary>
        public class TransferFieldInfo
        {
            private MDField _metaFieldInfo;
            private string _mergeValue;

            public enum DirectionType { NODIRECTION, SAME, SOURCE, DESTINATION, NOSOURCE, NODESTINATION, MERGE, TEXTMERGE };

            /// <summary>
            /// New fields default to SOURCE until Initialize or a caller changes them.
            /// </summary>
            private DirectionType _direction = DirectionType.SOURCE;

            public TransferFieldInfo(MDField inMetaField)
            {
                _metaFieldInfo = inMetaField;
            }

            public MDField MetaFieldInfo
            {
                get
                {
                    return _metaFieldInfo;
                }
            }

            public DirectionType Direction
            {
                get
                {
                    return _direction;
                }
                set
                {
                    _direction = value;
                }
            }

            /// <summary>
            /// A field counts as locked when its metadata sets LOCKED or its Direction is anything
            /// other than SOURCE or DESTINATION. Example: a SAME field or one set to MERGE is
            /// locked, while a SOURCE field without LOCKED is not.
            /// </summary>
            public bool GetIsDirectionLocked()
            {
                if (_metaFieldInfo.IsTransferRuleSet(MDField.TransferRule.LOCKED))
                {
                    return true;
                }
                if ((_direction != DirectionType.SOURCE) && (_direction != DirectionType.DESTINATION))
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Setting a value also forces MERGE, so assigning it is how a merge is chosen.
            /// </summary>
            public string MergeValue
            {
                get
                {
                    return _mergeValue;
                }
                set
                {
                    _mergeValue = value;
                    _direction = DirectionType.MERGE;
                }
            }

            /// <summary>
            /// Reads and writes the same field as MergeValue, so both always return the same
            /// string; only the Direction that gets set differs.
            /// </summary>
            public string TextMergeValue
            {
                get
                {
                    return _mergeValue;
                }
                set
                {
                    _mergeValue = value;
                    _direction = DirectionType.TEXTMERGE;
                }
            }

            public string FieldName
            {
                get
                {
                    return _metaFieldInfo.ColumnName;
                }
            }

            public string FieldDescription
            {
                get
                {
                    return _metaFieldInfo.ColumnDescription;
                }
            }

            public string YokeID
            {
                get
                {
                    return _metaFieldInfo.YokeID;
                }
            }
        }

        /// <summary>
        /// Holds the source and destination strings for fields with no table column;
        /// SetVirtualField supplies them, and GetSourceValue and GetDestinationValue read them
        /// back.
        /// </summary>
        public class VirtualTransferFieldInfo : TransferFieldInfo
        {

            #region Data Members
            protected string _sourceValue;
            protected string _destinationValue;
            #endregion

            public VirtualTransferFieldInfo(MDField inMetaField)
                : base(inMetaField)
            {
            }

            public string SourceValue
            {
                get
                {
                    return _sourceValue;
                }
                set
                {
                    _sourceValue = value;
                }
            }

            public string DestinationValue
            {
                get
                {
                    return _destinationValue;
                }
                set
                {
                    _destinationValue = value;
                }
            }
        }
        #endregion
    }
}
