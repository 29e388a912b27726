// Host command "transfer-contentlib": the whole content library (TransferContentLib.TransferAll).
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferContentLibCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-contentlib"; }
        }

        public override string Usage
        {
            get { return SidesUsage; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            if (args.Length != 4)
            {
                return UsageError();
            }
            TransferParameters parameters = new TransferParameters { TransferType = Direction(args[2]) };
            return RunJob(settings, args, 0, false, (source, destination) => new TransferContentLib(source, destination, parameters).TransferAll());
        }
    }
}
