// Host command "mds30 STATE FACID NAME CCN": opens the MDS 3.0 assessment viewer (Zallenix.MDS30
// MainForm) for one facility, on the database of the settings file; a new database file gets the
// viewer's schema (mds30.sql).
using System;
using System.Windows.Forms;

namespace Zallenix.Host
{
    class Mds30Command : IHostCommand
    {
        public string Name
        {
            get { return "mds30"; }
        }

        public string Usage
        {
            get { return "STATE FACID NAME CCN"; }
        }

        public int Run(HostSettings settings, string[] args)
        {
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: mds30 " + Usage);
                return 2;
            }
            settings.SetUpAppData("mds30.sql");
            Application.Run(new Zallenix.MDS30.MainForm(args[0], args[1], args[2], args[3]));
            return 0;
        }
    }
}
