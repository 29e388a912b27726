// Host command "transfer-share": LTCSP team data sharing as Bravilio.NH's data transfer screen
// runs it (DataTransferViewModel.NgsTransfer): the data of one team member moves between this
// surveyor's database and a sync file or another surveyor's database (TransferNGSDiscrete).
//   transfer-share EVENTID STAFFID LEADERID SOURCETYPE SOURCE DESTTYPE DEST toleader|tomember
// The signed-in surveyor is the settings' StaffID; types are mydb, file, servername, serverip.
using System;
using Zallenix.Core;
using Zallenix.Db;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferShareCommand : IHostCommand
    {
        public string Name
        {
            get { return "transfer-share"; }
        }

        public string Usage
        {
            get { return "EVENTID STAFFID LEADERID SOURCETYPE SOURCE DESTTYPE DEST toleader|tomember"; }
        }

        public int Run(HostSettings settings, string[] args)
        {
            if (args.Length != 8 || (args[7] != "toleader" && args[7] != "tomember"))
            {
                Console.Error.WriteLine("usage: transfer-share " + Usage);
                return 2;
            }
            string eventID = args[0], staffID = args[1], leaderID = args[2];
            string sourceType = args[3], destinationType = args[5];
            bool toLeader = args[7] == "toleader";

            bool isNew;
            TransferSetup.SetUp(settings, out isNew);
            string loginID = AppData.Instance.StaffID;
            bool isLeader = loginID == leaderID;

            TransferDatasource source = null;
            TransferDatasource destination = null;
            try
            {
                source = TransferSetup.Datasource(sourceType, args[4], false);
                destination = TransferSetup.Datasource(destinationType, args[6], true);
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
                    return 1;
                }
                if (destinationType == "file") destination.Write();
                if (sourceType == "file") source.Write();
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
                if (destination != null) destination.Dispose();
            }
        }
    }
}
