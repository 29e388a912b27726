// Host command "transfer-schema": creates the transfer schema in a new application database, or
// upgrades an existing one (MetaDataStructure.UpgradeSchema), then loads the metadata's reference
// data (MetaDataStructure.UpdateData).
using System;
using Zallenix.Core;
using Zallenix.Db;
using Zallenix.Transfer;

namespace Zallenix.Host
{
    class TransferSchemaCommand : IHostCommand
    {
        public string Name
        {
            get { return "transfer-schema"; }
        }

        public string Usage
        {
            get { return ""; }
        }

        public int Run(HostSettings settings, string[] args)
        {
            bool isNew;
            Database database = TransferSetup.SetUp(settings, out isNew);
            try
            {
                MetaDataStructure metadata = MetaDataStructure.GetInstance();
                metadata.UpgradeSchema(database, isNew);
                metadata.UpdateData(database, AppData.Instance.ApplicationVersion);
            }
            catch (Exception e)
            {
                TransferParent.ShowUserFriendlyException(e);
                return 1;
            }
            Console.WriteLine((isNew ? "Created" : "Upgraded") + " the schema of " + settings.DatabaseFile);
            return 0;
        }
    }
}
