/*
 * Builds a throwaway viewer database and makes it the one the app reads. An empty temp file is
 * opened as a Database, and the schema script from the test output folder is run on it. Residents
 * and assessments are then added through Exec with :p0-style parameters, and AppData's shared
 * instance is pointed at the result. Dispose removes the file.
 */
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Zallenix.Core;
using Zallenix.Db;

namespace Zallenix.MDS30.Tests
{
    /// <summary>
    /// A file-kind database on a new SQLite file made from the viewer's schema (mds30.sql), with a
    /// few residents of facility 100 and their assessments, set as AppData's database for AppID
    /// BRAVILIO4WIN (the FACDEM discharge limit of 30 days). The file goes with Dispose.
    /// </summary>
    sealed class ViewerDatabase : IDisposable
    {
        /// <summary>
        /// A fresh GUID in the name puts each instance on its own file, so two instances never
        /// share rows.
        /// </summary>
        public readonly string FileName = Path.Combine(Path.GetTempPath(), "mds30-" + Guid.NewGuid().ToString("N") + ".db");
        public readonly Database Database;

        public ViewerDatabase()
        {
            File.WriteAllBytes(FileName, new byte[0]);
            Database = new Database(new AccessConnectionInfo { DatabaseFileName = FileName });
            // mds30.sql is read from the directory the tests run from, so it must be copied beside
            // the test assembly.
            Database.Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "mds30.sql")), CommandType.Text);

            // Dates are taken from now so the 30-day cut always falls between residents 2 and 3:
            // the one 31 days back is hidden, the one 29 days back is kept.
            DateTime now = DateTime.Now;
            const string resident = "INSERT INTO RESIDENT_MDS30 VALUES (:p0, :p1, :p2, :p3, :p4, :p5, :p6)";
            Exec(resident, 1, 100, "Adams", "Amy", "2", "", now.AddDays(-5));
            Exec(resident, 2, 100, "Baker", "Bob", "1", "10", now.AddDays(-31));
            Exec(resident, 3, 100, "Brown", "Beth", "2", "11", now.AddDays(-29));
            Exec(resident, 4, 100, "'t Hart", "Tom", "1", "", now.AddDays(-3));
            // Resident 5 is in facility 200, so a viewer opened on facility 100 never lists them.
            Exec(resident, 5, 200, "Avery", "Ann", "2", "", now.AddDays(-3));

            const string assessment = "INSERT INTO MDS_ASMT_FED_SECT_ALL VALUES (:p0, :p1, 100, :p2, :p3, '123456')";
            const string itemsAH = "INSERT INTO MDS_ASMT_FED_SECT_A_H (MDS_ASMT_ID, FAC_PRVDR_INTRNL_ID, A0310A, A0310F, B0100) VALUES (:p0, 100, :p1, :p2, :p3)";
            // Resident 1 gets three assessments, each with its A-H item row; resident 3 gets one
            // assessment with no item row.
            Exec(assessment, 11, 1, "Admission", new DateTime(2026, 1, 5));
            Exec(itemsAH, 11, "01", "01", "0");
            Exec(assessment, 12, 1, "Quarterly", new DateTime(2026, 4, 5));
            Exec(itemsAH, 12, "02", "99", "1");
            Exec(assessment, 13, 1, "Annual", new DateTime(2026, 7, 5));
            Exec(itemsAH, 13, "03", "99", "1");
            Exec(assessment, 14, 3, "Discharge", new DateTime(2026, 6, 1));

            // AppData is a single shared instance, so the last ViewerDatabase built is the one the
            // form reads.
            AppData.Instance.AppID = "BRAVILIO4WIN";
            AppData.Instance.Database = Database;
        }

        /// <summary>
        /// Values bind by position as p0, p1 and so on, so their count and order must match the :pN
        /// placeholders in inSql.
        /// </summary>
        private void Exec(string inSql, params object[] inValues)
        {
            using (DbConnection connection = Database.GetConnection())
            using (DbCommand command = Database.GetCommand(connection, inSql, CommandType.Text))
            {
                for (int i = 0; i < inValues.Length; i++)
                    command.Parameters.Add(Database.GetParameter("p" + i, inValues[i]));
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            File.Delete(FileName);
        }
    }
}
