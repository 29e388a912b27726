// Host command "transfer-letters": letter templates (TransferLetters). With letter IDs, those
// letters (from the state database to Oracle, or from Oracle to a database file); without, every
// letter between any two databases.
using System.Collections.Specialized;
using System.Linq;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferLettersCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-letters"; }
        }

        public override string Usage
        {
            get { return SidesUsage + " [LETTERID...]"; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            if (args.Length < 4)
            {
                return UsageError();
            }
            StringCollection letterIDs = new StringCollection();
            letterIDs.AddRange(args.Skip(4).ToArray());
            TransferParameters parameters = new TransferParameters { TransferType = Direction(args[2]) };
            return RunJob(settings, args, 0, false, (source, destination) =>
            {
                TransferLetters letters = new TransferLetters(source, destination, parameters);
                return letterIDs.Count > 0 ? letters.TransferByLetterID(letterIDs) : letters.TransferAllLetters();
            });
        }
    }
}
