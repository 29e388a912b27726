/*
 * A logger base type whose Log returns the logger so calls can be chained, plus a file
 * implementation that appends each entry between timestamped banner lines.
 */
namespace Zallenix.Logging
{
    using System.IO;
    using System;

    public abstract class ILogger
    {
        public abstract ILogger Log(string entry);
    }

    public class FileLogger : ILogger
    {
        public string LogName { get; set; }

        public FileLogger(){

        }

        public FileLogger(string logName)
        {
            LogName = logName;
        }

        public override ILogger Log(string entry)
        {
            // The parameterless constructor leaves LogName null, so LogName must be set before the
            // first call.
            if (LogName == null)
            {
                throw new LoggingException("Log file name not set.");
            }

            // AppendText creates the file if it is absent, and the using block closes it after
            // every entry.
            using (StreamWriter w = File.AppendText(LogName)){
                      w.WriteLine("*********" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss:ffff") + "*********");
                      w.WriteLine(entry);
                      w.WriteLine("******************************************");
               
            }

            return this;
        }
    }
}
