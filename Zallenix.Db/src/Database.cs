using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace Zallenix.Db
{
    /// <summary>
    /// One database: opens connections through the ADO.NET provider of its kind and runs SQL on
    /// them. The provider's invariant name for each kind is the appSetting
    /// "Zallenix.Db.Provider.Sybase", "Zallenix.Db.Provider.Access" or "Zallenix.Db.Provider.Oracle"
    /// of the program; without one the kind's usual provider is asked for.
    /// </summary>
    public class Database
    {
        private readonly ConnectionInfo _connectionInfo;
        private DbProviderFactory _providerFactory;

        public Database(ConnectionInfo inConnectionInfo)
        {
            _connectionInfo = inConnectionInfo;
        }

        public DatabaseTypes DatabaseType
        {
            get { return _connectionInfo.DatabaseType; }
        }

        public ConnectionInfo ConnectionInfo
        {
            get { return _connectionInfo; }
        }

        /// <summary>
        /// The invariant name of the provider this database's kind uses.
        /// </summary>
        public string ProviderName
        {
            get
            {
                string kind;
                string usual;
                switch (DatabaseType)
                {
                    case DatabaseTypes.Access:
                        kind = "Access";
                        usual = "System.Data.OleDb";
                        break;
                    case DatabaseTypes.Oracle:
                        kind = "Oracle";
                        usual = "System.Data.OracleClient";
                        break;
                    default:
                        kind = "Sybase";
                        usual = "iAnywhere.Data.SQLAnywhere";
                        break;
                }
                string setting = ConfigurationManager.AppSettings["Zallenix.Db.Provider." + kind];
                return string.IsNullOrEmpty(setting) ? usual : setting;
            }
        }

        public DbProviderFactory ProviderFactory
        {
            get
            {
                if (_providerFactory == null)
                    _providerFactory = DbProviderFactories.GetFactory(ProviderName);
                return _providerFactory;
            }
        }

        public string QuotePrefix
        {
            get { return DatabaseType == DatabaseTypes.Access ? "[" : "\""; }
        }

        public string QuoteSuffix
        {
            get { return DatabaseType == DatabaseTypes.Access ? "]" : "\""; }
        }

        /// <summary>
        /// Returns a new, open connection; the caller disposes it.
        /// </summary>
        public DbConnection GetConnection()
        {
            DbConnection connection = ProviderFactory.CreateConnection();
            try
            {
                connection.ConnectionString = _connectionInfo.ConnectionString;
                connection.Open();
            }
            catch
            {
                connection.Dispose();
                throw;
            }
            return connection;
        }

        /// <summary>
        /// Runs the query on a connection of its own and returns the rows in a detached table.
        /// </summary>
        public DataTable GetDataTable(string inSql, CommandType inCommandType)
        {
            using (DbConnection connection = GetConnection())
            {
                return GetDataTable(connection, inSql, inCommandType);
            }
        }

        public DataTable GetDataTable(DbConnection inConnection, string inSql, CommandType inCommandType)
        {
            DataTable table = new DataTable();
            using (DbCommand command = GetCommand(inConnection, inSql, inCommandType))
            using (DbDataAdapter adapter = GetDataAdapter(command))
            {
                adapter.Fill(table);
            }
            return table;
        }

        public void Execute(string inSql, CommandType inCommandType)
        {
            using (DbConnection connection = GetConnection())
            {
                Execute(connection, inSql, inCommandType);
            }
        }

        public void Execute(DbConnection inConnection, string inSql, CommandType inCommandType)
        {
            using (DbCommand command = GetCommand(inConnection, inSql, inCommandType))
            {
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A command of the connection's provider; for a stored procedure inSql is its name.
        /// </summary>
        public DbCommand GetCommand(DbConnection inConnection, string inSql, CommandType inCommandType)
        {
            DbCommand command = inConnection.CreateCommand();
            command.CommandText = inSql;
            command.CommandType = inCommandType;
            return command;
        }

        public DbDataAdapter GetDataAdapter()
        {
            return ProviderFactory.CreateDataAdapter();
        }

        public DbDataAdapter GetDataAdapter(DbCommand inSelectCommand)
        {
            DbDataAdapter adapter = GetDataAdapter();
            adapter.SelectCommand = inSelectCommand;
            return adapter;
        }

        public DbDataReader GetDataReader(DbCommand inCommand)
        {
            return inCommand.ExecuteReader();
        }

        /// <summary>
        /// A parameter of this database's provider; the name carries no prefix.
        /// </summary>
        public DbParameter GetParameter(string inName)
        {
            DbParameter parameter = ProviderFactory.CreateParameter();
            parameter.ParameterName = inName;
            return parameter;
        }

        public DbParameter GetParameter(string inName, object inValue)
        {
            DbParameter parameter = GetParameter(inName);
            parameter.Value = inValue;
            return parameter;
        }
    }
}
