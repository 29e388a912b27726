// Host command "transfer-regs-national": national regulation sets (the ASP_REGLTN_* tables of the
// source) into a database's regulation tables (TransferRegsNational). Each set is named by its
// four-character ID followed by its version, e.g. R0013.02.
using System.Collections.Specialized;
using System.Linq;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferRegsNationalCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-regs-national"; }
        }

        public override string Usage
        {
            get { return SidesUsage + " [patch] IDVERSION..."; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            bool patch = args.Length > 4 && args[4] == "patch";
            if (args.Length < (patch ? 6 : 5))
            {
                return UsageError();
            }
            StringCollection sets = new StringCollection();
            sets.AddRange(args.Skip(patch ? 5 : 4).ToArray());
            TransferRegsParameters parameters = new TransferRegsParameters { Patch = patch, TransferType = Direction(args[2]) };
            return RunJob(settings, args, 0, false, (source, destination) => new TransferRegsNational(source, destination, parameters).TransferMultipleRegs(sets));
        }
    }
}
