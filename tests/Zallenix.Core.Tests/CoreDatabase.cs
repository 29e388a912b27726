using System;
using System.Data;
using System.IO;
using Zallenix.Db;

namespace Zallenix.Core.Tests
{
    /// <summary>
    /// A server-kind database on a new SQLite file (through the database stand-in) holding
    /// Zallenix.Core's tables from core.sql; the file goes with Dispose.
    /// </summary>
    sealed class CoreDatabase : IDisposable
    {
        public readonly string FileName = Path.Combine(Path.GetTempPath(), "core-" + Guid.NewGuid().ToString("N") + ".db");
        public readonly Database Database;

        public CoreDatabase()
        {
            File.WriteAllBytes(FileName, new byte[0]);
            Database = new Database(new SybaseConnectionInfo { ServerName = "CORETEST", DatabaseFileName = FileName });
            Database.Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "core.sql")), CommandType.Text);
        }

        public void Dispose()
        {
            File.Delete(FileName);
        }
    }
}
