// The host's part around 005's other transfer jobs (personnel, regulation sets, national
// regulations, letters, content library, database patches, LTCSP static definitions, the 9.5
// import), shared by their commands: the host is set up as for every transfer (TransferSetup),
// the two sides named on the command line are opened, the job runs, then the file sides are
// written and both sides disposed, as 002 does. A side is two arguments, TYPE NAME:
//   mydb -          the application database of the settings
//   file PATH       a transfer file (.mdb, or .zip holding transfer.mdb/regtx.mdb); a destination
//                   file that does not exist yet is made new
//   dbfile PATH     a database file (Access kind), e.g. another laptop's or a 9.5 database
//   servername NAME, serverip IP   a database server (Sybase kind)
//   oracle NAME     an Oracle database (the central ACO database)
// Servers are SQLite files that Host.exe.config maps their names to ("SqliteStandIn.Server.NAME").
using System;
using System.IO;
using Zallenix.Core;
using Zallenix.Db;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    abstract class TransferJobCommand : IHostCommand
    {
        public const string SidesUsage = "SOURCETYPE SOURCE DESTTYPE DEST";

        public abstract string Name { get; }

        public abstract string Usage { get; }

        public abstract int Run(HostSettings settings, string[] args);

        protected int UsageError()
        {
            Console.Error.WriteLine("usage: " + Name + " " + Usage);
            return 2;
        }

        /// <summary>The direction a job's messages name: into the application database is an import.</summary>
        protected static GeneralTransferType Direction(string inDestinationType)
        {
            return inDestinationType == "mydb" ? GeneralTransferType.Import : GeneralTransferType.XPORT;
        }

        protected static TransferDatasource Side(string inType, string inName, bool inDestination)
        {
            switch (inType)
            {
                case "dbfile":
                    return TransferDatasource.InstantiateFromDatabase(new Database(new AccessConnectionInfo { DatabaseFileName = Path.GetFullPath(inName) }));
                case "oracle":
                    return TransferDatasource.InstantiateFromDatabase(new Database(new OracleConnectionInfo { ServerName = inName }));
                default:
                    return TransferSetup.Datasource(inType, inName, inDestination);
            }
        }

        /// <summary>
        /// Sets the host up and runs the job on the sides args[at..at+3] (one side args[at..at+1]
        /// serving as both when inOneSide); exit code 0 when the job reports success.
        /// </summary>
        protected static int RunJob(HostSettings settings, string[] args, int at, bool inOneSide, Func<TransferDatasource, TransferDatasource, bool> job)
        {
            bool isNew;
            TransferSetup.SetUp(settings, out isNew);
            TransferDatasource source = null;
            TransferDatasource destination = null;
            try
            {
                source = Side(args[at], args[at + 1], inOneSide);
                destination = inOneSide ? source : Side(args[at + 2], args[at + 3], true);
                if (!job(source, destination))
                {
                    Console.Error.WriteLine("Transfer not complete.");
                    return 1;
                }
                destination.Write();
                if (!inOneSide) source.Write();
                Console.WriteLine("Transferred");
                return 0;
            }
            catch (Exception e)
            {
                TransferParent.HideStatus();
                ExceptionReporter.Show("Error while Transfering", e);
                return 1;
            }
            finally
            {
                if (source != null) source.Dispose();
                if (destination != null && !inOneSide) destination.Dispose();
            }
        }
    }
}
