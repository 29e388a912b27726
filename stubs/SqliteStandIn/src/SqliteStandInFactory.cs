// Stand-in: the provider factory of the SQLite stand-in for the database servers
// and files the code was written for. Registered in a program's .config under
// <system.data><DbProviderFactories>; Zallenix.Db asks for it by the invariant name its
// "Zallenix.Db.Provider.<kind>" settings give.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqliteStandIn
{
    public sealed class SqliteStandInFactory : DbProviderFactory
    {
        public static readonly SqliteStandInFactory Instance = new SqliteStandInFactory();

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand();
        }

        public override DbDataAdapter CreateDataAdapter()
        {
            return new StandInDataAdapter();
        }

        public override DbParameter CreateParameter()
        {
            return new SqliteParameter();
        }

        public override DbCommandBuilder CreateCommandBuilder()
        {
            return new StandInCommandBuilder();
        }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder()
        {
            return new DbConnectionStringBuilder();
        }
    }
}
