/*
 * Loads one table from a source and a destination transfer datasource into DataTables, lets
 * derived classes reconcile them through CopyField, and writes the destination back. LoadData must
 * run first. It resolves the metadata table that every other method reads, fills both sides unless
 * a caller supplied a table through the setters, and records which sides are empty. LoadTable
 * builds the select text and, only for the destination, keeps an adapter with insert, update and
 * delete commands, which UseMicrosoftCommandBuilder may replace. SaveData fills null replacements
 * and sends the destination rows through that kept adapter.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.OleDb;
using System.IO;

using Zallenix.Core.Extensions;
using Zallenix.Db;

namespace Zallenix.Transfer
{
    /// <summary>
    /// Only derived classes can create it, because the constructor is protected; they call
    /// LoadData, fill the destination, then SaveData.
    /// </summary>
    public class TableContrast : IDisposable
    {
        #region Private/Protected Data Members
        /// <summary>
        /// Null until LoadData resolves it, and GetTableName, GenerateSelectStatement, LoadTable,
        /// SaveData and CopyField all dereference it.
        /// </summary>
        protected MDTable               _metaTable;
        protected TransferDatasource    _source;
        protected TransferDatasource    _destination;
        protected string                _sourceWhereClause = "";
        protected string                _destinationWhereClause = "";
        /// <summary>
        /// Set only when LoadTable succeeds on the destination, so SaveData and
        /// UseMicrosoftCommandBuilder depend on a completed destination load.
        /// </summary>
        protected System.Data.Common.DbDataAdapter  _destinationDataAdapter;
        protected DataTable             _sourceDataTable;
        /// <summary>
        /// Empty until LoadTable fills it, either with every metadata-known column (LOBs included)
        /// or with every column that was loaded.
        /// </summary>
        protected StringCollection      _sourceActualFieldList;
        protected DataTable             _destinationDataTable;
        protected StringCollection      _destinationActualFieldList;
        protected TransferLog           _transferLog;
        protected bool                  _sourceEmpty;
        protected bool                  _destinationEmpty;
        /// <summary>
        /// Stays true until a caller assigns SourceDataTable; while true, LoadData creates and
        /// fills the source table itself.
        /// </summary>
        protected bool                  _ownSourceDataTable = true;
        /// <summary>
        /// While true, LoadData fills the destination and SaveData runs the adapter Update;
        /// assigning DestinationDataTable turns both off.
        /// </summary>
        protected bool                  _ownDestinationDataTable = true;
        /// <summary>
        /// Set by LoadTable when either side reports the table as absent; SaveData then writes
        /// nothing.
        /// </summary>
        protected bool                  _bMissingTable; //in otherwords it is swapping to try and not transfer it.
        protected bool                  _simplifiedLogging;
        protected bool                  _dontLoadLobs;
        #endregion
        #region Constructor/Destructor
        protected TableContrast(TransferDatasource inSource, TransferDatasource inDestination, TransferLog inTransferLog)
        {
            _source = inSource;
            _destination = inDestination;
            _transferLog = inTransferLog;
        }
        
        ~TableContrast()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Both the finalizer and Dispose() end here, and inDisposing is not consulted; only the
        /// table references are dropped.
        /// </summary>
        protected virtual void Dispose(bool inDisposing)
        {
            _sourceDataTable = null;
            _destinationDataTable = null;
        }
        #endregion
        #region Public Properties
        public bool         SourceEmpty  { get { return _sourceEmpty; } }
        public bool         DestinationEmpty { get { return _destinationEmpty; } }
        public bool         TableIsMissing { get { return _bMissingTable; } }
        public bool         SimplifiedLogging 
        {
            get { return _simplifiedLogging; }
            set { _simplifiedLogging = value; }
        }
        public bool         DontLoadLobs
        {
            get { return _dontLoadLobs; }
            set { _dontLoadLobs = value; }
        }

        public MDTable              MetaTable { get { return _metaTable; } }
        public TransferDatasource   Source { get { return _source; } }
        public TransferDatasource   Destination { get { return _destination; } }

        public DataTable    SourceDataTable { 
            get { return _sourceDataTable; } 
            set 
            { 
                _sourceDataTable = value;
                // After this, LoadData neither fills the table nor creates SourceActualFieldList,
                // so that list keeps whatever it held before.
                _ownSourceDataTable = false;
            }
        }    
        public StringCollection SourceActualFieldList   { get { return _sourceActualFieldList; } }
        public DataTable    DestinationDataTable 
        {
            get { return _destinationDataTable; }
            set 
            { 
                _destinationDataTable = value;
                // Because LoadTable is then never run for the destination, no destination adapter
                // is created, and SaveData skips its Update call.
                _ownDestinationDataTable = false;
            }
        }
        public StringCollection DestinationActualFieldList  { get { return _destinationActualFieldList; } }
        #endregion
        #region Public Methods
        #endregion
        #region Protected Methods
        /// <summary>
        /// Any failure, including an unknown table name, is rethrown wrapped with the table name,
        /// so callers see a single exception type.
        /// </summary>
        protected void LoadData(string inTableName, string inSourceWhereClause, string inDestinationWhereClause)
        {
            try
            {
                _metaTable = MetaDataStructure.GetInstance().GetTableInfo(inTableName);
                if (_metaTable == null)
                {
                    throw new Exception("Table " + inTableName + " does not exist in the metadata and can not be transferred.");
                }
                _sourceWhereClause = inSourceWhereClause;
                _destinationWhereClause = inDestinationWhereClause;
                if (_ownSourceDataTable)
                {
                    _sourceDataTable = new DataTable(GetTableName(_source.Database));
                    _sourceActualFieldList = new StringCollection();
                    LoadTable(_source, _sourceDataTable, _sourceActualFieldList, inSourceWhereClause);
                }
                if (_ownDestinationDataTable)
                {
                    _destinationDataTable = new DataTable(GetTableName(_destination.Database));
                    _destinationActualFieldList = new StringCollection();
                    LoadTable(_destination, _destinationDataTable, _destinationActualFieldList, inDestinationWhereClause);
                    // FillSchema may have marked columns as not nullable; relaxing them lets rows
                    // holding nulls sit in memory until SaveData applies null replacements.
                    foreach (DataColumn column in _destinationDataTable.Columns)
                    {
                        if (!column.AllowDBNull)
                        {
                            column.AllowDBNull = true;
                        }
                    }
                }

                // When LoadTable has caught a missing table, the DataTable still exists with no
                // rows, so a missing table also counts as empty here.
                if (_sourceDataTable.Rows.Count == 0)
                {
                    _sourceEmpty = true;
                }
                if (_destinationDataTable.Rows.Count == 0)
                {
                    _destinationEmpty = true;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Loading data failed for table " + inTableName + ".", e);
            }
        }
        
        /// <summary>
        /// Writes nothing for a static table going to an ORACLE destination or when either side
        /// lacked the table. Otherwise it fills null replacements in place before the update.
        /// </summary>
        protected void SaveData()
        {
            try
            {
                if (_metaTable.IsStatic && _destination.Database.DatabaseType == DatabaseTypes.ORACLE)
                {
                    return;
                }
                if (_bMissingTable)
                {
                    return;
                }
                // Look for fields that need a NULL replacement.
                foreach (MDField field in _metaTable.FieldList.Values)
                {
                    if (!string.IsNullOrEmpty(field.NULLReplacement))
                    {
                        // IndexOf gives -1 for a metadata field that was not loaded, such as a LOB
                        // skipped under DontLoadLobs, so that field is left alone.
                        int index = _destinationDataTable.Columns.IndexOf(field.ColumnName);
                        if (index >= 0)
                        {
                            object nullReplacementObject = field.GetTypeAppropriateNULLReplacement();
                            foreach (DataRow row in _destinationDataTable.Rows)
                            {
                                // Deleted rows are skipped because reading their current values
                                // throws.
                                if (row.RowState != DataRowState.Deleted && row[index] is DBNull)
                                {
                                    row[index] = nullReplacementObject;
                                }
                            }
                        }
                    }
                }
                if (_ownDestinationDataTable)
                {
                    // Sends added, modified and deleted rows through the commands set in LoadTable
                    // or UseMicrosoftCommandBuilder.
                    _destinationDataAdapter.Update(_destinationDataTable);
                }
            }
            catch (Exception e)
            {
                throw new Exception("Could not save data for " + _destinationDataTable.TableName, e);
            }
        }

        /// <summary>
        /// Runs in the datasource's current transaction. A table reported as absent is logged and
        /// flagged rather than thrown; every other error is wrapped.
        /// </summary>
        protected void LoadTable(TransferDatasource inDatasource, DataTable inDataTable, StringCollection inActualFieldList, string inWhereClause)
        {
            try
            {
                System.Data.Common.DbCommand    loadCommand = inDatasource.Connection.CreateCommand();
                loadCommand.CommandText = GenerateSelectStatement(inDatasource.Database, inActualFieldList, inWhereClause);
                loadCommand.CommandType = CommandType.Text;
                loadCommand.Transaction = inDatasource.Transaction;

                System.Data.Common.DbDataAdapter    tempAdapter = inDatasource.Database.GetDataAdapter(loadCommand);
                tempAdapter.Fill(inDataTable);
                // FillSchema runs after Fill, so its key and nullability details are applied to
                // the columns Fill already created.
                tempAdapter.FillSchema(inDataTable, SchemaType.Mapped);
                // If the field list is empty, we took the * path above.
                if (inActualFieldList.Count == 0)
                {
                    foreach (DataColumn column in inDataTable.Columns)
                    {
                        inActualFieldList.Add(column.ColumnName);
                    }
                }
                
                // The metadata supplies a key when the store reports none, so the table is always
                // keyed after a successful load.
                if (inDataTable.PrimaryKey.Length == 0)
                {
                    _metaTable.SetDataTablePrimaryKeys(inDataTable);
                }
                // Only generate insert, update, delete commands for the destination.
                if (inDatasource != _destination)
                {
                     return;
                }

                CommandBuilder  builder = new CommandBuilder(inDatasource.Database, inDatasource.Connection, inDatasource.Transaction);
                _metaTable.PrimeCommandBuilder(builder);

                tempAdapter.InsertCommand = builder.GetInsertCommand(inDataTable);
                tempAdapter.UpdateCommand = builder.GetUpdateCommand(inDataTable);
                tempAdapter.DeleteCommand = builder.GetDeleteCommand(inDataTable);
                _destinationDataAdapter = tempAdapter;
            }
            catch (Exception e)
            {
                // Absence is detected from provider message text for the ACCESS, SQL_SERVER and
                // ORACLE types; a missing table on any other type is rethrown.
                if ((inDatasource.Database.DatabaseType == DatabaseTypes.ACCESS && e.Message.Contains("cannot find the input table or query")) ||
                    (inDatasource.Database.DatabaseType == DatabaseTypes.SQL_SERVER && e.Message.Contains("Table '") && e.Message.Contains("' not found")) ||
                    (inDatasource.Database.DatabaseType == DatabaseTypes.ORACLE && e.Message.Contains("ORA-00942")))
                {
                    _transferLog.Add(TransferLog.LogMessageType.INFORMATION, "Table " + inDataTable.TableName + " does not exist in " + inDatasource.Description + ". Skipping Table.");

                    _bMissingTable = true;
                }
                else
                {
                    throw new Exception("Unable to create data adapter for " + inDataTable.TableName + " in " + inDatasource.Description, e);
                }
            }
        }
        
        /// <summary>
        /// Requires a prior destination load, since it reuses _destinationDataAdapter. With
        /// SetAllValues false, update statements set only the changed columns.
        /// </summary>
        public void UseMicrosoftCommandBuilder()
        {
            try
            {
                System.Data.Common.DbCommandBuilder microsoftBuilder = _destination.Database.ProviderFactory.CreateCommandBuilder();
                microsoftBuilder.DataAdapter = _destinationDataAdapter;
                microsoftBuilder.SetAllValues = false;
                microsoftBuilder.QuotePrefix = _destination.Database.QuotePrefix;
                microsoftBuilder.QuoteSuffix = _destination.Database.QuoteSuffix;
                _destinationDataAdapter.InsertCommand = microsoftBuilder.GetInsertCommand();
                _destinationDataAdapter.UpdateCommand = microsoftBuilder.GetUpdateCommand();
                _destinationDataAdapter.DeleteCommand = microsoftBuilder.GetDeleteCommand();
            }
            catch (Exception e)
            {
                throw new Exception("Unable to generate commands using the Microsoft command builder", e);
            }
        }
        
        /// <summary>
        /// Example: with DontLoadLobs set, columns ID, NAME and PHOTO (a LOB), where "ID &gt; 5"
        /// and key ID, the actual list gets all three, and the text is select of the formatted ID
        /// and NAME from the table where ID &gt; 5 order by the formatted ID.
        /// </summary>
        protected string GenerateSelectStatement(Zallenix.Db.Database inDB, StringCollection inActualFieldList, string inWhereClause)
        {
            try
            {
                string selectStatement;
                if (DontLoadLobs)
                {
                    // The always-false condition returns no rows, only the column shape of the
                    // table.
                    DataTable columnTable = inDB.GetDataTable("select * from " + GetTableName(inDB) + " where 0 = 1", CommandType.Text);
                    StringCollection columnList = new StringCollection();
                    foreach (DataColumn column in columnTable.Columns)
                    {
                        //OleDb appears to add _COLUMNS_NAMES_ as the last column.
                        if(_metaTable.FieldList.ContainsKey(column.ColumnName))
                        {
                            MDField field = _metaTable.FieldList[column.ColumnName];
                            inActualFieldList.Add(field.ColumnName);
                            // LOB columns are recorded as present but are not selected, so the
                            // loaded DataTable lacks them.
                            if (!field.IsLOB)
                            {
                                columnList.Add(field.ColumnName);
                            }
                        }
                    }
                    selectStatement = "select " + TransferHelper.FormatForDatabase(columnList, inDB.DatabaseType).ConvertToString() + " from " + GetTableName(inDB);
                }
                else
                {
                    selectStatement = "select * from " + GetTableName(inDB);
                }
                // inWhereClause must not be null; an empty string means no filter.
                if (inWhereClause.Length > 0)
                {
                    selectStatement += " where " + inWhereClause;
                }
                // Sorting both sides by the same key list makes their rows come back in matching
                // order.
                string primaryKeyList = TransferHelper.FormatForDatabase(_metaTable.GetSafePrimaryKeyList(), inDB.DatabaseType).ConvertToString();
                if (primaryKeyList.Length > 0)
                {
                    selectStatement += " order by " + primaryKeyList;
                }
                return selectStatement;
            }
            catch (Exception e)
            {
                throw new Exception("Error while generating select statement: " + e.Message, e);
            }
        }

        /// <summary>
        /// The ORACLE type uses the alternate name only when one is set; otherwise every type uses
        /// TableName.
        /// </summary>
        protected string GetTableName(Zallenix.Db.Database inDB)
        {
            if (inDB.DatabaseType == DatabaseTypes.ORACLE && _metaTable.OracleTableName.Length > 0)
            {
                return _metaTable.OracleTableName;
            }
            return _metaTable.TableName;
        }

        /// <summary>
        /// Example: a base of C:\work becomes C:\work\, so C:\work2\f and C:\work\..\x (which
        /// resolves to C:\x) are both rejected. The match ignores case, and an empty base means the
        /// current directory.
        /// </summary>
        private static bool IsInsideDirectory(string inBaseDirectory, string inPath)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(inBaseDirectory) ? "." : inBaseDirectory);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                basePath += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(inPath).StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts one source value for the destination. Nulls take the field's replacement when
        /// one is set, dates pass through ClearMillisecond, and BLOBs move between bytes and
        /// working-directory files.
        /// </summary>
        protected object CopyField(MDField field, object inObject)
        {
            try
            {
                if (inObject is DBNull)
                {
                    if (!string.IsNullOrEmpty(field.NULLReplacement))
                    {
                        return field.GetTypeAppropriateNULLReplacement();
                    }
                    return DBNull.Value;
                }
                else if (inObject is DateTime)
                {
                    DateTime temp = (DateTime)inObject;
                    return temp.ClearMillisecond();
                }
                else
                {
                    // The match is exact and case-sensitive, so only a type name part of "BLOB"
                    // takes the file and byte handling.
                    if (field.GetColumnTypeNamePart().Equals("BLOB"))
                    {
                        byte[] blobData = null;
                        if (_source is TransferFileDatasource)
                        {
                            TransferFileDatasource  temp = (TransferFileDatasource)_source;
                            if (temp.FileType == TransferFileDatasource.TypeOfFile.ACCESS)
                            {
                                _transferLog.Add(TransferLog.LogMessageType.ERROR, field.ColumnDescription + " can not be transferred via an Access database.");
                                // Null rather than DBNull is returned, and the problem goes to the
                                // log instead of stopping the transfer.
                                return null;
                            }
                            // When the source is a transfer file, the stored value is a file name
                            // relative to its working directory.
                            string fullPath = Path.Combine(temp.WorkingDirectory.Path, inObject.ToString());
                            if (!IsInsideDirectory(temp.WorkingDirectory.Path, fullPath))
                            {
                                throw new Exception(field.ColumnDescription + " refers to a file outside the transfer working directory.");
                            }
                            if (!File.Exists(fullPath))
                            {
                                _transferLog.Add(TransferLog.LogMessageType.ERROR, field.ColumnDescription + " was missing from the transfer file and was not copied.");
                                return null;
                            }
                            using (FileStream fs = new FileStream(fullPath, FileMode.Open, FileAccess.Read))
                            {
                                // The whole file is read into memory, and its length must fit an
                                // Int32 for Convert.ToInt32.
                                blobData = new byte[fs.Length];
                                fs.Read(blobData, 0, Convert.ToInt32(fs.Length));
                                fs.Close();
                            }
                        }
                        else if (inObject is Byte[])
                        {
                            blobData = (Byte[])inObject;
                        }
                        else
                        {
                            throw new Exception("Expect BLOB, got something else");
                        }

                        if (_destination is TransferFileDatasource)
                        {
                            TransferFileDatasource   temp = (TransferFileDatasource)_destination;
                            if (temp.FileType == TransferFileDatasource.TypeOfFile.ACCESS)
                            {
                                _transferLog.Add(TransferLog.LogMessageType.ERROR, field.ColumnDescription + " can not be transferred via an Access database.");
                                return null;
                            }
                            // CreateNew throws if the name already exists, and that error is
                            // wrapped below.
                            string fullPath = temp.WorkingDirectory.NewFilename();
                            using (FileStream fs = new FileStream(fullPath, FileMode.CreateNew, FileAccess.Write))
                            {
                                fs.Write(blobData, 0, blobData.GetLength(0));
                                fs.Close();
                            }
                            // Only the bare file name is stored, matching how the read path above
                            // joins it back onto the working directory.
                            return Path.GetFileName(fullPath);
                        }
                        // Between two databases, the bytes pass through unchanged.
                        return blobData;
                    }
                    return inObject;
                }
            }
            catch (Exception e)
            {
                // Every failure, including the explicit throws above, is reported with the table
                // and column it came from.
                throw new Exception("Unable to copy data for " + field.MetaTable.TableName + "." + field.ColumnName, e);
            }
        }
       #endregion
   }
}
