// Host command "transfer-95": loads a Bravilio Survey Explorer 9.5 database (a database file whose
// DBINFO.VERSION is V.9.5.0, with its Photos folder beside it) into the Oracle database
// (Transfer95DB.Import). The import writes into Oracle only.
using System.IO;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class Transfer95Command : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-95"; }
        }

        public override string Usage
        {
            get { return "DATABASEFILE ORACLENAME"; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            if (args.Length != 2)
            {
                return UsageError();
            }
            string[] sides = { "dbfile", args[0], "oracle", args[1] };
            return RunJob(settings, sides, 0, false, (source, destination) =>
            {
                Transfer95DB import = new Transfer95DB(source, destination);
                // The folder of the 9.5 database, ending with a separator.
                import.DBPath = Path.GetDirectoryName(Path.GetFullPath(args[0])) + Path.DirectorySeparatorChar;
                return import.Import();
            });
        }
    }
}
