// Stand-in for ADOX's CatalogClass (decision 9 of the shared notes): Create makes a new, empty
// database file at the connection string's "Data Source" through the file kind's provider (on
// this machine the SQLite stand-in), and refuses a file that already exists, as Jet does.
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

            AccessConnectionInfo connectionInfo = new AccessConnectionInfo();
            connectionInfo.DatabaseFileName = fileName;
            Database database = new Database(connectionInfo);
            DbConnection connection = database.GetConnection();
            try
            {
                // Writing the header makes the file a database even before it holds a table.
                database.Execute(connection, "PRAGMA user_version = 0", System.Data.CommandType.Text);
            }
            finally
            {
                connection.Close();
            }
            return connection;
        }
    }
}
