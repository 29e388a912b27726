/*
 * Appends timestamped entries to the log at LogName by building the text in a fresh temporary
 * directory and handing it to ZipFile.Zip with a version-2 encryption type. When the existing log
 * is small enough, it is first passed to ZipFile.Unzip so the new entry follows the earlier ones.
 * Any failure surfaces as a LoggingException.
 */
using System;
using Zallenix.Logging;

namespace Zallenix.Core
{
  public class EncryptedFileLogger : ILogger
  {

    /// <summary>
    /// Size limit in bytes. A log of 1,100,000 bytes exceeds it, so it is renamed aside and the new
    /// archive starts with only the current entry.
    /// </summary>
    const long MAX_LOG_FILE_LENGTH = 1024000;

    public string LogName { get; set; }

    public EncryptedFileLogger(string logName)
    {
      this.LogName = logName;
    }

    /// <summary>
    /// Log the entry, or throw a LoggingException.
    /// </summary>
    /// <param name="entry"></param>
    public override ILogger Log(string entry)
    {
      if (this.LogName == null)
      {
        throw new LoggingException("Log file name not set.");
      }

      try
      {
        using TemporaryDirectory tmpLocation = new TemporaryDirectory();
        System.IO.FileInfo fi;

        string simpleName = System.IO.Path.GetFileName(this.LogName);
        string tempFileName = System.IO.Path.Combine(tmpLocation.Path, simpleName);
        if (System.IO.File.Exists(tempFileName))
        {
          System.IO.File.Delete(tempFileName);
        }
        if (System.IO.File.Exists(this.LogName))
        {
          fi = new System.IO.FileInfo(this.LogName);
          if (fi.Length > MAX_LOG_FILE_LENGTH)
          {
            // The timestamp suffix keeps each rotated file name distinct, down to the second.
            System.IO.File.Move(this.LogName, this.LogName + "." + DateTime.Now.ToString("MM.dd.yyyy.HHmmss"));
          }
          else
          {
            ZipFile.Unzip(this.LogName, tmpLocation.Path, simpleName);
          }
        }
        // AppendText creates the file when the log was new or was just rotated.
        using (System.IO.StreamWriter sw = System.IO.File.AppendText(tempFileName))
        {
          sw.WriteLine("*********" + DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss") + "*********");
          sw.WriteLine(entry);
          sw.WriteLine("*************************************");
        }
        ZipFile.Zip(this.LogName, tempFileName, ZipFile.EncryptionTypes.ZALLENIX_ENCRYPTION_VER2);
      }
      catch (Exception e)
      {
        throw new LoggingException(e.Message);
      }

      // Returning the logger lets calls be chained.
      return this;
    }
  }
}
