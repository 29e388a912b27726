/*
 * Holds the metadata for one table being transferred: fields keyed by column name, indexes built
 * one column at a time, and transfer rules parsed from a string. Fields must be registered through
 * AddField before the key methods are useful, because every key list is read from the field
 * dictionary in its enumeration order. The primary-key list drives setting DataTable keys,
 * building a comparison string for a row and building an SQL match condition for a row. MDIndex,
 * defined after MDTable, keeps each index's columns ordered by position.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections.Specialized;
using System.Data;

using Zallenix.Core.Extensions;
using Zallenix.Db;
using Boolean = System.Boolean;
using Exception = System.Exception;
using String = System.String;
namespace Zallenix.Transfer
{
    public class MDTable
    {
        /// <summary>
        /// Rejects a second field with the same column name before changing any state, so a failed
        /// add leaves the table as it was; the default string comparer is case-sensitive, so "ID"
        /// and "id" count as different fields. The field then gets a back-reference to this table.
        /// </summary>
        public void AddField(MDField inField)
        {
            //Check for conflict
            if (_fieldList.ContainsKey(inField.ColumnName))
            {
                throw new Exception("Field " + inField.ColumnName + " in table " + TableName
                    + " is listed more than once.");
            }

            inField.MetaTable = (this);
            _fieldList.Add(inField.ColumnName, inField);
        }

        /// <summary>
        /// The index is created and registered on the first mention of its name, and later calls
        /// add columns to it, so ("IX1",1,A) then ("IX1",2,B) yields IX1 = {1:A, 2:B}. The new
        /// index stays registered even if AddColumn then throws for a reused position.
        /// </summary>
        public void AddPartialIndex(string indexName, int indexPos, MDField inField)
        {
            MDIndex index;
            //Check for conflict
            if (_indexList.ContainsKey(indexName))
            {
                index = _indexList[indexName];
            }
            else
            {
                index = new MDIndex(indexName);
                _indexList.Add(indexName, index);
            }
            index.AddColumn(inField.ColumnName, indexPos);
        }

        /// <summary>
        /// Returns a new collection on each call, so callers may change it without affecting the
        /// table.
        /// </summary>
        public StringCollection GetFieldArray()
        {
            StringCollection columns = new StringCollection();
            foreach (KeyValuePair<string, MDField> kvp in _fieldList)
            {
                MDField field = kvp.Value;
                columns.Add(field.ColumnName);
            }
            return (columns);
        }

        public StringCollection GetPrimaryKeyList()
        {
            StringCollection columns = new StringCollection();
            foreach (KeyValuePair<string, MDField> kvp in _fieldList)
            {
                MDField field = kvp.Value;
                if (field.IsPrimaryKey)
                {
                    columns.Add(field.ColumnName);
                }
            }
            return (columns);
        }
        
        /// <summary>
        /// Leaves out key fields that have a NULL replacement: with keys A (no replacement) and B
        /// (replacement "0"), only A is returned.
        /// </summary>
        public StringCollection GetSafePrimaryKeyList()
        {
            StringCollection columns = new StringCollection();
            foreach (MDField field in _fieldList.Values)
            {
                if (field.IsPrimaryKey && String.IsNullOrEmpty(field.NULLReplacement))
                {
                    columns.Add(field.ColumnName);
                }
            }
            return (columns);
        }

        /// <summary>
        /// Every primary key column must exist in inTable. A missing name makes the column indexer
        /// return null, which is turned into an exception and rewrapped with the table name. The
        /// key array is assigned only after all lookups succeed, so on failure the table's existing
        /// PrimaryKey is unchanged. With no key fields, an empty array is assigned.
        /// </summary>
        public void SetDataTablePrimaryKeys(DataTable inTable)
        {
            StringCollection keys = GetPrimaryKeyList();
            DataColumn[] keyColumns = new DataColumn[keys.Count];
            for (int pos = 0; pos < keys.Count; ++pos)
            {
                try
                {
                    keyColumns[pos] = inTable.Columns[keys[pos]];
                    if (keyColumns[pos] == null)
                    {
                        throw new KeyNotFoundException("Column " + keys[pos] + " is not in the data table.");
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(String.Format("Could not locate primary key column {0} in table {1}.",
                        keys[pos], _tableName),e);
                }
            }
            inTable.PrimaryKey = keyColumns;
        }

        /// <summary>
        /// The builder's CLOB and CHAR lists are replaced, not merged. ColumnType must be exactly
        /// "CLOB"; otherwise only the type-name part is compared with "CHAR". Because of the else,
        /// a field never lands in both lists.
        /// </summary>
        public void PrimeCommandBuilder(CommandBuilder inBuilder)
        {
            //Goes through the columns, setting any fields that need special handling during insert
            //preps the commandbuilder
            StringCollection clobs = new StringCollection();
            StringCollection stringChars = new StringCollection();
            foreach (KeyValuePair<string, MDField> kvp in _fieldList)
            {
                MDField field = kvp.Value;
                if (field.ColumnType.Equals("CLOB"))
                {
                    clobs.Add(field.ColumnName);
                }
                else if (field.GetColumnTypeNamePart().Equals("CHAR"))
                {
                    stringChars.Add(field.ColumnName);
                }
            }
            inBuilder.CLobList = clobs;
            inBuilder.CharList = stringChars;
        }

        /// <summary>
        /// Builds "NAME=VALUE," for each key field, with values upper-cased and trimmed so case and
        /// surrounding spaces do not affect matching. For keys ID and CODE and a row with ID=5 and
        /// CODE=" ab", the result is "ID=5,CODE=AB,", trailing comma included. A key column missing
        /// from the row uses the field's type-appropriate NULL replacement instead.
        /// </summary>
        public string GeneratePrimaryKeyStringFromDatarow(DataRow inRow)
        {
            try
            {
                StringCollection pkFields = GetPrimaryKeyList();
                StringBuilder srchStr = new StringBuilder();
                foreach (string fieldName in pkFields)
                {
                    srchStr.Append(fieldName);
                    srchStr.Append("=");
                    if (inRow.Table.Columns.Contains(fieldName))
                    {
                        srchStr.Append(TransferHelper.ConvertToString(inRow[fieldName]).ToUpper().Trim());
                    }
                    else
                    {
                        srchStr.Append(TransferHelper.ConvertToString(_fieldList[fieldName].GetTypeAppropriateNULLReplacement()).ToUpper().Trim());
                    }
                    srchStr.Append(",");
                }
                return (srchStr.ToString());
            }
            catch (Exception e)
            {
                throw new Exception("Generating unique string for datarow", e);
            }
        }

        /// <summary>
        /// Unlike the key string above, key columns absent from the row are skipped rather than
        /// replaced. String fields are quoted, with single quotes doubled, so the value o'neil
        /// becomes NAME='O''NEIL'. The pieces are combined through ConvertToString with " and " as
        /// the separator argument.
        /// </summary>
        public string GeneratePrimaryKeySQLFromDataRow(DataRow inRow)
        {
            try
            {
                StringCollection pkFields = new StringCollection();
                foreach (MDField field in _fieldList.Values)
                {
                    //don't even check fields that don't have any values during transfer
                    if (field.IsPrimaryKey && inRow.Table.Columns.Contains(field.ColumnName))
                    {
                        StringBuilder srchStr = new StringBuilder();
                        srchStr.Append(field.ColumnName);
                        srchStr.Append("=");
                        if(field.IsString)
                        {
                            srchStr.Append("'");
                            srchStr.Append(TransferHelper.ConvertToString(inRow[field.ColumnName]).ToUpper().Trim().Replace("'", "''"));
                            srchStr.Append("'");
                        }
                        else
                        {
                            srchStr.Append(TransferHelper.ConvertToString(inRow[field.ColumnName]).ToUpper().Trim());
                        }
                        pkFields.Add(srchStr.ToString());
                    }
                }
                return(pkFields.ConvertToString(" and "));
            }
            catch (Exception e)
            {
                throw new Exception("Generating unique string for datarow", e);
            }
        }

        //Gettors and setters
        public string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }

        public Boolean IsStatic
        {
            get { return _isStatic; }
            set { _isStatic = value; }
        }

        public Boolean IsASEOnly
        {
            get { return _isASEOnly; }
            set { _isASEOnly = value; }
        }

        public Boolean IncludesDataTable
        {
            get { return _includesDataTable; }
            set { _includesDataTable = value; }
        }

        public string TableDescription
        {
            get { return _tableDesc; }
            set { _tableDesc = value; }
        }

        public String OracleTableName
        {
            get { return _oracleTableName; }
            set { _oracleTableName = value; }
        }

        /// <summary>
        /// Gets whether or not a transfer rule value is set for this MDTable object.
        /// </summary>
        /// <param name="inRule">The MDTable.TransferRule member to query against to determine
        /// the member's membership in the transfer rules collected for this object.</param>
        /// <returns>True if the inRule value is a member of the list of transfer rules that was
        /// set for this MDTable object. False if no transfer rules were set
        /// or if the transfer rule provided was not a member.</returns>
        public Boolean IsTransferRuleSet(TransferRule inRule)
        {
            // The list stays null until SetTransferRules has parsed a non-empty string.
            if (_transferRules == null)
            {
                return false;
            }
            return _transferRules.Contains(inRule);
        }
        public void SetTransferRules(string inRules)
        {
            // inRules must not be null. An empty string returns early and keeps any rules set
            // earlier.
            if (inRules.Length == 0)
                return;
            StringCollection rules = new StringCollection();
            rules.ParseString(inRules);
            // Each call replaces the previous rules. Matching is exact and case-sensitive, and an
            // unknown rule throws after earlier rules were already added, leaving a partial list.
            _transferRules = new List<MDTable.TransferRule>(rules.Count);
            foreach(string rule in rules)
            {
                if(rule.Equals("NOCREATEASE"))
                {
                    _transferRules.Add(MDTable.TransferRule.NOCREATEASE);
                }
                else
                {
                    throw new Exception("Unknown transfer rule "+rule +" in metadata for column "
                        +_tableName+".");
                }
            }
        }
        /// <summary>
        /// Returns the live dictionary; adding through it skips AddField's duplicate check and the
        /// MetaTable assignment.
        /// </summary>
        public Dictionary<string, MDField> FieldList
        {
            get { return _fieldList; }
        }

        /// <summary>
        /// NOCREATEASE is the only rule and is recognised only from the exact text "NOCREATEASE".
        /// </summary>
        public enum TransferRule
        {
            NOCREATEASE,
        }
        //Internal objects

        //Table members
        private Dictionary<string, MDField> _fieldList = new Dictionary<string, MDField>();

        //Transfer Rules
        private List<MDTable.TransferRule> _transferRules;

        //Indexes
        private Dictionary<string, MDIndex> _indexList = new Dictionary<string, MDIndex>();

        //properties
        protected String _tableName;
        protected Boolean _isStatic;
        protected Boolean _isASEOnly;
        protected Boolean _includesDataTable;
        protected String _tableDesc;
        protected String _oracleTableName;
    }

    /// <summary>
    /// Stores one index's column names keyed by position; the sorted list keeps them in ascending
    /// position order whatever order they were added in.
    /// </summary>
    public class MDIndex
    {
        //Properties
        protected string _indexName;
        //this sortedlist doesn't have to be sorted, but simplifies comparing indexes
        protected SortedList<int, string> _indexList = new SortedList<int, string>();

        public MDIndex(string inIndexName)
        {
            _indexName = inIndexName;
        }

        /// <summary>
        /// Only the position must be unique within the index; the same column name may be added at
        /// two positions.
        /// </summary>
        public void AddColumn(string inColumn, int inPos)
        {
            //Check for conflict
            if (_indexList.ContainsKey(inPos))
            {
                throw new Exception("Conflict with index " + _indexName);
            }
            _indexList.Add(inPos, inColumn);
        }

        //Getters and Setters
        public string IndexName
        {
            get { return (_indexName); }
            set { _indexName = value; }
        }
    }
}
