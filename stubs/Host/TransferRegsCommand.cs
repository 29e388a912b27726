// Host command "transfer-regs": regulation sets (TransferRegs):
//   transfer SIDES REGSETID...      the sets named (each in its own transaction)
//   patch SIDES                     every set of a patch file; a set whose version does not end
//                                   in .00 patches the destination's copy
//   allowed SIDES REGSETID...       the facility types allowed for the sets named
//   duplicate TYPE NAME OLD NEW     copies a set under a new ID within one database
//   check TYPE NAME REGSETID        whether the database holds the set as a federal set
using System;
using System.Collections.Specialized;
using System.Linq;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferRegsCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-regs"; }
        }

        public override string Usage
        {
            get { return "transfer|allowed " + SidesUsage + " REGSETID... | patch " + SidesUsage + " | duplicate TYPE NAME OLDID NEWID | check TYPE NAME REGSETID"; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            string job = args.Length > 0 ? args[0] : "";
            StringCollection regsetIDs = new StringCollection();
            regsetIDs.AddRange(args.Skip(5).ToArray());
            TransferRegsParameters parameters = new TransferRegsParameters();
            if (job == "transfer" && args.Length > 5)
                return RunJob(settings, args, 1, false, (source, destination) => new TransferRegs(source, destination, parameters).TransferMultipleRegs(regsetIDs));
            if (job == "allowed" && args.Length > 5)
                return RunJob(settings, args, 1, false, (source, destination) => new TransferRegs(source, destination, parameters).TransferAllowedRegsTable(regsetIDs));
            if (job == "patch" && args.Length == 5)
                return RunJob(settings, args, 1, false, (source, destination) => new TransferRegs(source, destination, parameters).TransferMultipleRegs());
            if (job == "duplicate" && args.Length == 5)
                return RunJob(settings, args, 1, true, (source, destination) => new TransferRegs(source, destination, parameters).DuplicateRegSet(args[3], args[4]));
            if (job == "check" && args.Length == 4)
                return RunJob(settings, args, 1, true, (source, destination) =>
                {
                    Console.WriteLine(new TransferRegs(source, destination, parameters).CheckReg(args[3]) ? "federal" : "not federal");
                    return true;
                });
            return UsageError();
        }
    }
}
