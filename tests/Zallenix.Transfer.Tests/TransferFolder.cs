/*
 * Sets up a fresh temporary folder for one test and points the process-wide AppData singleton at
 * it. It then builds the metadata database by running metadata.sql on a zero-byte file.
 * AppDatabase creates further databases from transfer.sql, brings them to the metadata schema and
 * makes each the current AppData database. Insert and Value are parameterised write and read
 * helpers shared by the test classes. Dispose hides the transfer status and removes the folder.
 * Dialogs polls the open forms on a WinForms timer and answers modal windows so a transfer can run
 * unattended.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zallenix.Core;
using Zallenix.Db;

namespace Zallenix.Transfer.Tests
{
    /// <summary>
    /// A data folder for one test: metadata.mdb made from the shipped metadata.sql, AppData set up
    /// as the host sets it, and database files made from the schema.
    /// </summary>
    sealed class TransferFolder : IDisposable
    {
        public const string AppVersion = "10.2.0";
        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes, so every instance gets its own folder
        /// name under the temp path.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "transfer-" + Guid.NewGuid().ToString("N"));

        public TransferFolder()
        {
            Directory.CreateDirectory(Path);
            // These settings go into a process-wide singleton, so the most recently constructed
            // TransferFolder's values are the ones in effect.
            AppData.Instance.DataPath = Path;
            AppData.Instance.ApplicationVersion = new BravilioVersion(AppVersion);
            AppData.Instance.AppID = "TRANSFERTEST";
            AppData.Instance.StaffID = "S0001";
            Database metadata = MetaDataStructure.GetMetadataDatabase();
            // A zero-length file is written at the metadata database's path before its script
            // runs; FileOf casts to AccessConnectionInfo, so this throws InvalidCastException for
            // any other connection kind.
            System.IO.File.WriteAllBytes(FileOf(metadata), new byte[0]);
            metadata.Execute(Script("metadata.sql"), CommandType.Text);
        }

        public static string Script(string inName)
        {
            // Scripts are read from the test binaries' base directory, so metadata.sql and
            // transfer.sql must be deployed next to them.
            return System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, inName));
        }

        private static string FileOf(Database inDatabase)
        {
            return ((AccessConnectionInfo)inDatabase.ConnectionInfo).DatabaseFileName;
        }

        public string FileName(string inName)
        {
            return System.IO.Path.Combine(Path, inName);
        }

        /// <summary>An empty database file of the file kind or (with a server name) of the server kind.</summary>
        public Database EmptyDatabase(string inName, bool inServerKind = false)
        {
            // Both kinds get a zero-byte file; the server kind also takes the upper-cased name as
            // its server name, e.g. "old.db" becomes "OLD.DB".
            System.IO.File.WriteAllBytes(FileName(inName), new byte[0]);
            if (inServerKind)
            {
                return new Database(new SybaseConnectionInfo { ServerName = inName.ToUpper(), DatabaseFileName = FileName(inName) });
            }
            return new Database(new AccessConnectionInfo { DatabaseFileName = FileName(inName) });
        }

        /// <summary>An application database: its own tables (transfer.sql) and the schema of the metadata.</summary>
        public Database AppDatabase(string inName, bool inServerKind = false)
        {
            Database database = EmptyDatabase(inName, inServerKind);
            database.Execute(Script("transfer.sql"), CommandType.Text);
            // Set before the schema upgrade; after two AppDatabase calls the second database (e.g.
            // "destination.mdb") is the current one.
            AppData.Instance.Database = database;
            MetaDataStructure.GetInstance().UpgradeSchema(database, true);
            return database;
        }

        public static void Insert(Database inDatabase, string inTable, params object[] inNamesAndValues)
        {
            using (DbConnection connection = inDatabase.GetConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                var names = new List<string>();
                for (int i = 0; i < inNamesAndValues.Length; i += 2)
                {
                    names.Add((string)inNamesAndValues[i]);
                    // The pair index i / 2 (0, 2, 4 give p0, p1, p2) matches the position used for
                    // the placeholder names below; a null value is sent as DBNull.
                    command.Parameters.Add(inDatabase.GetParameter("p" + i / 2, inNamesAndValues[i + 1] ?? DBNull.Value));
                }
                command.CommandText = "insert into " + inTable + " (" + string.Join(", ", names) + ") values ("
                    + string.Join(", ", names.Select((n, i) => "@p" + i)) + ")";
                command.ExecuteNonQuery();
            }
        }

        public static string Value(Database inDatabase, string inSql)
        {
            DataTable table = inDatabase.GetDataTable(inSql, CommandType.Text);
            // Returns null when the query yields no rows, otherwise the first column of the first
            // row; a database null becomes "" through Convert.ToString.
            return table.Rows.Count == 0 ? null : Convert.ToString(table.Rows[0][0]);
        }

        public void Dispose()
        {
            TransferParent.HideStatus();
            // An IOException is swallowed, so a folder still held open is left behind instead of
            // failing the test.
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Answers the modal windows a transfer opens: OK in the finalize dialog; any other (a message
    /// box, a merge dialog) is noted and cancelled.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        /// <summary>
        /// A WinForms timer ticks on the UI message loop, so it can fire while a modal dialog's own
        /// loop is running; it checks every 200 ms.
        /// </summary>
        private readonly Timer _timer = new Timer { Interval = 200 };
        public readonly List<string> Unexpected = new List<string>();
        public int Finalized;

        public Dialogs()
        {
            _timer.Tick += Answer;
            _timer.Start();
        }

        private void Answer(object sender, EventArgs e)
        {
            // The list is copied first because setting DialogResult closes modal forms and changes
            // Application.OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                // Hidden or modeless forms, such as one opened with Show, are left alone.
                if (!form.Visible || !form.Modal)
                    continue;
                if (form is FinalizeTransferDlg)
                {
                    Finalized++;
                    // Setting DialogResult on a modal form ends its ShowDialog call with that
                    // result.
                    form.DialogResult = DialogResult.OK;
                }
                else
                {
                    // The type name and caption are recorded so a test can assert that no other
                    // window appeared.
                    Unexpected.Add(form.GetType().Name + ": " + form.Text);
                    form.DialogResult = DialogResult.Cancel;
                }
            }
        }

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}
