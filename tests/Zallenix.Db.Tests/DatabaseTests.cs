/*
 * Tests the Database wrapper on SQLite files created per test. Server opens one as a Sybase-kind
 * database named TESTSRV, and AccessFile opens one as an Access-kind database; both run their SQL
 * through NewFile first. The tests check that connections come back open, that tables keep their
 * columns even when empty, and that parameters bind by name. They check that stored-procedure
 * calls run saved queries from the STANDIN_PROCEDURES table. They also check CommandBuilder's
 * insert, update and delete commands, applied through one adapter inside a single transaction.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;
using Xunit;
using Zallenix.Db;

namespace Zallenix.Db.Tests
{
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, removed in Dispose.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "zdb" + Guid.NewGuid().ToString("N"));

        public DatabaseTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // Clearing the pools closes the cached connections so the files can be deleted; a
            // remaining lock raises IOException, which is ignored.
            SqliteConnection.ClearAllPools();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        private string NewFile(string inName, string inSql)
        {
            // The names are fixed, so each test calls Server or AccessFile at most once.
            string file = Path.Combine(_folder, inName);
            SqliteConnection.CreateFile(file);
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file))
            using (SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = inSql;
                command.ExecuteNonQuery();
            }
            return file;
        }

        private Database Server(string inSql)
        {
            SybaseConnectionInfo info = new SybaseConnectionInfo();
            info.ServerName = "TESTSRV";
            info.DatabaseFileName = NewFile("server.sqlite", inSql);
            return new Database(info);
        }

        private Database AccessFile(string inSql)
        {
            AccessConnectionInfo info = new AccessConnectionInfo();
            info.DatabaseFileName = NewFile("file.mdb", inSql);
            return new Database(info);
        }

        [Fact]
        public void ConnectionIsOpenAndTablesComeBackFilledAndDetached()
        {
            Database db = Server("CREATE TABLE PERSONNEL (STAFFID char(10), STAFFNM varchar(40)); INSERT INTO PERSONNEL VALUES ('S1', 'Ann');");
            Assert.Equal(DatabaseTypes.SybaseASA, db.DatabaseType);
            Assert.Equal("Zallenix.SqliteStandIn", db.ProviderName);

            using (DbConnection connection = db.GetConnection())
                Assert.Equal(ConnectionState.Open, connection.State);

            DataTable table = db.GetDataTable("select staffid, staffnm from PERSONNEL", CommandType.Text);
            // The query names its columns in lower case, but the DataTable indexer falls back to a
            // case-insensitive match, so "STAFFNM" still finds the column.
            Assert.Equal("Ann", table.Rows[0]["STAFFNM"]);

            db.Execute("DELETE FROM PERSONNEL", CommandType.Text);
            DataTable empty = db.GetDataTable("select STAFFID, STAFFNM from PERSONNEL", CommandType.Text);
            Assert.Equal(0, empty.Rows.Count);
            // With no rows left, the result still carries both columns.
            Assert.Equal(2, empty.Columns.Count);
        }

        [Fact]
        public void ParametersAndSavedQueriesBindByNameWithoutPrefix()
        {
            Database db = AccessFile(
                "CREATE TABLE RESIDENT (RESID varchar(10), NAME varchar(40));" +
                "INSERT INTO RESIDENT VALUES ('R1', 'Ann'); INSERT INTO RESIDENT VALUES ('R2', 'Bob');" +
                "CREATE TABLE STANDIN_PROCEDURES (NAME varchar(64), SQL_TEXT text);" +
                "INSERT INTO STANDIN_PROCEDURES VALUES ('GetResident', 'SELECT NAME FROM RESIDENT WHERE RESID = :inResidentId');");

            using (DbConnection connection = db.GetConnection())
            {
                DbCommand text = db.GetCommand(connection, "SELECT NAME FROM RESIDENT WHERE RESID = :LOB", CommandType.Text);
                // The parameter is named without its prefix, yet it binds to ":LOB" in the command
                // text.
                DbParameter parameter = db.GetParameter("LOB");
                parameter.Value = "R2";
                text.Parameters.Add(parameter);
                using (DbDataReader reader = db.GetDataReader(text))
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Bob", reader.GetString("NAME"));
                }

                // A StoredProcedure command runs the SQL saved under that name, binding
                // inResidentId the same way; an unknown name throws DbException when executed.
                DbCommand procedure = db.GetCommand(connection, "GetResident", CommandType.StoredProcedure);
                procedure.Parameters.Add(db.GetParameter("inResidentId", "R1"));
                DataTable table = new DataTable();
                using (DbDataAdapter adapter = db.GetDataAdapter())
                {
                    adapter.SelectCommand = procedure;
                    adapter.Fill(table);
                }
                Assert.Equal("Ann", table.Rows[0]["NAME"]);

                DbCommand missing = db.GetCommand(connection, "NoSuchProcedure", CommandType.StoredProcedure);
                Assert.ThrowsAny<DbException>(() => missing.ExecuteNonQuery());
            }
        }

        [Fact]
        public void CommandBuilderInsertsUpdatesAndDeletesByOriginalKey()
        {
            Database db = Server("CREATE TABLE NOTES (NOTEID char(4), BODY text, CODE char(2), PRIMARY KEY (NOTEID)); INSERT INTO NOTES VALUES ('N1', 'old', 'A');");
            using (DbConnection connection = db.GetConnection())
            using (DbTransaction transaction = connection.BeginTransaction())
            {
                DbCommand select = db.GetCommand(connection, "SELECT * FROM NOTES", CommandType.Text);
                // Enlisted so the adapter's reads run inside the open transaction on this
                // connection.
                select.Transaction = transaction;
                DbDataAdapter adapter = db.GetDataAdapter(select);
                DataTable notes = new DataTable("NOTES");
                adapter.Fill(notes);
                // The primary key lets CommandBuilder match rows by key; the keyless table at the
                // end shows it throws InvalidOperationException without one.
                notes.PrimaryKey = new[] { notes.Columns["NOTEID"] };

                CommandBuilder builder = new CommandBuilder(db, connection, transaction);
                // BODY is listed as large text and the key and CODE as fixed-length characters;
                // the 10000-character body checked below shows large text is written in full.
                builder.CLobList = new StringCollection { "BODY" };
                builder.CharList = new StringCollection { "NOTEID", "CODE" };
                adapter.InsertCommand = builder.GetInsertCommand(notes);
                adapter.UpdateCommand = builder.GetUpdateCommand(notes);
                adapter.DeleteCommand = builder.GetDeleteCommand(notes);

                // Changing the key from N1 to N9 works only if the update finds the row by its
                // original key; otherwise no row changes and the adapter raises a concurrency
                // error.
                notes.Rows[0]["NOTEID"] = "N9";
                notes.Rows[0]["BODY"] = new string('x', 10000);
                notes.Rows.Add("N2", "second", "B");
                adapter.Update(notes);

                // Read on the same connection, so the uncommitted changes are visible.
                DataTable stored = db.GetDataTable(connection, "SELECT NOTEID, length(BODY) AS LEN FROM NOTES ORDER BY NOTEID", CommandType.Text);
                Assert.Equal(new object[] { "N2", "N9" }, new[] { stored.Rows[0]["NOTEID"], stored.Rows[1]["NOTEID"] });
                // SQLite's length() comes back as a long.
                Assert.Equal(10000L, stored.Rows[1]["LEN"]);

                // The delete also matches by key, so after commit only N2 is left.
                notes.Rows[0].Delete();
                adapter.Update(notes);
                transaction.Commit();
            }
            Assert.Equal("N2", db.GetDataTable("SELECT NOTEID FROM NOTES", CommandType.Text).Rows[0][0]);

            DataTable keyless = new DataTable("NOTES");
            keyless.Columns.Add("NOTEID");
            using (DbConnection connection = db.GetConnection())
                Assert.Throws<InvalidOperationException>(() => new CommandBuilder(db, connection, null).GetDeleteCommand(keyless));
        }
    }
}
