/*
 * Grants, promotes and releases rows in a shared Semaphore table so that users of the same
 * database can see and respect each other's locks on a facility, event, tag, tag-plus-staff,
 * staff, intake or free-form key. Each lock method first queries for conflicting rows and inserts
 * a new row when there are none. Otherwise it either promotes this user's own row to exclusive or
 * records who is blocking. It returns the new or promoted lock ID, or 0 when nothing was granted.
 * The instance holds at most one lock at a time in _lockId; FreeLock deletes or demotes that row,
 * and Dispose calls FreeLock before releasing the connection it created.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Common;
using Zallenix.Db;
using Zallenix.Core.Extensions;

namespace Zallenix.Core
{
	/// <summary>
	/// Summary description for Semaphore.
	/// </summary>
	public class Semaphore : IDisposable
	{
		/// <summary>
		/// When set by PromoteLock, FreeLock resets the row's Exclusiv flag to 0 instead of
		/// deleting it, because the row existed before this instance promoted it.
		/// </summary>
		private	bool			_demoteOnFree;
		private	string		_staffId;
		/// <summary>
		/// Staff id read from a conflicting row when a lock attempt is blocked; empty until then.
		/// </summary>
		private string    _blockerStaffId = "";
		/// <summary>
		/// ID of the row this instance currently holds; 0 means none, and FreeLock does nothing in
		/// that case.
		/// </summary>
		private	int				_lockId;
		/// <summary>
		/// Set when PromoteLock finds the row already exclusive; FreeLock then returns without
		/// touching the row.
		/// </summary>
		private bool      _keepLocked;
		private	Database  _db;
		/// <summary>
		/// A connection supplied by the caller is used but never disposed here; the interior one is
		/// created on demand and disposed in Dispose.
		/// </summary>
		private DbConnection _exteriorConnection,
			_interiorConnection;

		#region Properties
		/// <summary>
		/// Falls back to AppData.Instance.StaffID whenever no value has been assigned, so assigning
		/// null restores the fallback.
		/// </summary>
		public string StaffId
		{
			get
			{
				if (_staffId == null)
					return AppData.Instance.StaffID;
				else
					return _staffId;
			}
			set
			{
				_staffId = value;
			}
		}
		
		/// <summary>
		/// Meaningful only right after a lock call returned 0; the lock methods do not reset it
		/// when a later call succeeds.
		/// </summary>
		public string BlockerStaffId
		{

			get
			{
				return _blockerStaffId;
				
			}
		}

		/// <summary>
		/// Looks up staffnm in personnel for the blocker; returns an empty string when nobody is
		/// blocking or no personnel row matches.
		/// </summary>
		public string BlockedStaffName
		{
			get
			{
				if (_blockerStaffId.Length > 0)
				{
					DataTable dt = _db.GetDataTable(
						Connection,
						"select staffnm from personnel where staffid = '" + Quote(_blockerStaffId) + "'",
						CommandType.Text);

					if (dt.Rows.Count > 0)
						return dt.Rows[0]["staffnm"].ToString();
				}

				return "";
			}
		}

		/// <summary>
		/// Any exception from reading the AppID setting is rethrown with a message naming the
		/// setting, keeping the original as the inner exception.
		/// </summary>
		public string AppID
		{
			get
			{
				try
				{
					return AppData.Instance.AppSettings["AppID"];
				}
				catch (Exception e)
				{
					throw new Exception("APPID is not set, required for semaphore lock.", e);
				}

			} 
		}

		/// <summary>
		/// Nonzero only while this instance holds a lock; FreeLock sets it back to 0.
		/// </summary>
		public int LockId
		{
			get { return _lockId; }
		}

		public Database Database
		{
			get
			{
				return _db;
			}
			set
			{
				_db = value;
			}
		}

		/// <summary>
		/// Returns the caller's connection if one was set, otherwise opens one from the Database on
		/// first use and reuses it for every later query, which SetSybaseLockID relies on.
		/// </summary>
		public DbConnection Connection
		{
			get
			{
				if (_exteriorConnection != null)
					return _exteriorConnection;

				if (_interiorConnection == null)
					_interiorConnection = _db.GetConnection();

				return _interiorConnection;
			}
			set
			{
				_exteriorConnection = value;
			}
		}
		#endregion

		/// <summary>
		/// Uses the application-wide database from AppData.
		/// </summary>
		public Semaphore() : this(AppData.Instance.Database) {}

		public Semaphore(Database inDatabase)
		{
			_db = inDatabase;
		}

		/// <summary>
		/// The connection passed here is used for every lock query and is left open and undisposed
		/// by this class.
		/// </summary>
		public Semaphore(Database inDatabase, DbConnection inConnection)
		{
			_db = inDatabase;
			_exteriorConnection = inConnection;
		}

		/// <summary>
		/// Destructor
		/// </summary>
		~Semaphore()
		{
			// Runs the same clean-up, except FreeLock, when Dispose was never called.
			Dispose(false);
		}

		/// <summary>
		/// Public implementation of IDisposable::Dispose
		/// </summary>
		public void Dispose()
		{
			// Dispose of managed and unmanaged resources
			Dispose(true);
			// Prevent this object from being finalized
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Used to free resources or dispose of reference types.
		/// </summary>
		/// <remarks>If not called explicitly, the clean-up code will
		/// be called by garbage collection.  It is possible that the resources were already
		/// disposed where this is called.  Be sure to call this with true from Dispose.</remarks>
		protected virtual void Dispose(bool inDisposing)
		{
			// When disposing, the lock is released first because FreeLock needs both _db and the connection;
			// clearing _db afterwards makes any later FreeLock or Dispose call return early.
			if (inDisposing)
				FreeLock();

			if (_interiorConnection != null)
			{
				_interiorConnection.Dispose();
				_interiorConnection = null;
			}

			_db = null;
		}

		/// <summary>
		/// Escapes single quotes so a value can be placed inside a quoted SQL literal.
		/// </summary>
		private static string Quote(string inValue)
		{
			// Doubles each single quote, so O'Neil becomes O''Neil inside the SQL literal; null
			// passes through as null.
			return inValue == null ? null : inValue.Replace("'", "''");
		}

		/// <summary>
		/// Fills lockID from the SemaphoreID sequence before the insert so the row can be written
		/// with a known ID; on other database types lockID is left unchanged.
		/// </summary>
		protected void	SetOracleLockID(ref int lockID)
		{
			if (_db.DatabaseType != DatabaseTypes.Oracle)
				return;

			try
			{
				string sql = "SELECT (SemaphoreID.NextVal) AS LockID FROM DUAL";

				using(DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text))
				{
					lockID = Convert.ToInt32(dt.Rows[0]["LockID"]);
				}
			}
			catch (Exception e)
			{
				throw new Exception("Unable to get a valid semaphore lock ID from the Oracle database.", e);
			}
		}

		protected void	SetSybaseLockID(ref int lockID)
		{
			if (_db.DatabaseType != DatabaseTypes.Sybase)
				return;

			try
			{
				string sql = "SELECT @@IDENTITY AS LockId";

				using(DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text))
				{
					if (dt.Rows.Count == 0)
						throw new ApplicationException("Unable to obtain lock ID");
					lockID = Convert.ToInt32(dt.Rows[0]["LockId"].ToString());
				}
			}
			catch (Exception e)
			{
				throw new Exception("Unable to get a valid semaphore lock ID from the Sybase database.", e);
			}
		}

		/// <summary>
		/// Frees up any lock that may have set by the user.  If no lock was set
		/// we do nothing.
		/// </summary>
		public void	FreeLock()
		{
			// Nothing to do when no lock is held or after Dispose has cleared the database; a
			// promoted lock that was already exclusive is only forgotten.
			if (_lockId == 0 || _db == null)
				return;

			if (_keepLocked)
			{
				_keepLocked = false;
				_lockId = 0;
				return;
			}

			string sql;

			// A promoted row belonged to this user before the promotion, so it is only demoted
			// back to shared; a row this instance inserted is deleted.
			if (_demoteOnFree)
				sql = string.Format("UPDATE Semaphore SET Exclusiv = 0 WHERE LockID = {0}", _lockId);
			else
				sql = string.Format("DELETE FROM Semaphore WHERE LockID = {0}", _lockId);

			_db.Execute(Connection, sql, CommandType.Text);

			// Cleared so a second FreeLock call does not run the statement again.
			_lockId = 0;
			_demoteOnFree = false;
		}

		/// <summary>
		/// This function returns a non-transactional exclusive, lock ID if the database 
		/// did not absolutely prevent us from creating a lock ID.
		/// 
		/// If there was an existing transactional exclusive lock, we will return that without
		/// absolute certainty of gaining the lock until the transaction is committed.
		/// </summary>
		public int SharedLock(string inFacId, string inEventId, string inTagId)
		{
			// Releases any lock already held, then locks at the most specific level given: for
			// example (F1, E1, null) becomes EventLock(F1, E1, false), and (F1, null, null)
			// becomes FacilityLock.
			FreeLock();

			if (inTagId != null)
				return TagLock(inFacId, inEventId, inTagId, false);
			else if (inEventId != null)
				return EventLock(inFacId, inEventId, false);
			else
				return FacilityLock(inFacId, false);
		}

		/// <summary>
		/// Same order as SharedLock, but a staff id takes precedence and gives a tag-plus-staff
		/// lock; (F1, E1, T1, null) becomes an exclusive TagLock.
		/// </summary>
		public int ExclusiveLock(string inFacId, string inEventId, string inTagId, string inStaffId)
		{
			FreeLock();

			if (inStaffId != null)
				return TagStfLock(inFacId, inEventId, inTagId, inStaffId, true);
			else if (inTagId != null)
				return TagLock(inFacId, inEventId, inTagId, true);
			else if (inEventId != null)
				return EventLock(inFacId, inEventId, true);
			else
				return FacilityLock(inFacId, true);
		}

		/// <summary>
		/// Returns the new or promoted LockID, or 0 when blocked; _lockId is reset first so a
		/// blocked attempt never reports the previous ID.
		/// </summary>
		public int FacilityLock(string inFacId, bool inExclusive)
		{
			_lockId = 0;
			int lockID = 0;
			SetOracleLockID(ref lockID);
			
			string sql;
			// An exclusive request conflicts with any row for the facility at any level; a shared
			// request conflicts only with a facility-level exclusive row.
			if(inExclusive)
			{
				//We cannot lock at the facility level if an existing lock exists for another user at the same time
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE FacID = '{0}'", 
					Quote(inFacId));
			}
			else
			{
				//We only want to see a block if an exclusive lock has been set by someone else
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE FacID = '{0}' AND EventID IS NULL AND TagID IS NULL AND Exclusiv = 1", 
					Quote(inFacId));
			}

			DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text);
			// No conflict: a row is inserted for the current StaffId; on Sybase the ID is read
			// back afterwards, elsewhere it is the value fetched beforehand.
			if (dt.Rows.Count == 0)
			{
				sql = string.Format(
					"INSERT INTO Semaphore (LockID, LockTime, FacID, StaffID, Exclusiv, AppID) VALUES ({0}, {1}, '{2}', '{3}', {4}, '{5}')",
					GetLockIDSQL(lockID),
					CurrentTimeSQL,
					Quote(inFacId), 
					Quote(StaffId),
					inExclusive ? 1 : 0,
					AppData.Instance.AppID);

				_db.Execute(Connection, sql, CommandType.Text);

				SetSybaseLockID(ref lockID);

				_lockId = lockID;
			}
			else
			{
				if(inExclusive)//We only want to promote an exclusive lock to an exclusive lock
				{	
					int promoteId = 0;
					//"Lets get the exclusive lock for this user and promote it"
					foreach (DataRow dr in dt.Rows)
					{
						// A row counts as this user's own only if it matches this app,
						// AppData.Instance.StaffID and has an empty EventID (DBNull converts to an
						// empty string); the first other row ends the attempt. For example, rows
						// [own facility row 12, another user's event row] return 0 with that user
						// as blocker.
						if (AppData.Instance.AppID.Equals(dr["AppID"]) &&
							AppData.Instance.StaffID.Equals(dr["StaffID"]) &&
							Convert.ToString(dr["EventID"]).Length == 0)
						{
							promoteId = Convert.ToInt32(dr["LockID"]);
						}
						else
						{
							_blockerStaffId = Convert.ToString(dr["StaffID"]);
							return _lockId;
						}
					}

					// Reached only when every conflicting row matched, so promoteId holds the
					// LockID of the last of them.
					PromoteLock(promoteId);
				}
				else
				{
					// Shared requests never promote; the first exclusive holder is reported and 0
					// is returned.
					_blockerStaffId = Convert.ToString(dt.Rows[0]["StaffId"]);
				}
			}
			return _lockId;
		}

		/// <summary>
		/// Works like FacilityLock one level down: conflicts are rows for the same facility and
		/// event, and promotion accepts only event-level rows, those with an empty TagID.
		/// </summary>
		public int EventLock(string inFacId, string inEventId, bool inExclusive)
		{
			_lockId = 0;
			int lockID = 0;
			SetOracleLockID(ref lockID);

			string sql =  string.Format(
                "SELECT StaffId FROM Semaphore WHERE FacID = '{0}' and EventID IS NULL and TagID IS NULL AND Exclusiv = 1",
				Quote(inFacId));

			DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text);

			// A facility-level exclusive lock held by anyone, including this user, refuses every
			// event lock; 0 is returned with no blocker recorded.
			if (dt.Rows.Count > 0)
				return _lockId;
			
			// Exclusive: any row on this event at any tag level conflicts; shared: only an
			// event-level exclusive row.
			if(inExclusive)
			{
				//We cannot lock at the EventID level if an existing lock exists for someone else at the same time
				sql = string.Format(
                    "SELECT * FROM Semaphore WHERE FacID = '{0}' and EventID = '{1}'", 
					Quote(inFacId), Quote(inEventId));
			}
			else
			{
				//We only want to block a shared lock if the exclusive lock has been set.
				//If the exclusive lock holder is this user, it may be promoted
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE FacID = '{0}' AND EventID = '{1}' AND TagID IS NULL AND Exclusiv = 1", 
					Quote(inFacId), Quote(inEventId));
			}

			dt = _db.GetDataTable(Connection, sql, CommandType.Text);
			if (dt.Rows.Count == 0)
			{
				sql = string.Format(
					"INSERT INTO Semaphore (LockID, LockTime, FacID, EventID, StaffID, Exclusiv, AppID) VALUES ({0}, {1}, '{2}', '{3}', '{4}', {5}, '{6}')",
					GetLockIDSQL(lockID),
					CurrentTimeSQL,
					Quote(inFacId), Quote(inEventId), 
					Quote(StaffId),
					inExclusive ? "1" : "0",
					AppData.Instance.AppID);
				_db.Execute(Connection, sql, CommandType.Text);

				SetSybaseLockID(ref lockID);

				_lockId = lockID;
			}
			else
			{
				if (inExclusive)
				{

					//We only want to promote an exclusive lock to an exclusive lock
					//We need to find the one which has been set exlusively by this user
					int promoteId = 0;
					//"Lets get the exclusive lock for this user and promote it"
					foreach (DataRow dr in dt.Rows)
					{
						if (AppData.Instance.AppID.Equals(dr["AppID"]) &&
							AppData.Instance.StaffID.Equals(dr["StaffID"]) &&
							Convert.ToString(dr["TagID"]).Length == 0)
						{
							promoteId = Convert.ToInt32(dr["LockID"]);
						}
						else
						{
							_blockerStaffId = Convert.ToString(dr["StaffID"]);
							return _lockId;
						}
					}

					PromoteLock(promoteId);
				}
				else
				{
					_blockerStaffId = Convert.ToString(dt.Rows[0]["StaffId"]);
				}
			}
			return _lockId;
		}

		/// <summary>
		/// Conflicts are rows on exactly this facility, event and tag; an exclusive request is
		/// promoted only when there is a single conflicting row and it belongs to this app and
		/// user.
		/// </summary>
		public int TagLock(string inFacId, string inEventId, string inTagId, bool inExclusive)
		{
			_lockId = 0;
			int lockID = 0;
			SetOracleLockID(ref lockID);

			string sql;
			if(inExclusive)
			{
				//We cannot lock at the TagID level if an existing lock exists for anyone at the same time
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE FacID = '{0}' and EventID = '{1}' and TagID = '{2}'", 
					Quote(inFacId), Quote(inEventId), Quote(inTagId));
			}
			else
			{
				//We only want to block if the exclusive lock has been set by someone else
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE FacID = '{0}' AND EventID = '{1}' AND TagID = '{2}' AND Exclusiv = 1", 
					Quote(inFacId), Quote(inEventId), Quote(inTagId));
			}

			DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text);
			if (dt.Rows.Count == 0)
			{
				sql = string.Format(
					"INSERT INTO Semaphore (LockID, LockTime, FacID, EventID, TagID, StaffID, Exclusiv, AppID) VALUES ({0}, {1}, '{2}', '{3}', '{4}', '{5}', {6}, '{7}')",
					GetLockIDSQL(lockID),
					CurrentTimeSQL,
					Quote(inFacId), 
					Quote(inEventId), 
					Quote(inTagId), 
					Quote(StaffId),
					inExclusive ? "1" : "0",
					AppData.Instance.AppID);
				_db.Execute(Connection, sql, CommandType.Text);

				SetSybaseLockID(ref lockID);

				_lockId = lockID;
			}
			else 
			{
				if (inExclusive)
				{
					
					if (dt.Rows.Count == 1 &&
						AppData.Instance.AppID.Equals(dt.Rows[0]["AppID"]) &&
						AppData.Instance.StaffID.Equals(dt.Rows[0]["StaffID"]))
					{
						PromoteLock(Convert.ToInt32(dt.Rows[0]["LockID"]));
					}
					else
					{
						// More than one row, or one owned by another app or user, returns 0.
						return _lockId;
					}
				}
				else
					_blockerStaffId = Convert.ToString(dt.Rows[0]["StaffId"]);
			}

			return _lockId;
		}

		/// <summary>
		/// This locks a tag + staff ID combination so a staff member can create indicator sections without affecting the tag
		/// </summary>
		public int TagStfLock(string inFacId, string inEventId, string inTagId, string inStaffId, bool inExclusive)
		{
			// Two stages: any plain tag lock (OtherID null) on the tag blocks first; then only
			// rows marked STFLK for inStaffId are checked, so different staff members can hold
			// their own locks on the same tag.
			_lockId = 0;
			int lockID = 0;
			SetOracleLockID(ref lockID);
			string sql;
			//Have to make sure there is no tag lock set already.
			//Note that the otherID field must be null for tag locks.
			if(inExclusive)
			{
				//We cannot lock at the TagID level if an existing lock exists for anyone at the same time
				sql = string.Format(
					"SELECT StaffId FROM Semaphore WHERE FacID = '{0}' and EventID = '{1}' and TagID = '{2}' AND OtherID IS NULL", 
					Quote(inFacId), Quote(inEventId), Quote(inTagId));
			}
			else
			{
				//We only want to block if the exclusive lock has been set by someone else
				sql = string.Format(
					"SELECT StaffId FROM Semaphore WHERE FacID = '{0}' AND EventID = '{1}' AND TagID = '{2}' AND OtherID IS NULL AND Exclusiv = 1",  
					Quote(inFacId), Quote(inEventId), Quote(inTagId));
			}

			DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text);
			if (dt.Rows.Count == 0)
			{
				if(inExclusive)
				{
					sql = string.Format(
						"SELECT * FROM Semaphore WHERE FacID = '{0}' AND EventID = '{1}' AND TagID = '{2}' AND StaffID = '{3}' AND otherID = 'STFLK'", 
						Quote(inFacId), Quote(inEventId), Quote(inTagId), Quote(inStaffId));
				}
				else
				{
					//We have to be able to override a Tag Lock for this staff member.
					//Alas it would seem that we have to split exclusive and shared locks apart - just in terms of selecting the lock
					sql = string.Format(
						"SELECT * FROM Semaphore WHERE FacID = '{0}' AND EventID = '{1}' AND TagID = '{2}' AND StaffID = '{3}' AND otherID = 'STFLK' AND Exclusiv = 1", 
						Quote(inFacId), Quote(inEventId), Quote(inTagId), Quote(inStaffId));
				}
				
				dt = _db.GetDataTable(Connection, sql, CommandType.Text);
				if (dt.Rows.Count == 0)
				{
					sql = string.Format(
						"INSERT INTO Semaphore (LockID, LockTime, FacID, EventID, TagID, StaffID, OtherID, Exclusiv, AppID) VALUES ({0}, {1}, '{2}', '{3}', '{4}', '{5}', 'STFLK', {6}, '{7}')",
						GetLockIDSQL(lockID),
						CurrentTimeSQL,
						Quote(inFacId), 
						Quote(inEventId), 
						Quote(inTagId), 
						Quote(inStaffId),
						inExclusive ? "1" : "0",
						AppData.Instance.AppID);
					
					_db.Execute(Connection, sql, CommandType.Text);

					SetSybaseLockID(ref lockID);
					
					_lockId = lockID;
				}
				else if (inExclusive)
				{
					// Promotion follows TagLock: exactly one STFLK row, owned by this app and
					// user.
					if (dt.Rows.Count == 1 &&
						AppData.Instance.AppID.Equals(dt.Rows[0]["AppID"]) &&
						AppData.Instance.StaffID.Equals(dt.Rows[0]["StaffID"]))
					{
						PromoteLock(Convert.ToInt32(dt.Rows[0]["LockID"]));
					}
					else
					{
						return _lockId;
					}
				}
				else
					_blockerStaffId = Convert.ToString(dt.Rows[0]["StaffId"]);
			}
			else
				_blockerStaffId = Convert.ToString(dt.Rows[0]["StaffId"]);

			return _lockId;
		}

		/// <summary>
		/// Locks a free-form key stored in OtherID, with no facility, event or tag; any row for the
		/// key conflicts with an exclusive request, only exclusive rows with a shared one.
		/// </summary>
		public int OtherLock(string inOtherId, bool inExclusive)
		{
			_lockId = 0;
			int lockID = 0;
			SetOracleLockID(ref lockID);
			
			string sql; 
	
			if(inExclusive)
			{
				//We cannot lock this ID if an existing lock exists for anyone at the same time
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE OtherID = '{0}'", 
					Quote(inOtherId));
			}
			else
			{
				//We only want to block if the exclusive lock has been set by someone else
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE OtherID = '{0}' AND Exclusiv = 1", 
					Quote(inOtherId));
			}

			DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text);
			if (dt.Rows.Count == 0)
			{
				sql = string.Format(
					"INSERT INTO Semaphore (LockID, LockTime, OtherID, StaffID, Exclusiv, AppID) VALUES ({0}, {1}, '{2}', '{3}', {4}, '{5}')",
					GetLockIDSQL(lockID),
					CurrentTimeSQL,
					Quote(inOtherId), 
					Quote(StaffId),
					inExclusive ? "1" : "0",
					AppData.Instance.AppID);
				
				_db.Execute(Connection, sql, CommandType.Text);

				SetSybaseLockID(ref lockID);

				_lockId = lockID;
			}
			else if (inExclusive)
			{
				//We only want to promote an exclusive lock to an exclusive lock
				//We need to find the one which has been set exlusively by this user
				int promoteId = 0;
				//"Lets get the exclusive lock for this user and promote it"
				foreach (DataRow dr in dt.Rows)
				{
					// Unlike FacilityLock there is no level check, so any row for the key owned by
					// this app and user can be promoted.
					if (AppData.Instance.AppID.Equals(dr["AppID"]) &&
						AppData.Instance.StaffID.Equals(dr["StaffID"]))
					{
						promoteId = Convert.ToInt32(dr["LockID"]);
					}
					else
					{
						_blockerStaffId = Convert.ToString(dr["StaffID"]);
						return _lockId;
					}
				}
				PromoteLock(promoteId);
			}
			else
			{
				_blockerStaffId = Convert.ToString(dt.Rows[0]["StaffId"]);
			}

			return _lockId;
		}

		/// <summary>
		/// Locks the staff id exclusively or in a shared way
		/// </summary>
		/// <param name="inStaffId"></param>
		/// <returns></returns>
		public int StaffLock(string inStaffId, bool inExclusive)
		{
			// The new row stores the locked staff id in StaffID, so an exclusive request also
			// conflicts with any row that staff member holds as a lock owner under another lock
			// type.
			_lockId = 0;
			int lockID = 0;
			SetOracleLockID(ref lockID);

			string sql;

			if (inExclusive)
			{
				//We cannot lock this staff ID if an existing lock exists for others at the same time
				//We do not really need to make sure that this user is the only one with an exclusive lock, just that they have it
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE StaffID = '{0}'", 
					Quote(inStaffId));
			}
			else
			{
				//We only want to block if an exclusive lock has been set by someone else
				//We do not need to make sure that this user is the only one with an exclusive lock, just that they have one
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE StaffID = '{0}' AND EventID IS NULL AND TagID IS NULL AND Exclusiv = 1", 
					Quote(inStaffId));
			}

			// There is no promotion here: any conflict, including one held by the same user,
			// returns 0 and records that row's StaffID as the blocker.
			DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text);
			if (dt.Rows.Count == 0)
			{
				sql = string.Format(
					"INSERT INTO Semaphore (LockID, LockTime, StaffID, Exclusiv, AppID) VALUES ({0}, {1}, '{2}', {3}, '{4}')",
					GetLockIDSQL(lockID), 
					CurrentTimeSQL,
					Quote(inStaffId),
					inExclusive ? "1" : "0",
					AppData.Instance.AppID); 

				_db.Execute(Connection, sql, CommandType.Text);				

				SetSybaseLockID(ref lockID);
			
				_lockId = lockID;
			}
			else 
				_blockerStaffId = Convert.ToString(dt.Rows[0]["StaffId"]);

			return _lockId;
		}

		/// <summary>
		/// Same flow as OtherLock, keyed by IntakeID, with promotion of this app and user's own
		/// rows on an exclusive request.
		/// </summary>
		public int IntakeLock(string inIntakeID, bool inExclusive)
		{
			_lockId = 0;
			int lockID = 0;
			SetOracleLockID(ref lockID);
			
			string sql; 

			if(inExclusive)
			{
				//We cannot lock this intake if an existing lock exists for anyone at the same time
				sql = string.Format(
					"SELECT * FROM Semaphore WHERE IntakeID = '{0}'", 
					Quote(inIntakeID));
			}
			else
			{
				//We only want to block if the exclusive lock has been set by someone else
				sql =  string.Format(
					"SELECT * FROM Semaphore WHERE IntakeID = '{0}' AND EventID IS NULL AND TagID IS NULL AND Exclusiv = 1",
					Quote(inIntakeID));
			}

			DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text);
			if (dt.Rows.Count == 0)
			{
				sql = string.Format(
					"INSERT INTO Semaphore (LockID, LockTime, IntakeID, StaffID, Exclusiv, AppID) VALUES ({0}, {1}, '{2}', '{3}', {4}, '{5}')",
					GetLockIDSQL(lockID), 
					CurrentTimeSQL,
					Quote(inIntakeID), 
					Quote(StaffId),
					inExclusive ? "1" : "0",
					AppData.Instance.AppID);
				
				_db.Execute(Connection, sql, CommandType.Text);				

				SetSybaseLockID(ref lockID);
			
				_lockId = lockID;
			}
			else if (inExclusive)
			{
				//We only want to promote an exclusive lock to an exclusive lock
				//We need to find the one which has been set exlusively by this user
				int promoteId = 0;
				//"Lets get the exclusive lock for this user and promote it"
				foreach (DataRow dr in dt.Rows)
				{
					if (AppData.Instance.AppID.Equals(dr["AppID"]) &&
						AppData.Instance.StaffID.Equals(dr["StaffID"]))
					{
						promoteId = Convert.ToInt32(dr["LockID"]);
					}
					else
					{
						_blockerStaffId = Convert.ToString(dr["StaffID"]);
						return _lockId;
					}
				}
				PromoteLock(promoteId);
			}
			else
			{
				_blockerStaffId = Convert.ToString(dt.Rows[0]["StaffId"]);
			}
			
			return _lockId;
		}

		/// <summary>
		/// This saves us a lot of typing
		/// </summary>
		public int InvestigationLock(string inEventId, bool inExclusive)
		{
			// The key is the fixed prefix followed by the event id, so event E7 gives
			// INVESTIGATIONPROPERTIESE7.
			return OtherLock("INVESTIGATIONPROPERTIES" + inEventId,inExclusive);
		}

		/// <summary>
		/// Makes inLockId the held lock and ensures its Exclusiv flag is 1; throws
		/// ApplicationException when no row has that ID.
		/// </summary>
		public void PromoteLock(int inLockId)
		{
			string sql = string.Format("select exclusiv from semaphore where LockId = '{0}'",inLockId);
			DataTable dt = _db.GetDataTable(Connection, sql, CommandType.Text);
			if(dt.Rows.Count == 0)
				throw new ApplicationException(string.Format("Unable to promote lock {0}.",inLockId));
			
			// Set before the flag check so the calling lock method returns this ID in both
			// branches.
			_lockId = inLockId;
			//It is already exclusive
			if(dt.Rows[0]["Exclusiv"].ToString().Equals("1"))
			{ 
				// The row was already exclusive, so FreeLock must leave it for whoever set it.
				_keepLocked = true;
			}
			else
			{
				// Raising the flag in place keeps the row's ID, so the promoted lock and the
				// earlier shared lock are the same row.
				sql = string.Format("update semaphore set exclusiv = 1 where LockID = '{0}'",inLockId);
				_db.Execute(Connection, sql, CommandType.Text);
				//FreeLock will change it back to not exclusive
				_demoteOnFree = true;
			}
		}

		/// <summary>
		/// Gets a database independent compatible current time string representation 
		/// </summary>
		protected string CurrentTimeSQL
		{
			get
			{
				// Oracle and Sybase use the server clock through SQL expressions; any other
				// database gets the client's local time formatted by the ToDateTimeString
				// extension.
				if (_db.DatabaseType == DatabaseTypes.Oracle)
					return "to_char(SYSDATE, 'MM/DD/YYYY HH:MI AM')";
				else if (_db.DatabaseType == DatabaseTypes.Sybase)
					return "getdate()";
				else
					return DateTime.Now.ToDateTimeString();
			}
		}

		/// <summary>
		/// This is just a useful utility because on insert, a sybase lock id is not nullable
		/// </summary>
		/// <param name="inLockID"></param>
		/// <returns></returns>
		protected string GetLockIDSQL(int inLockID)
		{
			// Sybase gets null because the database fills the ID and SetSybaseLockID reads it
			// afterwards; other types get the number as text, so 42 becomes 42 and an unset 0
			// stays 0.
			if( this._db.DatabaseType == DatabaseTypes.Sybase)
				return "null";
			else
				return Convert.ToString(inLockID);
		}
	}
}
