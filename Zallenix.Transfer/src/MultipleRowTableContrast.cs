/*
 * Compares and transfers a table whose records span several rows, deciding row by row which source
 * rows are copied into the destination and which destination rows survive. Load fills two wrapper
 * lists from the data tables that LoadData provides. Every source row starts selected and every
 * destination row starts unselected. Comparison groups are built lazily from the upper-cased
 * comparison field list and bucket source and destination rows that share the same key values, so
 * a caller or AutoSelect can pick a side per group. Save then deletes unselected destination rows,
 * seeds any renumbered fields from the rows that remain, appends selected source rows field by
 * field, and finally calls SaveData.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Collections.Specialized;
using Zallenix.Core.Extensions;

namespace Zallenix.Transfer
{
    /// <summary>
    /// This derived TableContrast class allows transferring tables that hold multiple rows per record.
    /// </summary>
    public class MultipleRowTableContrast : TableContrast
    {
        /// <summary>
        /// Row wrappers built by Load; both stay null until Load runs, so the record properties,
        /// the selection methods and Save need Load first.
        /// </summary>
        protected TransferRecordInfoCollection _sourceRecords;
        protected TransferRecordInfoCollection _destinationRecords;
        /// <summary>
        /// Holds names that the VisibleFieldsList setter has upper-cased and trimmed.
        /// </summary>
        protected StringCollection _visibleFieldsList = new StringCollection();
        /// <summary>
        /// Fields whose combined values form a group key; order matters because GenerateKeyString
        /// appends them in list order.
        /// </summary>
        protected StringCollection _comparisonFieldsList = new StringCollection();
        /// <summary>
        /// Null means stale: the ComparisonGroups getter rebuilds the map on its next access.
        /// </summary>
        protected Dictionary<string, ComparisonGroup> _comparisonGroups;

        /// <summary>
        /// Maps a column name to its renumbering rule. Save looks keys up by MDField.ColumnName
        /// with the dictionary's default ordinal comparer, so a key must match that spelling
        /// exactly.
        /// </summary>
        protected Dictionary<string, RenumberedField> _renumberDictionary = new Dictionary<string, RenumberedField>();

        public string VisibleFieldsList
        {
            get
            {
                return _visibleFieldsList.ConvertToString();
            }
            set
            {
                _visibleFieldsList.Clear();
                // The whole text is upper-cased before parsing, so every stored name is upper case
                // whatever the input.
                _visibleFieldsList.ParseString(value.ToUpper());
                _visibleFieldsList.TrimAll();
            }
        }

        public StringCollection VisibleFieldsArray
        {
            get
            {
                return _visibleFieldsList;
            }
        }

        public string ComparisonFieldsList
        {
            get
            {
                return _comparisonFieldsList.ConvertToString();
            }
            set
            {
                _comparisonFieldsList.Clear();
                _comparisonFieldsList.ParseString(value.ToUpper());
                _comparisonFieldsList.TrimAll();
                // Changing the key fields invalidates the existing groups; they are regenerated
                // with the new key on next access.
                _comparisonGroups = null;
            }
        }

        public Dictionary<string, ComparisonGroup> ComparisonGroups
        {
            get
            {
                // Building the map reads the source and destination tables and record lists, so
                // Load must have run before the first access.
                if (_comparisonGroups == null)
                {
                    GenerateComparisonMap();
                }

                return _comparisonGroups;
            }
        }

        public Dictionary<string, RenumberedField> RenumberDictionary
        {
            get
            {
                return _renumberDictionary;
            }
        }

        /// <summary>
        /// Wraps one DataRow with a selection flag. Save appends the rows of selected source
        /// wrappers and deletes the rows of unselected destination wrappers.
        /// </summary>
        public class TransferRecordInfo
        {
            protected DataRow _row;
            protected bool _selected;

            public TransferRecordInfo(DataRow inRow)
            {
                _row = inRow;
            }

            public DataRow Row
            {
                get
                {
                    return _row;
                }
            }

            /// <summary>
            /// Builds a group key by appending NAME=VALUE, for each listed field in order, with
            /// values upper-cased and trimmed so case and padding differences don't split groups.
            /// For fields ID and CODE holding 12 and ' ab ', the result is 'ID=12,CODE=AB,'. An
            /// empty list yields an empty string.
            /// </summary>
            public string GenerateKeyString(StringCollection inFieldList)
            {
                StringBuilder builder;
                try
                {
                    builder = new StringBuilder();
                    foreach (string key in inFieldList)
                    {
                        builder.Append(key);
                        builder.Append("=");
                        builder.Append(TransferHelper.ConvertToString(Row[key]).ToUpper().Trim());
                        builder.Append(",");
                    }

                    string retVal = builder.ToString();

                    return retVal;
                }
                catch (Exception err)
                {
                    // Any failure, such as a listed field missing from the row's table, is
                    // rethrown wrapped with this context.
                    throw new Exception("Generating unique string for TransferRecordInfo", err);
                }
            }

            /// <summary>
            /// Marks the row deleted in its table and drops the reference. After this call Row
            /// returns null, so field reads through this wrapper can no longer be made.
            /// </summary>
            public void DeleteRow()
            {
                _row.Delete();
                _row = null;
            }

            public bool Selected
            {
                get
                {
                    return _selected;
                }
                set
                {
                    _selected = value;
                }
            }

            /// <summary>
            /// Returns an empty string when the column is absent or the converted value is null, so
            /// callers can compare results without null checks.
            /// </summary>
            public string GetFieldValue(string inFieldName)
            {
                int ordinal = _row.Table.Columns.IndexOf(inFieldName);
                if (ordinal < 0) return "";

                string retVal = TransferHelper.ConvertToString(_row[ordinal]);
                if (retVal == null)
                    return "";

                return retVal;
            }

        }

        public class TransferRecordInfoCollection : List<TransferRecordInfo>
        {
            /// <summary>
            /// Linear search that returns the first record whose field text equals the value by
            /// ordinal, case-sensitive comparison, or null if none match. A missing column reads as
            /// an empty string, so searching for an empty value can match rows that lack the
            /// column.
            /// </summary>
            public TransferRecordInfo FindTransferRecordByValue(string inFieldName, string inFieldValue)
            {
                foreach(TransferRecordInfo about in this)
                {
                    if (about.GetFieldValue(inFieldName).Equals(inFieldValue))
                        return about;
                }
                return null;
            }
        }

        /// <summary>
        /// Bucket of the source and destination rows that share one key string; its UseOnly methods
        /// let a caller choose a side for just these rows.
        /// </summary>
        public class ComparisonGroup
        {
            private string _hashKeyString;

            protected TransferRecordInfoCollection _sourceRecords = new TransferRecordInfoCollection();
            protected TransferRecordInfoCollection _destinationRecords = new TransferRecordInfoCollection();
            /// <summary>
            /// Original field values taken from the row that created the group, untrimmed and in
            /// their stored case; StringDictionary matches its keys without regard to case.
            /// </summary>
            private StringDictionary _keys = new StringDictionary();

            public ComparisonGroup(string inKey)
            {
                _hashKeyString = inKey;
            }

            public string HashKey
            {
                get
                {
                    return _hashKeyString;
                }
            }

            public StringDictionary Keys
            {
                get
                {
                    return _keys;
                }
            }

            public TransferRecordInfoCollection SourceRecords
            {
                get
                {
                    return _sourceRecords;
                }
            }

            public TransferRecordInfoCollection DestinationRecords
            {
                get
                {
                    return _destinationRecords;
                }
            }

            /// <summary>
            /// Only the flags change here; rows are copied or deleted when the outer Save runs.
            /// </summary>
            public void UseOnlySource()
            {
                foreach(TransferRecordInfo inRec in _sourceRecords)
                {
                    inRec.Selected = true;
                }
                foreach (TransferRecordInfo inRec in _destinationRecords)
                {
                    inRec.Selected = false;
                }
            }

            public void UseOnlyDestination()
            {
                foreach (TransferRecordInfo inRec in _sourceRecords)
                {
                    inRec.Selected = false;
                }
                foreach (TransferRecordInfo inRec in _destinationRecords)
                {
                    inRec.Selected = true;
                }
            }

            
        }

        /// <summary>
        /// Class for sources where keys need to be renumbered instead of directly copied
        /// </summary>
        public class RenumberedField
        {
            public enum RenumberType
            {
                ALPHANUMERIC = 0
            }

            private string _fieldName;
            private RenumberType _type;
            protected int _maxValue = -1;

            public RenumberedField(string inFieldName, RenumberType inType)
            {
                _fieldName = inFieldName;
                _type = inType;
            }

            /// <summary>
            /// Scans the rows that are not deleted for the highest field value, converted through
            /// Alpha2CharToInt. _maxValue only rises here and starts at -1, so with an empty table
            /// the next value produced is the text form of 0.
            /// </summary>
            public void Initialize(DataTable inTable)
            {
                int val;
                foreach (DataRow row in inTable.Rows)
                {
                    if (row.RowState != DataRowState.Deleted)
                    {
                        if (_type == RenumberType.ALPHANUMERIC)
                        {
                            val = TransferHelper.Alpha2CharToInt(row[_fieldName].ToString());
                            if (val > _maxValue)
                            {
                                _maxValue = val;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Advances the running maximum and returns its text form, so successive calls walk
            /// upward from the highest existing value. With a highest value of 41, the calls return
            /// the forms of 42, 43 and so on.
            /// </summary>
            public string GetNext()
            {
                if (_type == RenumberType.ALPHANUMERIC)
                {
                    _maxValue++;
                    return TransferHelper.IntToAlpha2Char(_maxValue);
                }
                return "";
            }
        }

        public MultipleRowTableContrast(TransferDatasource inSource, TransferDatasource inDestination, TransferLog inTransferLog)
            : base(inSource, inDestination, inTransferLog)
        {
        }

        /// <summary>
        /// Reloads both tables through LoadData and rebuilds the wrappers, which discards any
        /// earlier selections and groups.
        /// </summary>
        public void Load(String inTableName, String inSourceWhereClause, String inDestinationWhereClause)
        {
            try
            {
                LoadData(inTableName, inSourceWhereClause, inDestinationWhereClause);

                // populate our internal row info
                _sourceRecords = new TransferRecordInfoCollection();
                _destinationRecords = new TransferRecordInfoCollection();
                // Existing groups point at the old wrappers, so they must be rebuilt against the
                // new lists.
                _comparisonGroups = null;

                TransferRecordInfo info;
                foreach (DataRow row in _sourceDataTable.Rows)
                {
                    info = new TransferRecordInfo(row);
                    _sourceRecords.Add(info);
                    // The default selection replaces the destination contents with the source:
                    // every source row is appended and every destination row is deleted unless a
                    // selection call changes this.
                    info.Selected = true;
                }
                foreach (DataRow row in _destinationDataTable.Rows)
                {
                    info = new TransferRecordInfo(row);
                    _destinationRecords.Add(info);
                    info.Selected = false;
                }
            }
            catch (Exception err)
            {
                throw new Exception("Error while loading data for multirow transfer of table " + inTableName, err);
            }
        }

        public TransferRecordInfoCollection SourceRecords
        {
            get
            {
                return _sourceRecords;
            }
        }

        public TransferRecordInfoCollection DestinationRecords
        {
            get
            {
                return _destinationRecords;
            }
        }
        
        /// <summary>
        /// Applies the selections to the destination table in a fixed order: delete, seed
        /// renumbering, append, log totals, then SaveData. Any exception is rethrown wrapped with
        /// the table name.
        /// </summary>
        public void Save()
        {
            try
            {
                int savedCount = 0;
                int deletedCount = 0;

                // A table flagged missing is skipped silently, before even the contextual log
                // entry.
                if (_bMissingTable)
                    return;

                _transferLog.Add(TransferLog.LogMessageType.CONTEXTUAL, "Transferring table " + _metaTable.TableName);

                // This return also skips the deletion and append steps, so selections have no
                // effect on static tables in Access.
                if ((_metaTable.IsStatic) && (_destination.Database.DatabaseType == Zallenix.Db.DatabaseTypes.Access))
                    return; // no reason to modify static data in Access

                // First leg, delete rows that are unselected
                foreach (TransferRecordInfo dest in _destinationRecords)
                {
                    // Deletion runs before renumbering is seeded, so Initialize sees only the
                    // surviving rows and new numbers start above the highest value left after
                    // deletion.
                    if (!dest.Selected)
                    {
                        dest.DeleteRow();
                        deletedCount++;
                    }
                }

                // backup the last values before we start creating records
                foreach (KeyValuePair<string, RenumberedField> kp in _renumberDictionary)
                {
                    RenumberedField rf = kp.Value;
                    // Seeding from the destination table rather than the source keeps generated
                    // values above those already present in the table being written.
                    rf.Initialize(_destinationDataTable);
                }

                // Second leg, append our source tables to the destination
                int sourceFieldOrdinal;
                int destinationFieldOrdinal;
                object insertValue;
                DataRow sourceRow;
                DataRow destinationRow;
                MDField destinationField;

                foreach (TransferRecordInfo dest in _sourceRecords)
                {
                    if (dest.Selected)
                    {
                        sourceRow = dest.Row;
                        // The new row keeps column defaults for any field this loop skips or
                        // leaves unassigned.
                        destinationRow = _destinationDataTable.NewRow();

                        foreach (KeyValuePair<string, MDField> kvp in _metaTable.FieldList)
                        {
                            destinationField = kvp.Value;
                            
                            // Fields flagged IsASEOnly are not written by this loop, so they keep
                            // the new row's column default.
                            if (!destinationField.IsASEOnly)
                            {
                                // copy the field value
                                sourceFieldOrdinal = _sourceDataTable.Columns.IndexOf(destinationField.ColumnName);
                                destinationFieldOrdinal = _destinationDataTable.Columns.IndexOf(destinationField.ColumnName);
                                // A field absent from the source gets its NULLReplacement when
                                // both a replacement and a destination column exist, and is logged
                                // as an error either way.
                                if (sourceFieldOrdinal < 0)
                                {
                                    // deal with null values properly
                                    if ((destinationFieldOrdinal >= 0) && (!string.IsNullOrEmpty(destinationField.NULLReplacement)))
                                    {
                                        destinationRow[destinationFieldOrdinal] = destinationField.GetTypeAppropriateNULLReplacement();
                                    }
                                    _transferLog.Add(TransferLog.LogMessageType.ERROR,
                                    destinationField.ColumnDescription + " was not transferred because it was missing from the source database.");
                                    continue;
                                }
                                else if (destinationFieldOrdinal < 0)
                                {
                                    // A field absent from the destination can't be stored, so its
                                    // source value is dropped with a warning.
                                    _transferLog.Add(TransferLog.LogMessageType.WARNING, "Field " + destinationField.ColumnName +
                                        " is missing from table " + _metaTable.TableName + " in destination.  Data has been lost.");
                                    continue;
                                }
                                else
                                {
                                    insertValue = null;
                                    // deal with special fields
                                    if (_renumberDictionary.ContainsKey(destinationField.ColumnName))
                                    {
                                        // A renumbered field ignores the source value entirely and
                                        // takes the next generated value.
                                        RenumberedField rf = _renumberDictionary[destinationField.ColumnName];
                                        insertValue = rf.GetNext();
                                    }
                                    else
                                    {
                                        // copy field and leave null values null
                                        insertValue = CopyField(destinationField, sourceRow[sourceFieldOrdinal]);
                                    }

                                }
                                // Only the final branch reaches this line, because both
                                // missing-column branches continue past it.
                                destinationRow[destinationFieldOrdinal] = insertValue;
                            }
                        }
                        _destinationDataTable.Rows.Add(destinationRow);
                        savedCount++;
                        // Detailed mode logs each appended row. Simplified mode logs only the
                        // totals below, and only that mode reports the deleted count.
                        if (!_simplifiedLogging)
                        {
                            _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, "Row transfered for " + _metaTable.TableDescription);
                        }
                    }
                }

                if (_simplifiedLogging)
                {
                    if (savedCount > 0)
                    {
                        _transferLog.Add(TransferLog.LogMessageType.VALUEINSERT, string.Format("{0} rows were added to this table.", savedCount));
                    }
                    if (deletedCount > 0)
                    {
                        _transferLog.Add(TransferLog.LogMessageType.VALUECHANGE, string.Format("{0} rows were deleted from this table.", deletedCount));
                    }
                }

                // finally save our data
                SaveData();
            }
            catch (Exception err)
            {
                throw new Exception("Error while saving data for multirow transfer of table " + _metaTable.TableName, err);
            }
        }

        /// <summary>
        /// Whole-table counterpart of ComparisonGroup.UseOnlySource; it covers all rows whether or
        /// not groups exist.
        /// </summary>
        public void UseOnlySource()
        {
            foreach (TransferRecordInfo rec in _sourceRecords)
            {
                rec.Selected = true;
            }
            foreach (TransferRecordInfo rec in _destinationRecords)
            {
                rec.Selected = false;
            }
        }

        public void UseOnlyDestination()
        {
            foreach (TransferRecordInfo rec in _sourceRecords)
            {
                rec.Selected = false;
            }
            foreach (TransferRecordInfo rec in _destinationRecords)
            {
                rec.Selected = true;
            }

        }

        /// <summary>
        /// Selects destination rows only for groups that have no source rows; any group with source
        /// rows, including one present on both sides, takes the source. For example, a group
        /// holding one source row and two destination rows ends with the source row selected and
        /// both destination rows unselected, so Save deletes them. With no comparison fields the
        /// map is empty and nothing changes.
        /// </summary>
        public void AutoSelect()
        {
            foreach(ComparisonGroup group in ComparisonGroups.Values)
            {
                if ((group.SourceRecords.Count == 0) && (group.DestinationRecords.Count > 0))
                {
                    group.UseOnlyDestination();
                }
                else
                {
                    group.UseOnlySource();
                }
            }
  
        }

        /// <summary>
        /// Buckets rows by key string. Source rows are grouped first; destination rows then join an
        /// existing group when their key matches, or form a destination-only group.
        /// </summary>
        protected void GenerateComparisonMap()
        {
            try
            {
                // Every comparison field must exist in both tables; a missing one aborts the build
                // before any group is created.
                foreach (string fieldName in _comparisonFieldsList)
                {
                    if (!_sourceDataTable.Columns.Contains(fieldName))
                        throw new Exception ("Comparison field " + fieldName + " is not located in the source table " + _metaTable.TableName);
                    if (!_destinationDataTable.Columns.Contains(fieldName))
                        throw new Exception("Comparison field " + fieldName + " is not located in the destination table " + _metaTable.TableName);
                }

                // The source count serves only as a sizing hint for the dictionary.
                _comparisonGroups = new Dictionary<string, ComparisonGroup>(SourceRecords.Count);

                // With no comparison fields the map stays empty, instead of every row falling into
                // one group under the empty key.
                if (_comparisonFieldsList.Count == 0)
                    return;

                // first pass to build comparison objects....
                string sourceHashKey; 
                ComparisonGroup sourceGroup;
                foreach (TransferRecordInfo sourceInfo in SourceRecords)
                {
                    sourceHashKey = sourceInfo.GenerateKeyString(_comparisonFieldsList);
                    sourceGroup = null;
                    if (_comparisonGroups.ContainsKey(sourceHashKey))
                    {
                        sourceGroup = _comparisonGroups[sourceHashKey];
                    }
                    else
                    {
                        //find our Group and add us to it
                        sourceGroup = new ComparisonGroup(sourceHashKey);
                        // save comparison keys...
                        foreach (string fieldName in _comparisonFieldsList)
                        {
                            // Keys are recorded once per group, from the row that created it;
                            // later rows with the same key string add nothing here.
                            sourceGroup.Keys[fieldName] = TransferHelper.ConvertToString(sourceInfo.Row[fieldName]);
                        }
                        _comparisonGroups[sourceHashKey] = sourceGroup;
                    }
                    sourceGroup.SourceRecords.Add(sourceInfo);
                }
                // ... second pass to populate comparison objects
                string destinationHashKey;
                ComparisonGroup destinationGroup;
                foreach (TransferRecordInfo destinationInfo in DestinationRecords)
                {
                    // A destination row whose key matches a source key lands in that source group,
                    // which is how rows on both sides are paired.
                    destinationHashKey = destinationInfo.GenerateKeyString(_comparisonFieldsList);
                    destinationGroup = null;
                    if (_comparisonGroups.ContainsKey(destinationHashKey))
                    {
                        destinationGroup = _comparisonGroups[destinationHashKey];
                    }
                    else
                    {
                        //find our Group and add us to it
                        destinationGroup = new ComparisonGroup(destinationHashKey);
                        // save comparison keys...
                        foreach (string fieldName in _comparisonFieldsList)
                        {
                            destinationGroup.Keys[fieldName] = TransferHelper.ConvertToString(destinationInfo.Row[fieldName]);
                        }
                        _comparisonGroups[destinationHashKey] = destinationGroup;
                    }
                    destinationGroup.DestinationRecords.Add(destinationInfo);
                }
            }
            catch (Exception err)
            {
                throw new Exception("Error while creating group comparison map of table " + _metaTable.TableName, err);
            }
        }
  }
}
