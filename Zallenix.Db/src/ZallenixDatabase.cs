using System;
using System.Data;
using System.Diagnostics;

namespace Zallenix.Db
{
    /// <summary>
    /// The database object the native framework holds through a GCHandle: opened from a
    /// connection info, runs SQL, and logs the errors the native side reports.
    /// </summary>
    public class ZallenixDatabase
    {
        private Database _database;

        public void Open(ConnectionInfo inConnectionInfo)
        {
            Database database = new Database(inConnectionInfo);
            // Opening once proves the server is there before the native side relies on it.
            database.GetConnection().Dispose();
            _database = database;
        }

        public void Execute(string inSql)
        {
            _database.Execute(inSql, CommandType.Text);
        }

        public void LogError(string inSource, string inMessage)
        {
            Trace.TraceError("{0}: {1}", string.IsNullOrEmpty(inSource) ? "Zallenix.Db" : inSource, inMessage);
        }
    }

    /// <summary>
    /// Rows the native framework holds through a GCHandle; Clone gives an independent copy.
    /// </summary>
    public class ZallenixRecordset
    {
        private readonly DataTable _table;

        public ZallenixRecordset(DataTable inTable)
        {
            _table = inTable;
        }

        public ZallenixRecordset Clone()
        {
            return new ZallenixRecordset(_table.Copy());
        }
    }
}
