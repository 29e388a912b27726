/*
 * Keeps the program's log locally: entries are appended to LTC.<date>.log in the working folder
 * (the files the "email server logs" command offers), one line per entry:
 * date|module|level|sub module|message. Reading returns the entries of a module and sub module.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Bravilio.NH.Model;

namespace Bravilio.NH.Service {
    /// <summary>
    /// All instances share one static lock, so appends and reads made through any instance in this
    /// process never interleave.
    /// </summary>
    internal class NgsLogService : INgsLogService {
        private static readonly object _s_lock = new object();

        /// <summary>
        /// The yyyyMMdd stamp is fixed-width and culture-invariant, so sorting the file names as
        /// text puts the daily files in date order, which getLogMessages relies on.
        /// </summary>
        private static string LogFileName(DateTime inDate) {
            return Path.Combine(Environment.CurrentDirectory, "LTC." + inDate.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + ".log");
        }

        /// <summary>
        /// Stamps the caller's LogFields with the current time and writes the level argument as its
        /// integer value; lvl on the fields is not what gets written. Returns false only for I/O or
        /// access failures; other exceptions reach the caller.
        /// </summary>
        public bool log(NgsLogging.LogLevel inLogLevel, NgsLogging.LogFields inLogThis) {
            DateTime now = DateTime.Now;
            inLogThis.logDateString = now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            string line = string.Join("|", inLogThis.logDateString, inLogThis.mod, ((int)inLogLevel).ToString(CultureInfo.InvariantCulture),
                Clean(inLogThis.subMod), Clean(inLogThis.message));
            try {
                lock (_s_lock) {
                    // Each entry goes to the file for its own day; AppendAllText creates that file
                    // if it does not exist yet.
                    File.AppendAllText(LogFileName(now), line + Environment.NewLine);
                }
                return true;
            } catch (IOException) {
                return false;
            } catch (UnauthorizedAccessException) {
                return false;
            }
        }

        public bool serverFileLog(NgsLogging.LogLevel inLogLevel, string message) {
            // mod is not set here, so a server entry is written with whatever default that field
            // holds.
            return log(inLogLevel, new NgsLogging.LogFields { lvl = (int)inLogLevel, subMod = "Server", message = message });
        }

        /// <summary>
        /// Scans every daily file in file-name order, so results come out oldest first. Matching on
        /// mod is exact, and a null inSubMod matches any sub module.
        /// </summary>
        public NgsLogging.LogFields[] getLogMessages(string inMod, string inSubMod) {
            var result = new List<NgsLogging.LogFields>();
            lock (_s_lock) {
                foreach (var file in Directory.GetFiles(Environment.CurrentDirectory, "LTC.*.log").OrderBy(f => f)) {
                    foreach (var line in File.ReadAllLines(file)) {
                        // The limit of five keeps any further '|' inside the message field.
                        var parts = line.Split(new[] { '|' }, 5);
                        // A line with fewer than five fields is skipped; a level field that is not
                        // an integer makes int.Parse throw.
                        if (parts.Length < 5 || parts[1] != inMod || (inSubMod != null && parts[3] != inSubMod))
                            continue;
                        result.Add(new NgsLogging.LogFields {
                            logDateString = parts[0], mod = parts[1],
                            lvl = int.Parse(parts[2], CultureInfo.InvariantCulture), subMod = parts[3], message = parts[4]
                        });
                    }
                }
            }
            return result.ToArray();
        }

        /// <summary>
        /// Maps null to "", turns line breaks into spaces so an entry stays on one line, and turns
        /// '|' into '/' so the field split holds, e.g. "a|b\nc" becomes "a/b c".
        /// </summary>
        private static string Clean(string inText) {
            return (inText ?? "").Replace("\r", " ").Replace("\n", " ").Replace("|", "/");
        }
    }
}
