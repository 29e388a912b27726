// Example for 003, 009 and 010: the core libraries' jobs that no program start reaches. It encrypts
// and decrypts a string (SimpleEncryption), writes a file log (FileLogger) and an encrypted log
// (EncryptedFileLogger) in the current folder, starts the Information Service stand-in in-process on
// loopback port 910 (root only; when the port is taken, the service already there answers) and finds
// a database by name (RemoteDatabaseIndex), lists the adapters' IPs (GetAllIPs), and shows the
// report dialog (ReportViewer, bundled empty sample.rpt: the stand-in reads no layout) on a data set.
//   CoreExample.exe [seconds]
// With a number of seconds the report dialog closes by itself after that time. On closing it
// prints what the dialog was bound to.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using InformationService;
using Zallenix.Core;
using Zallenix.Core.RemoteDatabaseLocator;
using Zallenix.Encryption;
using Zallenix.Logging;

static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        string secret = "Survey 2024-117 for Riverside Manor";
        string encrypted = SimpleEncryption.Encrypt(secret);
        Console.WriteLine("Encrypted: " + encrypted);
        Console.WriteLine("Decrypted: " + SimpleEncryption.Decrypt(encrypted));

        string log = Path.GetFullPath("CoreExample.log"), encryptedLog = Path.GetFullPath("CoreExample.encrypted.log");
        new FileLogger(log).Log("Example started").Log("Survey 2024-117 selected");
        Console.WriteLine("File log " + log + ":" + Environment.NewLine + File.ReadAllText(log).TrimEnd());
        new EncryptedFileLogger(encryptedLog).Log("Transfer of survey 2024-117 finished");
        using (TemporaryDirectory read = new TemporaryDirectory())
        using (ZipFile zip = new ZipFile { ZipFileName = encryptedLog })
        {
            zip.Open();
            zip.Extract(read.Path);
            Console.WriteLine("Encrypted log " + encryptedLog + " (" + zip.EncryptionType + ", entry in plain in the file: "
                + File.ReadAllText(encryptedLog).Contains("2024-117") + "), read back:" + Environment.NewLine
                + File.ReadAllText(Path.Combine(read.Path, Path.GetFileName(encryptedLog))).TrimEnd());
        }

        var databases = new Dictionary<string, string> { { "BRAVILIO_LOCAL", "127.0.0.1" }, { "SURVEYOR2", "127.0.0.2" } };
        using (LocatorService service = new LocatorService(IPAddress.Loopback, 910, "SURVEYOR1", "surveyor", databases))
        {
            try { service.Start(); }
            catch (SocketException e) { Console.WriteLine("Information Service stand-in not started (" + e.Message + "): asking the service on port 910"); }
            Console.WriteLine("Database surveyor2 at: '" + RemoteDatabaseIndex.GetIPByDatabaseName("surveyor2") + "'");
        }

        foreach (DictionaryEntry ip in BRAVILIOWirelessNetworkManager2.GetAllIPs())
            Console.WriteLine("Adapter " + ip.Key + ": " + ip.Value);

        DataSet data = new DataSet("Survey");
        DataTable residents = data.Tables.Add("RESIDENT");
        residents.Columns.Add("RES_ID"); residents.Columns.Add("RES_NM");
        residents.Rows.Add("101", "Ada Brown"); residents.Rows.Add("102", "Ben Cole"); residents.Rows.Add("103", "Cy Dunn");
        data.Tables.Add("TAGS").Columns.Add("TAG");
        data.Tables["TAGS"].Rows.Add("F0689");
        ReportViewer viewer = new ReportViewer { ReportsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.rpt"), ReportDataSource = data, Width = 400, Height = 300 };
        viewer.Shown += (s, e) =>
        {
            if (args.Length > 0)
            {
                Timer timer = new Timer { Interval = (int)(double.Parse(args[0]) * 1000) };
                timer.Tick += delegate { timer.Stop(); viewer.Close(); };
                timer.Start();
            }
        };
        viewer.FormClosing += (s, e) => Console.WriteLine(viewer.Report.FileName == null
            ? "Report dialog: not bound (its report binds on Activated, not raised here)"
            : "Report dialog: " + Path.GetFileName(viewer.Report.FileName) + " bound to " + viewer.Report.DataSource.Tables.Count + " tables");
        Application.Run(viewer);
    }
}
