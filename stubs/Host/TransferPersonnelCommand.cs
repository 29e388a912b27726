// Host command "transfer-personnel": surveyor records between a laptop's database and the ACO
// database (TransferPersonnel):
//   all    every surveyor of the source (a database file to Oracle only)
//   staff  the surveyors named by staff ID (Oracle to a database file, or the other way)
//   synch  refreshes the surveyors already in the destination from the source (not into Oracle)
using System.Collections.Specialized;
using System.Linq;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferPersonnelCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-personnel"; }
        }

        public override string Usage
        {
            get { return "all|staff|synch " + SidesUsage + " [STAFFID...]"; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            if (args.Length < 5 || (args[0] == "staff") != (args.Length > 5) || !new[] { "all", "staff", "synch" }.Contains(args[0]))
            {
                return UsageError();
            }
            TransferParameters parameters = new TransferParameters { TransferType = Direction(args[3]) };
            return RunJob(settings, args, 1, false, (source, destination) =>
            {
                TransferPersonnel personnel = new TransferPersonnel(source, destination, parameters);
                switch (args[0])
                {
                    case "all":
                        return personnel.TransferAll();
                    case "staff":
                        StringCollection staffIDs = new StringCollection();
                        staffIDs.AddRange(args.Skip(5).ToArray());
                        return personnel.TransferByStaffID(staffIDs);
                    default:
                        return personnel.SynchPersonnel();
                }
            });
        }
    }
}
