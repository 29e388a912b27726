// Stand-in: a connection to the SQLite file that plays a database server or file.
// The connection string is the one Zallenix.Db writes for the real engine; it decides which
// engine is played (its "table not found" text) and, through appSettings, which SQLite file:
//   Provider=...;Data Source=<file>          an Access file: that file, or the setting
//                                            "SqliteStandIn.File.<file name>"
//   ServerName=<name>;Host=<ip>;DatabaseFile=<file>   a Sybase server: the setting
//                                            "SqliteStandIn.Server.<name>", else
//                                            "SqliteStandIn.Server.<ip>", else DatabaseFile
//   Data Source=<service>                    an Oracle server: "SqliteStandIn.Server.<service>"
// Relative paths in settings count from the program's folder. Each connection sees a
// one-row DUAL and the catalog views SYSTAB, SYSTABCOL and SYSOBJECTS.
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace SqliteStandIn
{
    internal enum Engine { File, Server, Oracle }

    public sealed class StandInConnection : DbConnection
    {
        private const string CatalogViews =
            "CREATE TEMP VIEW IF NOT EXISTS DUAL AS SELECT 'X' AS DUMMY;" +
            "CREATE TEMP VIEW IF NOT EXISTS SYSTAB AS SELECT m.rowid AS TABLE_ID, m.name AS TABLE_NAME FROM main.sqlite_master m WHERE m.type = 'table';" +
            "CREATE TEMP VIEW IF NOT EXISTS SYSTABCOL AS SELECT m.rowid AS TABLE_ID, c.name AS COLUMN_NAME FROM main.sqlite_master m, pragma_table_info(m.name) c WHERE m.type = 'table';" +
            "CREATE TEMP VIEW IF NOT EXISTS SYSOBJECTS AS SELECT m.name AS NAME, 'U' AS TYPE FROM main.sqlite_master m WHERE m.type = 'table';";

        private string _connectionString = "";
        private string _file = "";
        internal SqliteConnection Inner;
        internal Engine Engine;

        public StandInConnection()
        {
            StandInFunctions.Register();
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? ""; }
        }

        public override string Database
        {
            get { return Path.GetFileNameWithoutExtension(_file); }
        }

        /// <summary>
        /// Gives the resolved SQLite file path, which is empty before the first Open, where a
        /// provider's DataSource reports the server or file named in the connection string.
        /// </summary>
        public override string DataSource
        {
            get { return _file; }
        }

        public override string ServerVersion
        {
            get { return Inner == null ? "" : Inner.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return Inner == null ? ConnectionState.Closed : Inner.State; }
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            Close();

            _file = Resolve();
            if (!File.Exists(_file))
            {
                switch (Engine)
                {
                    case Engine.File:
                        throw new StandInException("Could not find file '" + _file + "'.", null);
                    case Engine.Oracle:
                        throw new StandInException("ORA-12154: TNS:could not resolve the connect identifier specified", null);
                    default:
                        throw new StandInException("Database server not found", null);
                }
            }

            SqliteConnection inner = new SqliteConnection("Data Source=" + _file + ";FailIfMissing=True");
            inner.Open();
            using (SqliteCommand command = inner.CreateCommand())
            {
                command.CommandText = CatalogViews;
                command.ExecuteNonQuery();
            }
            Inner = inner;
        }

        public override void Close()
        {
            if (Inner != null)
            {
                Inner.Dispose();
                Inner = null;
            }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // Always throws, where DbConnection's ChangeDatabase switches an open connection to
            // another database.
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (Inner == null)
                throw new InvalidOperationException("The connection is not open.");
            // Any requested level other than Unspecified and Serializable is run as ReadCommitted,
            // so the caller's level is not passed on as DbConnection.BeginTransaction passes it to
            // the engine.
            SqliteTransaction inner = isolationLevel == IsolationLevel.Unspecified
                ? Inner.BeginTransaction()
                : Inner.BeginTransaction(isolationLevel == IsolationLevel.Serializable ? IsolationLevel.Serializable : IsolationLevel.ReadCommitted);
            return new StandInTransaction(this, inner);
        }

        protected override DbCommand CreateDbCommand()
        {
            StandInCommand command = new StandInCommand();
            command.Connection = this;
            return command;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Decides the engine played and returns the SQLite file for the connection string.
        /// </summary>
        private string Resolve()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = _connectionString;

            if (builder.ContainsKey("Provider"))
            {
                Engine = Engine.File;
                string file = Value(builder, "Data Source") ?? "";
                return Setting("SqliteStandIn.File." + Path.GetFileName(file)) ?? file;
            }
            if (builder.ContainsKey("ServerName") || builder.ContainsKey("Host"))
            {
                Engine = Engine.Server;
                // Unlike the settings, a relative DatabaseFile is not combined with the program's
                // folder, so File.Exists in Open resolves it against the current directory.
                return Setting("SqliteStandIn.Server." + Value(builder, "ServerName"))
                    ?? Setting("SqliteStandIn.Server." + Value(builder, "Host"))
                    ?? Value(builder, "DatabaseFile")
                    ?? "";
            }
            Engine = Engine.Oracle;
            return Setting("SqliteStandIn.Server." + Value(builder, "Data Source")) ?? "";
        }

        private static string Value(DbConnectionStringBuilder inBuilder, string inKey)
        {
            object value;
            return inBuilder.TryGetValue(inKey, out value) ? Convert.ToString(value) : null;
        }

        private static string Setting(string inKey)
        {
            string value = ConfigurationManager.AppSettings[inKey];
            if (string.IsNullOrEmpty(value))
                return null;
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection _connection;
        internal readonly SqliteTransaction Inner;

        internal StandInTransaction(StandInConnection inConnection, SqliteTransaction inInner)
        {
            _connection = inConnection;
            Inner = inInner;
        }

        protected override DbConnection DbConnection
        {
            // Like the engines' providers: a committed or rolled back transaction has no connection.
            get { return Inner.Connection == null ? null : _connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return Inner.IsolationLevel; }
        }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// An error in the words of the engine played.
    /// </summary>
    public sealed class StandInException : DbException
    {
        public StandInException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
