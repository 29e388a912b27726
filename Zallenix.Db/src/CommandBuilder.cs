/*
 * Each Get method starts from NewCommand, which passes the connection to the database's GetCommand
 * and sets the transaction given to the constructor. It then builds the SQL text while
 * AddParameter adds one parameter per column and returns its placeholder, and KeyWhere adds the
 * key condition for update and delete. CLobList and CharList are read as parameters are added, so
 * set them before building commands.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Data.OracleClient;
using System.Text;

namespace Zallenix.Db
{
    /// <summary>
    /// Builds insert, update and delete commands for a DataTable whose TableName is the database
    /// table. Every column gets a parameter bound to it by SourceColumn; update and delete find
    /// the row by the original values of DataTable.PrimaryKey. Columns in CLobList are bound as
    /// large text, columns in CharList as fixed-length character data.
    /// </summary>
    public class CommandBuilder
    {
        private readonly Database _database;
        private readonly DbConnection _connection;
        private readonly DbTransaction _transaction;
        /// <summary>
        /// Never null: both setters turn null into an empty list, so AddParameter can call Contains
        /// without a check.
        /// </summary>
        private StringCollection _clobList = new StringCollection();
        private StringCollection _charList = new StringCollection();

        public CommandBuilder(Database inDatabase, DbConnection inConnection, DbTransaction inTransaction)
        {
            _database = inDatabase;
            _connection = inConnection;
            _transaction = inTransaction;
        }

        /// <summary>
        /// Write-only; a column matches only when its ColumnName equals an entry exactly, case
        /// included.
        /// </summary>
        public StringCollection CLobList
        {
            set { _clobList = value ?? new StringCollection(); }
        }

        public StringCollection CharList
        {
            set { _charList = value ?? new StringCollection(); }
        }

        /// <summary>
        /// For a table T with columns A and B this gives INSERT INTO T (A, B) VALUES (:p0, :p1) on
        /// Oracle, and VALUES (?, ?) elsewhere.
        /// </summary>
        public DbCommand GetInsertCommand(DataTable inTable)
        {
            DbCommand command = NewCommand();
            StringBuilder columns = new StringBuilder();
            StringBuilder values = new StringBuilder();
            foreach (DataColumn column in inTable.Columns)
            {
                if (columns.Length > 0)
                {
                    columns.Append(", ");
                    values.Append(", ");
                }
                columns.Append(column.ColumnName);
                values.Append(AddParameter(command, column, DataRowVersion.Current));
            }
            command.CommandText = "INSERT INTO " + inTable.TableName + " (" + columns + ") VALUES (" + values + ")";
            return command;
        }

        /// <summary>
        /// Key columns are set too, from Current values, while the WHERE reads their Original
        /// values, so a row whose key changed is found by its old key: columns ID and NAME with key
        /// ID give UPDATE T SET ID = :p0, NAME = :p1 WHERE ID = :Original_p2 on Oracle.
        /// </summary>
        public DbCommand GetUpdateCommand(DataTable inTable)
        {
            DbCommand command = NewCommand();
            StringBuilder sets = new StringBuilder();
            foreach (DataColumn column in inTable.Columns)
            {
                if (sets.Length > 0)
                    sets.Append(", ");
                sets.Append(column.ColumnName).Append(" = ").Append(AddParameter(command, column, DataRowVersion.Current));
            }
            // KeyWhere runs after the SET list, so parameters sit in the collection in the order
            // of their placeholders, which positional question marks depend on.
            command.CommandText = "UPDATE " + inTable.TableName + " SET " + sets + KeyWhere(command, inTable);
            return command;
        }

        public DbCommand GetDeleteCommand(DataTable inTable)
        {
            DbCommand command = NewCommand();
            command.CommandText = "DELETE FROM " + inTable.TableName + KeyWhere(command, inTable);
            return command;
        }

        private DbCommand NewCommand()
        {
            DbCommand command = _database.GetCommand(_connection, null, CommandType.Text);
            command.Transaction = _transaction;
            return command;
        }

        private string KeyWhere(DbCommand inCommand, DataTable inTable)
        {
            if (inTable.PrimaryKey.Length == 0)
                throw new InvalidOperationException("Table " + inTable.TableName + " has no primary key.");

            StringBuilder where = new StringBuilder();
            foreach (DataColumn column in inTable.PrimaryKey)
            {
                where.Append(where.Length == 0 ? " WHERE " : " AND ");
                where.Append(column.ColumnName).Append(" = ").Append(AddParameter(inCommand, column, DataRowVersion.Original));
            }
            return where.ToString();
        }

        /// <summary>
        /// Adds the parameter for a column and returns its placeholder in the SQL text.
        /// </summary>
        private string AddParameter(DbCommand inCommand, DataColumn inColumn, DataRowVersion inVersion)
        {
            // Count grows with each Add, so names never repeat within one command: the third
            // parameter is p2, or Original_p2 for a key column.
            string name = (inVersion == DataRowVersion.Original ? "Original_p" : "p") + inCommand.Parameters.Count;
            DbParameter parameter = _database.GetParameter(name);
            parameter.SourceColumn = inColumn.ColumnName;
            parameter.SourceVersion = inVersion;

            OracleParameter oracleParameter = parameter as OracleParameter;
            // A column in both lists gets the large text type, since the character list is checked
            // only otherwise.
            if (_clobList.Contains(inColumn.ColumnName))
            {
                if (oracleParameter != null)
                    oracleParameter.OracleType = OracleType.Clob;
                else
                    parameter.DbType = DbType.String;
            }
            else if (_charList.Contains(inColumn.ColumnName))
            {
                if (oracleParameter != null)
                    oracleParameter.OracleType = OracleType.Char;
                else
                    parameter.DbType = DbType.AnsiStringFixedLength;
            }

            inCommand.Parameters.Add(parameter);
            // Oracle gets a named placeholder; any other database gets a positional question mark.
            return _database.DatabaseType == DatabaseTypes.Oracle ? ":" + name : "?";
        }
    }
}
