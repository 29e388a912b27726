// Stand-in: a command on the SQLite stand-in. Before it runs, the SQL is turned
// into SQLite's (StandInSql); a stored procedure runs the query saved under its name in the
// database's STANDIN_PROCEDURES table (NAME, SQL_TEXT), its parameters bound by name. An Oracle
// sequence's next value (name.NextVal) is the number kept under that name in the database's
// STANDIN_SEQUENCES table (NAME, LAST_VALUE; made on first use, a sequence starts at 1). SQLite's
// "no such table" comes back in the words of the engine played.
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqliteStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        private static readonly Regex _nextVal = new Regex(@"\b(\w+)\.NextVal\b", RegexOptions.IgnoreCase);
        private readonly SqliteCommand _inner = new SqliteCommand();
        private StandInConnection _connection;
        private StandInTransaction _transaction;
        private string _commandText = "";
        private CommandType _commandType = CommandType.Text;

        public override string CommandText
        {
            get { return _commandText; }
            set { _commandText = value ?? ""; }
        }

        public override int CommandTimeout
        {
            get { return _inner.CommandTimeout; }
            set { _inner.CommandTimeout = value; }
        }

        public override CommandType CommandType
        {
            get { return _commandType; }
            set { _commandType = value; }
        }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource
        {
            get { return _inner.UpdatedRowSource; }
            set { _inner.UpdatedRowSource = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (StandInConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _inner.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return _transaction; }
            set { _transaction = (StandInTransaction)value; }
        }

        public override void Cancel()
        {
            _inner.Cancel();
        }

        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return _inner.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            try
            {
                return Ready().ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                throw InEngineWords(e);
            }
        }

        public override object ExecuteScalar()
        {
            try
            {
                return Ready().ExecuteScalar();
            }
            catch (SqliteException e)
            {
                throw InEngineWords(e);
            }
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            try
            {
                return Ready().ExecuteReader(behavior);
            }
            catch (SqliteException e)
            {
                throw InEngineWords(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the SQLite text, connection and transaction on the inner command.
        /// </summary>
        private SqliteCommand Ready()
        {
            if (_connection == null || _connection.Inner == null)
                throw new InvalidOperationException("The command's connection is not open.");

            _inner.Connection = _connection.Inner;
            _inner.Transaction = _transaction == null ? null : _transaction.Inner;
            _inner.CommandType = CommandType.Text;
            // Each NextVal in the translated text, even one inside a string literal, becomes a
            // fixed number once, while the command is readied and before it runs. So INSERT ...
            // SELECT s.NextVal FROM t gives every row the same number here, where Oracle takes a
            // new value for each row.
            _inner.CommandText = _nextVal.Replace(StandInSql.Translate(_commandType == CommandType.StoredProcedure ? SavedQuery() : _commandText), NextValue);
            return _inner;
        }

        private string NextValue(Match inSequence)
        {
            using (SqliteCommand next = _connection.Inner.CreateCommand())
            {
                // The increment runs in the command's transaction, so rolling that transaction
                // back also takes the number back, unlike an Oracle sequence, whose increments are
                // never rolled back.
                next.Transaction = _inner.Transaction;
                next.CommandText = "CREATE TABLE IF NOT EXISTS STANDIN_SEQUENCES (NAME TEXT PRIMARY KEY, LAST_VALUE INTEGER NOT NULL);"
                    + "INSERT OR IGNORE INTO STANDIN_SEQUENCES VALUES (upper(:name), 0);"
                    + "UPDATE STANDIN_SEQUENCES SET LAST_VALUE = LAST_VALUE + 1 WHERE NAME = upper(:name);"
                    + "SELECT LAST_VALUE FROM STANDIN_SEQUENCES WHERE NAME = upper(:name)";
                next.Parameters.Add(new SqliteParameter("name", inSequence.Groups[1].Value));
                return Convert.ToString(next.ExecuteScalar());
            }
        }

        private string SavedQuery()
        {
            using (SqliteCommand lookup = _connection.Inner.CreateCommand())
            {
                lookup.Transaction = _transaction == null ? null : _transaction.Inner;
                lookup.CommandText = "SELECT SQL_TEXT FROM STANDIN_PROCEDURES WHERE upper(NAME) = upper(:name)";
                lookup.Parameters.Add(new SqliteParameter("name", _commandText));
                object text;
                try
                {
                    text = lookup.ExecuteScalar();
                }
                catch (SqliteException e)
                {
                    throw InEngineWords(e);
                }
                if (text == null || text is DBNull)
                    throw new StandInException("Procedure '" + _commandText + "' not found", null);
                return Convert.ToString(text);
            }
        }

        private Exception InEngineWords(SqliteException inError)
        {
            const string noTable = "no such table: ";
            int at = inError.Message.IndexOf(noTable, StringComparison.Ordinal);
            if (at < 0)
                return inError;

            string table = inError.Message.Substring(at + noTable.Length).Trim();
            switch (_connection.Engine)
            {
                case Engine.File:
                    return new StandInException("The Microsoft Jet database engine cannot find the input table or query '" + table + "'.  Make sure it exists and that its name is spelled correctly.", inError);
                case Engine.Oracle:
                    return new StandInException("ORA-00942: table or view does not exist", inError);
                default:
                    return new StandInException("Table '" + table + "' not found", inError);
            }
        }
    }

    /// <summary>
    /// A data adapter over stand-in commands, raising RowUpdating for the command builder.
    /// </summary>
    public sealed class StandInDataAdapter : DbDataAdapter
    {
        public event EventHandler<RowUpdatingEventArgs> RowUpdating;

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            EventHandler<RowUpdatingEventArgs> handler = RowUpdating;
            if (handler != null)
                handler(this, value);
        }
    }

    /// <summary>
    /// Builds insert, update and delete commands from a stand-in adapter's select command.
    /// </summary>
    public sealed class StandInCommandBuilder : DbCommandBuilder
    {
        /// <summary>
        /// Leaves each parameter's type, size and precision as the base builder set them, where an
        /// engine's own builder, such as SqlCommandBuilder, copies the column's provider type from
        /// the schema row here.
        /// </summary>
        protected override void ApplyParameterInfo(DbParameter parameter, DataRow row, StatementType statementType, bool whereClause)
        {
        }

        protected override string GetParameterName(int parameterOrdinal)
        {
            return "@param" + parameterOrdinal;
        }

        protected override string GetParameterName(string parameterName)
        {
            return "@" + parameterName;
        }

        protected override string GetParameterPlaceholder(int parameterOrdinal)
        {
            return "@param" + parameterOrdinal;
        }

        protected override void SetRowUpdatingHandler(DbDataAdapter adapter)
        {
            StandInDataAdapter standInAdapter = (StandInDataAdapter)adapter;
            if (adapter == base.DataAdapter)
                standInAdapter.RowUpdating -= OnRowUpdating;
            else
                standInAdapter.RowUpdating += OnRowUpdating;
        }

        private void OnRowUpdating(object sender, RowUpdatingEventArgs e)
        {
            RowUpdatingHandler(e);
        }
    }
}
