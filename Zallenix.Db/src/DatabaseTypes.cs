namespace Zallenix.Db
{
    /// <summary>
    /// The kinds of database the code tests for. Names of one kind share one value, so a test
    /// under any of them holds for every database of that kind.
    /// </summary>
    public enum DatabaseTypes
    {
        // File databases (Access/Jet files, the SQLite sync file)
        Access = 1,
        ACCESS = Access,
        AccessLocal = Access,
        MSAccess = Access,
        MsAccess = Access,
        SQLITE = Access,
        Firebird = Access,

        // Database servers (Sybase SQL Anywhere / ASE, SQL Server)
        Sybase = 2,
        SybaseASA = Sybase,
        ASE = Sybase,
        SQLSERVER = Sybase,
        SQL_SERVER = Sybase,
        SQLServer = Sybase,
        SqlServer = Sybase,
        MSSQLServer = Sybase,

        // Oracle servers
        Oracle = 3,
        ORACLE = Oracle,
        OracleDataAccess = Oracle,
        DatabaseEngine = Oracle,

        DisplayOnly = 4,
        StagingEngine = 5,
        Informix = 6,
        InformixODBC = 7,
        DB2 = 8,
        ODBC = 9
    }
}
