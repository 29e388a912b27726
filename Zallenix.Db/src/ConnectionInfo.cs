using System.Data.Common;

namespace Zallenix.Db
{
    /// <summary>
    /// Where a database is and how to sign in to it. The subclass decides the kind of database
    /// and the connection string handed to that kind's provider.
    /// </summary>
    public abstract class ConnectionInfo
    {
        public string ServerName;

        internal abstract DatabaseTypes DatabaseType { get; }

        internal abstract string ConnectionString { get; }

        protected static void Append(DbConnectionStringBuilder inBuilder, string inKey, string inValue)
        {
            if (!string.IsNullOrEmpty(inValue))
                inBuilder[inKey] = inValue;
        }
    }

    /// <summary>
    /// A Sybase SQL Anywhere server, found by name or IP. New instances take the default user,
    /// password and certificate file.
    /// </summary>
    public class SybaseConnectionInfo : ConnectionInfo
    {
        public static string DefaultUserId;
        public static string DefaultPassword;
        public static string DefaultCertFileName;

        public string UserId = DefaultUserId;
        public string Password = DefaultPassword;
        public string DatabaseFileName;
        public string CertFileName = DefaultCertFileName;
        public string ServerIP;

        internal override DatabaseTypes DatabaseType
        {
            get { return DatabaseTypes.Sybase; }
        }

        internal override string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                Append(builder, "UserID", UserId);
                Append(builder, "Password", Password);
                Append(builder, "ServerName", ServerName);
                Append(builder, "DatabaseFile", DatabaseFileName);
                Append(builder, "Host", ServerIP);
                if (!string.IsNullOrEmpty(CertFileName))
                    builder["Encryption"] = "TLS(trusted_certificates=" + CertFileName + ")";
                return builder.ConnectionString;
            }
        }
    }

    /// <summary>
    /// An Access (Jet) database file.
    /// </summary>
    public class AccessConnectionInfo : ConnectionInfo
    {
        public string DatabaseFileName;

        internal override DatabaseTypes DatabaseType
        {
            get { return DatabaseTypes.Access; }
        }

        internal override string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder["Provider"] = "Microsoft.Jet.OLEDB.4.0";
                Append(builder, "Data Source", DatabaseFileName);
                return builder.ConnectionString;
            }
        }
    }

    /// <summary>
    /// An Oracle server named by its service (TNS) name.
    /// </summary>
    public class OracleConnectionInfo : ConnectionInfo
    {
        public string UserId;
        public string Password;

        internal override DatabaseTypes DatabaseType
        {
            get { return DatabaseTypes.Oracle; }
        }

        internal override string ConnectionString
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                Append(builder, "Data Source", ServerName);
                Append(builder, "User Id", UserId);
                Append(builder, "Password", Password);
                return builder.ConnectionString;
            }
        }
    }
}
