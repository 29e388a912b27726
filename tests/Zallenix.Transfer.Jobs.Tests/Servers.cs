using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Zallenix.Core;
using Zallenix.Db;
using static Zallenix.Transfer.Tests.TransferFolder;

namespace Zallenix.Transfer.Jobs.Tests
{
    /// <summary>
    /// The database servers the jobs name, each an empty SQLite file that App.config maps the
    /// server's name to: ACO (Oracle) and PATCHSRV (the laptop's database server).
    /// </summary>
    static class Servers
    {
        /// <summary>
        /// The server files are the same for every run of these tests from this folder, and each
        /// test empties them; a second run at the same time (the work tree is shared) would empty
        /// them under the first one's jobs. So a run waits until no other run holds the folder's
        /// lock, and keeps it until it ends.
        /// </summary>
        private static readonly FileStream _runLock;

        static Servers()
        {
            _runLock = new FileStream(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "servers.lock"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite);
            while (true)
            {
                try
                {
                    _runLock.Lock(0, 1);
                    return;
                }
                catch (IOException)
                {
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        /// <summary>
        /// The schema code makes no Oracle tables (the ACO database is the central one), so its
        /// file is made as a database file and then opened as the Oracle server.
        /// </summary>
        public static Database Oracle(string inName)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, inName.ToLower() + ".sqlite");
            MetaDataStructure.GetInstance().UpgradeSchema(Empty(inName, new Database(new AccessConnectionInfo { DatabaseFileName = file })), true);
            return new Database(new OracleConnectionInfo { ServerName = inName });
        }

        /// <summary>The laptop's server as the application database, with its own tables.</summary>
        public static Database Laptop(string inName)
        {
            Database database = Empty(inName, new Database(new SybaseConnectionInfo { ServerName = inName }));
            database.Execute(Script("transfer.sql"), CommandType.Text);
            AppData.Instance.Database = database;
            MetaDataStructure.GetInstance().UpgradeSchema(database, true);
            return database;
        }

        private static Database Empty(string inName, Database inDatabase)
        {
            File.WriteAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, inName.ToLower() + ".sqlite"), new byte[0]);
            return inDatabase;
        }

        public static TransferDatasource Side(Database inDatabase)
        {
            return TransferDatasource.InstantiateFromDatabase(inDatabase);
        }
    }

    /// <summary>
    /// Answers the modal windows of a job: OK in the finalize dialog, the reply named for a
    /// caption (else OK) in a message box; the version picker keeps only the versions named in
    /// Versions. Each window is noted in Seen as its caption and text.
    /// </summary>
    sealed class Answers : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 200 };
        public readonly List<string> Seen = new List<string>();
        public readonly Dictionary<string, DialogResult> Replies = new Dictionary<string, DialogResult>();
        public string[] Versions = new string[0];

        public Answers()
        {
            _timer.Tick += Answer;
            _timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Visible || !form.Modal)
                    continue;
                if (form is FinalizeTransferDlg)
                {
                    Seen.Add("finalize");
                    form.DialogResult = DialogResult.OK;
                }
                else if (form is LTCSPStaticVersionSelectDlg)
                {
                    Seen.Add("versions");
                    DataGridView grid = form.Controls.OfType<DataGridView>().Single();
                    foreach (DataRow row in ((DataTable)grid.DataSource).Rows)
                        row["SELECTED"] = Versions.Contains((string)row["VRSN_NUM"]);
                    form.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                }
                else
                {
                    // Mono's message box keeps its text in a field of its own.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Seen.Add(form.Text + ": " + (text == null ? "" : text.GetValue(form)));
                    DialogResult reply;
                    form.DialogResult = Replies.TryGetValue(form.Text, out reply) ? reply : DialogResult.OK;
                }
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
