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
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "zdb" + Guid.NewGuid().ToString("N"));

        public DatabaseTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            SqliteConnection.ClearAllPools();
            try { Directory.Delete(_folder, true); } catch (IOException) { }
        }

        private string NewFile(string inName, string inSql)
        {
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
            Assert.Equal("Ann", table.Rows[0]["STAFFNM"]);

            db.Execute("DELETE FROM PERSONNEL", CommandType.Text);
            DataTable empty = db.GetDataTable("select STAFFID, STAFFNM from PERSONNEL", CommandType.Text);
            Assert.Equal(0, empty.Rows.Count);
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
                DbParameter parameter = db.GetParameter("LOB");
                parameter.Value = "R2";
                text.Parameters.Add(parameter);
                using (DbDataReader reader = db.GetDataReader(text))
                {
                    Assert.True(reader.Read());
                    Assert.Equal("Bob", reader.GetString("NAME"));
                }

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
                select.Transaction = transaction;
                DbDataAdapter adapter = db.GetDataAdapter(select);
                DataTable notes = new DataTable("NOTES");
                adapter.Fill(notes);
                notes.PrimaryKey = new[] { notes.Columns["NOTEID"] };

                CommandBuilder builder = new CommandBuilder(db, connection, transaction);
                builder.CLobList = new StringCollection { "BODY" };
                builder.CharList = new StringCollection { "NOTEID", "CODE" };
                adapter.InsertCommand = builder.GetInsertCommand(notes);
                adapter.UpdateCommand = builder.GetUpdateCommand(notes);
                adapter.DeleteCommand = builder.GetDeleteCommand(notes);

                notes.Rows[0]["NOTEID"] = "N9";
                notes.Rows[0]["BODY"] = new string('x', 10000);
                notes.Rows.Add("N2", "second", "B");
                adapter.Update(notes);

                DataTable stored = db.GetDataTable(connection, "SELECT NOTEID, length(BODY) AS LEN FROM NOTES ORDER BY NOTEID", CommandType.Text);
                Assert.Equal(new object[] { "N2", "N9" }, new[] { stored.Rows[0]["NOTEID"], stored.Rows[1]["NOTEID"] });
                Assert.Equal(10000L, stored.Rows[1]["LEN"]);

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

        [Fact]
        public void ProviderCommandBuilderWritesOnlyChangedColumns()
        {
            Database db = Server("CREATE TABLE NOTES (NOTEID char(4) PRIMARY KEY, BODY text, CODE char(2)); INSERT INTO NOTES VALUES ('N1', 'old', 'A');");
            using (DbConnection connection = db.GetConnection())
            {
                DbDataAdapter adapter = db.GetDataAdapter(db.GetCommand(connection, "SELECT * FROM NOTES", CommandType.Text));
                DataTable notes = new DataTable("NOTES");
                adapter.Fill(notes);
                DbCommandBuilder builder = db.ProviderFactory.CreateCommandBuilder();
                builder.DataAdapter = adapter;
                builder.SetAllValues = false;
                builder.QuotePrefix = db.QuotePrefix;
                builder.QuoteSuffix = db.QuoteSuffix;
                adapter.InsertCommand = builder.GetInsertCommand();
                adapter.UpdateCommand = builder.GetUpdateCommand();

                notes.Rows[0]["CODE"] = "Z";
                notes.Rows.Add("N2", "new", "B");
                adapter.Update(notes);
            }
            DataTable stored = db.GetDataTable("SELECT NOTEID, BODY, CODE FROM NOTES ORDER BY NOTEID", CommandType.Text);
            Assert.Equal("Z", stored.Rows[0]["CODE"]);
            Assert.Equal("old", stored.Rows[0]["BODY"]);
            Assert.Equal("new", stored.Rows[1]["BODY"]);
        }

        [Fact]
        public void EngineSqlRunsOnTheStandIn()
        {
            Database db = Server(
                "CREATE TABLE SEMAPHORE (LockID integer PRIMARY KEY, LockTime datetime, AppID varchar(20));" +
                "CREATE TABLE DBPATCH (APP_VRSN_NUM varchar(20), INSTLD_SW char(1));" +
                "INSERT INTO DBPATCH VALUES ('12.5', '0'); INSERT INTO DBPATCH VALUES ('3.40', '1');");
            using (DbConnection connection = db.GetConnection())
            {
                db.Execute(connection, "INSERT INTO SEMAPHORE (LockID, LockTime, AppID) VALUES (null, getdate(), 'A')", CommandType.Text);
                db.Execute(connection, "INSERT INTO SEMAPHORE (LockID, LockTime, AppID) VALUES (null, getdate(), 'B')", CommandType.Text);
                Assert.Equal("2", db.GetDataTable(connection, "SELECT @@IDENTITY AS LockId", CommandType.Text).Rows[0]["LockId"].ToString());
                DataTable locks = db.GetDataTable(connection, "SELECT LockTime FROM SEMAPHORE", CommandType.Text);
                Assert.InRange((DateTime)locks.Rows[0]["LockTime"], DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
            }

            Assert.Equal("X", db.GetDataTable("SELECT DUMMY FROM Dual", CommandType.Text).Rows[0][0]);
            DataTable versions = db.GetDataTable("select CONVERT(int, left(APP_VRSN_NUM, locate(APP_VRSN_NUM, '.')-1)) MajVN, right(APP_VRSN_NUM, length(APP_VRSN_NUM) - locate(APP_VRSN_NUM, '.')) MinVN from DBPATCH order by MajVN", CommandType.Text);
            Assert.Equal("3", versions.Rows[0]["MajVN"].ToString());
            Assert.Equal("40", versions.Rows[0]["MinVN"]);

            db.Execute("alter table DBPATCH add (PATCH_ITM_ID int, NOTE decimal(10,2))", CommandType.Text);
            DataTable columns = db.GetDataTable("select upper(column_name) as COLUMN_NAME from SYSTABCOL where TABLE_ID in (select TABLE_ID from SYSTAB where upper(TABLE_NAME) = 'DBPATCH')", CommandType.Text);
            Assert.Equal(4, columns.Rows.Count);

            db.Execute("IF EXISTS (SELECT * FROM DBO.SYSOBJECTS WHERE NAME = 'DBPATCH' AND TYPE = 'U') DELETE FROM DBPATCH WHERE (RTRIM(INSTLD_SW) ='0' or INSTLD_SW is null)", CommandType.Text);
            db.Execute("delete DBPATCH where APP_VRSN_NUM = 'none'", CommandType.Text);
            Assert.Equal(1, db.GetDataTable("SELECT * FROM DBPATCH", CommandType.Text).Rows.Count);
        }

        [Fact]
        public void MissingTablesAndServersFailInTheEnginesWords()
        {
            Exception server = Assert.ThrowsAny<DbException>(() => Server("CREATE TABLE A (B int)").GetDataTable("SELECT * FROM SURVEY", CommandType.Text));
            Assert.Contains("Table 'SURVEY' not found", server.Message);

            Exception file = Assert.ThrowsAny<DbException>(() => AccessFile("CREATE TABLE A (B int)").GetDataTable("SELECT * FROM SURVEY", CommandType.Text));
            Assert.Contains("cannot find the input table or query", file.Message);

            SybaseConnectionInfo nowhere = new SybaseConnectionInfo();
            nowhere.ServerName = "NOSUCHSRV";
            Assert.ThrowsAny<DbException>(() => new Database(nowhere).GetConnection());
        }
    }
}
