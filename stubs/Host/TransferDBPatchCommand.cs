// Host command "transfer-dbpatch": installs a patch file (TransferDBPatch). The file must hold
// patches for the running version (CheckPatchFileVersion); its DBPATCH rows of that version (all
// versions with "all") are copied into the destination; on a database server the new patches'
// scripts then run there and the file's regulation sets patch the destination's.
using System;
using Zallenix.Core;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferDBPatchCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-dbpatch"; }
        }

        public override string Usage
        {
            get { return "PATCHFILE DESTTYPE DEST [all]"; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            if (args.Length < 3 || args.Length > 4 || (args.Length == 4 && args[3] != "all"))
            {
                return UsageError();
            }
            string[] sides = { "file", args[0], args[1], args[2] };
            return RunJob(settings, sides, 0, false, (source, destination) =>
            {
                TransferDBPatch patch = new TransferDBPatch(source, destination, new TransferDBPatchParameters());
                if (!patch.CheckPatchFileVersion(AppData.Instance.ApplicationVersion))
                {
                    Console.Error.WriteLine("The patch file holds no patches for version " + AppData.Instance.ApplicationVersion.FormatVersion() + ".");
                    return false;
                }
                return patch.TransferCurrentDBPatch(AppData.Instance.ApplicationVersion, args.Length == 4);
            });
        }
    }
}
