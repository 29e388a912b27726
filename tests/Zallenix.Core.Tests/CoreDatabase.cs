using System;
using System.Data;
using System.IO;
using Zallenix.Db;

namespace Zallenix.Core.Tests
{
    /// <summary>
    /// A server-kind database on a new SQLite file (through the database stand-in) holding
    /// Zallenix.Core's tables from core.sql, or an Oracle-kind one on the file App.config maps
    /// the server name ORACLE to; the file goes with Dispose.
    /// </summary>
    sealed class CoreDatabase : IDisposable
    {
        public readonly string FileName;
        public readonly Database Database;

        public CoreDatabase(bool inOracle = false)
        {
            FileName = inOracle ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "oracle.sqlite") : Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N") + ".db");
            File.WriteAllBytes(FileName, new byte[0]);
            Database = inOracle
                ? new Database(new OracleConnectionInfo { ServerName = "ORACLE" })
                : new Database(new SybaseConnectionInfo { ServerName = "CORETEST", DatabaseFileName = FileName });
            Database.Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "core.sql")), CommandType.Text);
        }

        public void Dispose()
        {
            File.Delete(FileName);
        }
    }
}
