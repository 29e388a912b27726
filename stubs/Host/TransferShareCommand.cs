// Host command "transfer-share": LTCSP team data sharing as Bravilio.NH's data transfer screen
// runs it (DataTransferViewModel.NgsTransfer): the data of one team member moves between this
// surveyor's database and a sync file or another surveyor's database (TransferNGSDiscrete).
//   transfer-share EVENTID STAFFID LEADERID SOURCETYPE SOURCE DESTTYPE DEST toleader|tomember
// The signed-in surveyor is the settings' StaffID; types are mydb, file, servername, serverip.
using System;
using Zallenix.Core;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferShareCommand : TransferJobCommand
    {
        public override string Name
        {
            get { return "transfer-share"; }
        }

        public override string Usage
        {
            get { return "EVENTID STAFFID LEADERID " + SidesUsage + " toleader|tomember"; }
        }

        public override int Run(HostSettings settings, string[] args)
        {
            if (args.Length != 8 || (args[7] != "toleader" && args[7] != "tomember"))
            {
                return UsageError();
            }
            string eventID = args[0], staffID = args[1], leaderID = args[2];
            string sourceType = args[3], destinationType = args[5];
            bool toLeader = args[7] == "toleader";

            return RunJob(settings, args, 3, false, (source, destination) =>
            {
                string loginID = AppData.Instance.StaffID;
                bool isLeader = loginID == leaderID;
                if (destinationType == "file" && !TransferNGSDiscrete.StampTransferFile(destination, loginID, isLeader ? "1" : "0"))
                {
                    Console.Error.WriteLine("Unable to write staff data to sync file.");
                }

                TransferNGSDiscrete sharing = new TransferNGSDiscrete(source, destination);
                sharing.isLeader = isLeader;
                if (sourceType != "file")
                {
                    sharing.SetSourceStaff(staffID, staffID == leaderID);
                }
                if (!sharing.TransferAll(eventID, staffID, loginID, toLeader))
                {
                    Console.Error.WriteLine("Transfer not complete for " + staffID + ".");
                    return false;
                }
                return true;
            });
        }
    }
}
