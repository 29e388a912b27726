// Starts the Information Service stand-in with the settings of its .config and runs until stopped.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Threading;

namespace InformationService
{
    public static class Program
    {
        public static void Main()
        {
            var settings = ConfigurationManager.AppSettings;
            var databases = settings.AllKeys.Where(k => k.StartsWith("Database:"))
                .ToDictionary(k => k.Substring("Database:".Length), k => settings[k]);
            var service = new LocatorService(IPAddress.Parse(settings["Address"] ?? "127.0.0.1"),
                int.Parse(settings["Port"] ?? "910"), settings["WorkstationName"] ?? Environment.MachineName,
                settings["LoginName"] ?? "", databases);
            service.Start();
            Console.WriteLine("Information Service stand-in listening; " + databases.Count + " database(s).");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
