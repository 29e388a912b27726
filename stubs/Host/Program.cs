// Stand-in for the native desktop host program. It reads a small
// settings file (AppID, application version, database kind and file), sets up AppData, and runs
// one typed command that creates the real classes and sets them going.
//   mono Host.exe [-settings FILE] COMMAND ARGUMENTS...
// Each command is a class of its own file, listed once in Commands below.
using System;
using System.Linq;

namespace Zallenix.Host
{
    static class Program
    {
        /// <summary>The commands the host knows, one line each.</summary>
        static readonly IHostCommand[] Commands =
        {
            new Mds30Command(),
            new TransferSchemaCommand(),
            new TransferSurveyCommand(),
            new TransferShareCommand(),
            new TransferPersonnelCommand(),
            new TransferRegsCommand(),
            new TransferRegsNationalCommand(),
            new TransferLettersCommand(),
            new TransferContentLibCommand(),
            new TransferDBPatchCommand(),
            new TransferLTCSPStaticCommand(),
            new Transfer95Command(),
            new TransferAssessmentCommand(),
        };

        [STAThread]
        static int Main(string[] args)
        {
            string settingsFile = "host.settings";
            int first = 0;
            if (args.Length >= 2 && args[0] == "-settings")
            {
                settingsFile = args[1];
                first = 2;
            }

            IHostCommand command = args.Length > first ? Commands.FirstOrDefault(c => c.Name == args[first]) : null;
            if (command == null)
            {
                Console.Error.WriteLine("usage: Host.exe [-settings FILE] COMMAND ARGUMENTS...");
                foreach (IHostCommand c in Commands)
                {
                    Console.Error.WriteLine("  " + c.Name + " " + c.Usage);
                }
                return 2;
            }

            string[] rest = args.Skip(first + 1).ToArray();
            HostSettings settings = HostSettings.Load(settingsFile);
            return command.Run(settings, rest);
        }
    }

    /// <summary>One typed command of the host.</summary>
    interface IHostCommand
    {
        /// <summary>The first argument that selects it.</summary>
        string Name { get; }

        /// <summary>Its arguments, for the usage text.</summary>
        string Usage { get; }

        /// <summary>Runs it; returns the process exit code.</summary>
        int Run(HostSettings settings, string[] args);
    }
}
