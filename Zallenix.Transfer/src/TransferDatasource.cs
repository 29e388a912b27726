using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

using Zallenix.Core;
using Zallenix.Db;

namespace Zallenix.Transfer
{
	/// <summary>
	/// One side of a transfer: a database reached through a single connection that is opened on
	/// first use and kept, with at most one open transaction. Reads and writes made through this
	/// class run inside that transaction while it is open.
	/// </summary>
	public class TransferDatasource : IDisposable
	{
		protected Database _database;
		protected DbConnection _connection;
		protected DbTransaction _transaction;
		protected TransferSemaphores _semaphores;

		protected TransferDatasource()
		{
			_semaphores = new TransferSemaphores(this);
		}

		~TransferDatasource()
		{
			Dispose(false);
		}

		/// <summary>
		/// Wraps a database as a transfer datasource.
		/// </summary>
		public static TransferDatasource InstantiateFromDatabase(Database inDatabase)
		{
			return new DatabaseTransferDatasource(inDatabase);
		}

		public Database Database
		{
			get { return _database; }
		}

		/// <summary>
		/// Names the datasource in titles and messages: the server's name, or "Database".
		/// </summary>
		public virtual string Description
		{
			get { return string.IsNullOrEmpty(_database.ConnectionInfo.ServerName) ? "Database" : _database.ConnectionInfo.ServerName; }
		}

		/// <summary>
		/// The datasource's one connection, opened on first use.
		/// </summary>
		public DbConnection Connection
		{
			get
			{
				if (_connection == null)
				{
					_connection = _database.GetConnection();
				}
				if (_connection.State != ConnectionState.Open)
				{
					_connection.Open();
				}
				return _connection;
			}
		}

		/// <summary>
		/// The transaction begun last; null before the first BeginTransaction.
		/// </summary>
		public DbTransaction Transaction
		{
			get { return _transaction; }
		}

		public BravilioVersion Version
		{
			get { return BravilioVersion.GetDatabaseVersion(_database); }
		}

		public TransferSemaphores Semaphores
		{
			get { return _semaphores; }
		}

		public DbTransaction BeginTransaction()
		{
			_transaction = Connection.BeginTransaction();
			return _transaction;
		}

		/// <summary>
		/// The open transaction, or null once it was committed or rolled back (a completed
		/// transaction has no connection).
		/// </summary>
		protected DbTransaction OpenTransaction
		{
			get { return (_transaction != null && _transaction.Connection != null) ? _transaction : null; }
		}

		protected DbCommand CreateCommand(string inSql)
		{
			DbCommand command = Connection.CreateCommand();
			command.CommandText = inSql;
			command.CommandType = CommandType.Text;
			command.Transaction = OpenTransaction;
			return command;
		}

		/// <summary>
		/// Returns the rows of a query as a detached table, never null.
		/// </summary>
		public DataTable GetRODataTable(string inSql)
		{
			DataTable table = new DataTable();
			using (DbCommand command = CreateCommand(inSql))
			using (DbDataReader reader = command.ExecuteReader())
			{
				table.Load(reader);
			}
			return table;
		}

		/// <summary>
		/// Runs a statement; true when it changed at least one row. Failures throw.
		/// </summary>
		public bool ExecuteSQL(string inSql)
		{
			using (DbCommand command = CreateCommand(inSql))
			{
				return command.ExecuteNonQuery() > 0;
			}
		}

		/// <summary>
		/// Writes the datasource back to its store; a database has nothing to write.
		/// </summary>
		public virtual void Write()
		{
		}

		/// <summary>
		/// Ends a transaction still open, and closes the connection so the store is free.
		/// </summary>
		protected void CloseAllConnections()
		{
			_semaphores.ClearAll();
			// Disposing a transaction still open rolls it back.
			if (_transaction != null)
			{
				_transaction.Dispose();
				_transaction = null;
			}
			if (_connection != null)
			{
				_connection.Dispose();
				_connection = null;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool inDisposing)
		{
			if (inDisposing)
			{
				CloseAllConnections();
			}
		}
	}

	/// <summary>
	/// A transfer datasource over a database given by the caller.
	/// </summary>
	public class DatabaseTransferDatasource : TransferDatasource
	{
		public DatabaseTransferDatasource(Database inDatabase)
		{
			_database = inDatabase;
		}
	}

	/// <summary>
	/// Locks taken on one datasource; they use its connection, so they see its open transaction.
	/// </summary>
	public class TransferSemaphores
	{
		private TransferDatasource _datasource;
		private List<Semaphore> _semaphores = new List<Semaphore>();

		public TransferSemaphores(TransferDatasource inDatasource)
		{
			_datasource = inDatasource;
		}

		public Semaphore AddNew()
		{
			Semaphore semaphore = new Semaphore(_datasource.Database, _datasource.Connection);
			_semaphores.Add(semaphore);
			return semaphore;
		}

		/// <summary>
		/// Frees every lock taken through AddNew.
		/// </summary>
		public void ClearAll()
		{
			foreach (Semaphore semaphore in _semaphores)
			{
				semaphore.Dispose();
			}
			_semaphores.Clear();
		}
	}
}
