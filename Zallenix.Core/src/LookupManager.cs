/*
 * Caches rows from the LookupValues table and answers questions about them for a single database.
 * On the first request for a table/column pair, that pair's rows are fetched and merged into one
 * shared in-memory DataTable. Later requests for the same pair reuse the cache. Rows with an empty
 * AllowedTypes are general values, while rows with AllowedTypes apply only to matching context
 * IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using Zallenix.Db;

namespace Zallenix.Core
{
  public sealed class LookupManager : Component
  {
    /// <summary>
    /// Returned by GetLookupValueDescription when more than one general row matches a value.
    /// </summary>
    public static string IRRESOLVABLE = "Irresolvable";

    #region Private class LookupKey
    /// <summary>
    /// A small helper class for keeping track of table.column uniquely
    /// </summary>
    private class LookupKey : IEquatable<LookupKey>
    {
      private string _tableName;
      private string _columnName;

      public LookupKey(string inTableName, string inColumnName)
      {
        _tableName = inTableName;
        _columnName = inColumnName;
      }

      /// <summary>
      /// List.Contains uses this through IEquatable, so two keys with the same table and column
      /// names count as equal.
      /// </summary>
      public bool Equals(LookupKey inKey)
      {
        return _tableName == inKey._tableName && _columnName == inKey._columnName;
      }
    }
    #endregion
    private DataTable _lookupValues;
    private Database _db;

    /// <summary>
    /// Records the pairs already fetched, so each pair is queried at most once per manager.
    /// </summary>
    private List<LookupKey> _lookupKeys = new List<LookupKey>();

    public LookupManager(Database inDatabase)
    {
      _db = inDatabase;

      _lookupValues = new DataTable("LookupValues");
    }

    /// <summary>
    /// Doubles single quotes so a name can sit inside a SQL string literal: a'b becomes a''b. A
    /// null argument stays null and is formatted as empty text.
    /// </summary>
    private static string QuoteLiteral(string inValue)
    {
      return inValue == null ? null : inValue.Replace("'", "''");
    }

    private void LoadLookupValues(string inTableName, string inColumnName)
    {
      LookupKey key = new LookupKey(inTableName, inColumnName);

      if (!_lookupKeys.Contains(key))
      {
        string query = string.Format("SELECT * FROM LookupValues WHERE TableName = '{0}' AND COLUMNNAME = '{1}'", QuoteLiteral(inTableName), QuoteLiteral(inColumnName));

        // The cache starts with no columns, so the first merge supplies the schema and later
        // merges add rows.
        _lookupValues.Merge(_db.GetDataTable(query, CommandType.Text));

        _lookupKeys.Add(key); 
      }
    }

    /// <summary>
    /// Retrieves the lookup values for a particular table.column.
    /// </summary>
    /// <param name="inTableName">The table name, e.g., ZALLENIX_EVENT</param>
    /// <param name="inColumnName">The column name, e.g., EVTTYPE</param>
    /// <returns></returns>
    public DataTable GetLookupValues(string inTableName, string inColumnName)
    {
      LoadLookupValues(inTableName, inColumnName);

      // Only general rows, sorted by value. When nothing matches, CopyToDataTable throws
      // InvalidOperationException.
      var lvs = from r in _lookupValues.AsEnumerable()
                where r.Field<string>("Tablename") == inTableName 
                && r.Field<string>("Columnname") == inColumnName 
                && string.IsNullOrEmpty(r.Field<string>("AllowedTypes"))
                orderby r.Field<string>("value")
                select r;

      return lvs.CopyToDataTable();
    }
    public DataTable GetLookupValues(string inTableName, string inColumnName, string inContextID)
    {
      LoadLookupValues(inTableName, inColumnName);

      // Context rows match by substring, so an AllowedTypes of "A1,B2" matches the context ID
      // "B2".
      var lvs = from r in _lookupValues.AsEnumerable()
                where r.Field<string>("Tablename") == inTableName
                && r.Field<string>("Columnname") == inColumnName
                && !string.IsNullOrEmpty(r.Field<string>("AllowedTypes"))
                && r.Field<string>("AllowedTypes").Contains(inContextID)
                orderby r.Field<string>("value")
                select r;

      return lvs.CopyToDataTable();
    }

    public string GetLookupValueDescription(string inTableName, string inColumnName, string inValue)
    {
      try
      {
        LoadLookupValues(inTableName, inColumnName);

        var lvs = from r in _lookupValues.AsEnumerable()
                  where r.Field<string>("Tablename") == inTableName 
                  && r.Field<string>("Columnname") == inColumnName
                  && r.Field<string>("Value") == inValue
                  && string.IsNullOrEmpty(r.Field<string>("AllowedTypes"))
                  select r;

        // No general row for the value gives an empty description.
        if (lvs.Count() == 0)
        {
          return "";
        }

        DataTable tempTable = lvs.CopyToDataTable();

        if (tempTable.Rows.Count == 0)
        {
          return "";
        }
        else if (tempTable.Rows.Count > 1)
        {
          // Duplicate general rows for one value cannot be resolved to a single description.
          return IRRESOLVABLE;
        }

        return Convert.ToString(tempTable.Rows[0]["VALDESC"]);
      }
      catch (Exception e)
      {
        // Any failure is rewrapped with the table, column and value in the message.
        throw new Exception(string.Format("Failed while looking up description for {0}.{1}.{2}", inTableName, inColumnName, inValue), e);
      }
    }
  }
}
