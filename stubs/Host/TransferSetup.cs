// The host's part before a transfer job, shared by the transfer
// commands: AppData as the desktop program sets it, the application database of the kind the
// settings name, and the transfer metadata file in the data path. Settings it reads besides those
// of HostSettings:
//   DatabaseKind  Access (a database file) or Sybase (the laptop's database server)
//   ServerName    the server's name for DatabaseKind=Sybase (default LOCALSRV)
//   StaffID       the signed-in surveyor (AppData.StaffID)
//   DataPath      the folder of metadata.mdb (default: the database file's folder)
using System;
using System.IO;
using Zallenix.Core;
using Zallenix.Db;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    static class TransferSetup
    {
        /// <summary>
        /// Sets AppData up and returns the application database; a database file that does not
        /// exist yet is made with the application's own tables (transfer.sql), and isNew tells so.
        /// </summary>
        public static Database SetUp(HostSettings settings, out bool isNew)
        {
            AppData.Instance.AppID = settings["AppID"];
            AppData.Instance.ApplicationVersion = new BravilioVersion(settings["ApplicationVersion"]);
            AppData.Instance.StaffID = settings["StaffID"] ?? "";
            AppData.Instance.DataPath = settings["DataPath"] != null
                ? Path.GetFullPath(settings["DataPath"])
                : Path.GetDirectoryName(settings.DatabaseFile);

            DatabaseTypes kind = (DatabaseTypes)Enum.Parse(typeof(DatabaseTypes), settings["DatabaseKind"] ?? "Access", true);
            ConnectionInfo connectionInfo;
            if (kind == DatabaseTypes.Sybase)
            {
                connectionInfo = new SybaseConnectionInfo { ServerName = settings["ServerName"] ?? "LOCALSRV", DatabaseFileName = settings.DatabaseFile };
            }
            else
            {
                connectionInfo = new AccessConnectionInfo { DatabaseFileName = settings.DatabaseFile };
            }
            Database database = new Database(connectionInfo);
            isNew = HostSettings.CreateDatabaseFile(database, settings.DatabaseFile, "transfer.sql");
            AppData.Instance.Database = database;

            // metadata.mdb is made from the shipped script when the data path lacks it.
            Database metadata = MetaDataStructure.GetMetadataDatabase();
            HostSettings.CreateDatabaseFile(metadata, ((AccessConnectionInfo)metadata.ConnectionInfo).DatabaseFileName, "metadata.sql");
            return database;
        }

        /// <summary>
        /// A side of a transfer as 002's data sharing names it: "mydb" (the application database),
        /// "file" (a transfer file; a destination file is new), "servername" or "serverip" (a
        /// surveyor's database server, which the .config maps to a file).
        /// </summary>
        public static TransferDatasource Datasource(string inType, string inName, bool inDestination)
        {
            switch (inType)
            {
                case "mydb":
                    return TransferDatasource.InstantiateFromDatabase(AppData.Instance.Database);
                case "file":
                    return new TransferFileDatasource(Path.GetFullPath(inName), inDestination);
                case "servername":
                    return TransferDatasource.InstantiateFromDatabase(new Database(new SybaseConnectionInfo { ServerName = inName }));
                case "serverip":
                    return TransferDatasource.InstantiateFromDatabase(new Database(new SybaseConnectionInfo { ServerIP = inName }));
                default:
                    throw new ArgumentException("unknown datasource type " + inType);
            }
        }
    }
}
