// Stand-in for ADOX's CatalogClass: Create makes a new, empty
// database file at the connection string's "Data Source" and opens it through the file kind's
// provider (on this machine the SQLite stand-in); it refuses a file that already exists, as Jet
// does.
using System;
using System.Data.Common;
using System.IO;
using Zallenix.Db;

namespace ADOX
{
    public class CatalogClass
    {
        /// <summary>
        /// Creates the database named by the connection string; returns its closed connection.
        /// </summary>
        public object Create(string ConnectString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConnectString;
            string fileName = Convert.ToString(builder["Data Source"]);
            if (File.Exists(fileName))
            {
                throw new IOException("Database already exists.");
            }

            // An empty file is an empty SQLite database; opening it through the file kind's
            // provider checks that the stand-in takes it.
            File.WriteAllBytes(fileName, new byte[0]);
            AccessConnectionInfo connectionInfo = new AccessConnectionInfo();
            connectionInfo.DatabaseFileName = fileName;
            DbConnection connection = new Database(connectionInfo).GetConnection();
            connection.Close();
            return connection;
        }
    }
}
