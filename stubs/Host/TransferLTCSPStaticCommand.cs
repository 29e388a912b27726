// Host command "transfer-ltcsp-static": LTCSP static definitions (TransferLTCSPStatic), one
// version per transaction. Without versions named, an Oracle source shows the version picker and
// any other source gives all its versions.
using System.Collections.Specialized;
using System.Linq;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferLTCSPStaticCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-ltcsp-static"; }
        }

        public override string Usage
        {
            get { return SidesUsage + " [VERSION...]"; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            if (args.Length < 4)
            {
                return UsageError();
            }
            StringCollection versions = new StringCollection();
            versions.AddRange(args.Skip(4).ToArray());
            TransferParameters parameters = new TransferParameters { TransferType = Direction(args[2]) };
            return RunJob(settings, args, 0, false, (source, destination) =>
            {
                TransferLTCSPStatic definitions = new TransferLTCSPStatic(source, destination, parameters);
                return versions.Count > 0 ? definitions.TransferMultipleVersions(versions) : definitions.TransferMultipleVersionsWithSelection();
            });
        }
    }
}
