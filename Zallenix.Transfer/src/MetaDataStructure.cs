using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;
using Zallenix.Db;
using Zallenix.Core;
using Zallenix.Core.Extensions;

namespace Zallenix.Transfer
{
	/// <summary>
	/// Singleton holding the table and column description read from metadata.mdb; table keys are
	/// upper-cased table names.
	/// </summary>
	public class MetaDataStructure
	{
		protected static MetaDataStructure _thisInstance = null;
		private static readonly object _instanceLock = new object();

		//Database table list
		protected Dictionary<string, MDTable> _tableList = new Dictionary<string,MDTable>();

		protected MetaDataStructure()
		{	}

		public static Database GetMetadataDatabase()
		{
			AccessConnectionInfo currentCI = new AccessConnectionInfo();
			currentCI.DatabaseFileName = System.IO.Path.Combine(AppData.Instance.DataPath, "metadata.mdb");
			return new Database(currentCI);
		}

		/// <summary>
		/// The first call must come after AppData.Instance.DataPath and ApplicationVersion are set.
		/// If Load throws, the instance is cleared so a later call retries instead of returning a
		/// half-filled structure.
		/// </summary>
		public static MetaDataStructure GetInstance()
		{
			// This check runs outside the lock; the instance is checked again under the lock and
			// is published only after Load has completed.
			if (_thisInstance != null) return _thisInstance;
			if (AppData.Instance.DataPath == null) throw new Exception("MetaDataStructure DataPath must be set before the class can be instantiated.");
			lock (_instanceLock)
			{
				if (_thisInstance != null) return _thisInstance;
				try
				{
					MetaDataStructure newInstance = new MetaDataStructure();
					newInstance.Load();
					_thisInstance = newInstance;
				}
				catch (Exception thisEx)
				{
					_thisInstance = null;
					throw thisEx;
				}
			}
			return _thisInstance;
		}

		/// <summary>
		/// Any failure here, including a version mismatch or a column naming an unknown table, is
		/// rethrown as a "could not be found" error with the real cause as the inner exception.
		/// </summary>
		protected bool Load()
		{
			try
			{
				Database metadb = GetMetadataDatabase();
				using (DbConnection conn = metadb.GetConnection())
				{
					//Check version compatiblity, if not compatible, throw exception
					if (AppData.Instance.ApplicationVersion == null) throw new Exception("Application version information has not been set, metadata can not be loaded.");
					// The metadata file carries its own version, and it must equal the running
					// application version exactly; neither an older nor a newer file is accepted.
					BravilioVersion RequiredVersion = BravilioVersion.GetDatabaseVersion(metadb);
					if (RequiredVersion != AppData.Instance.ApplicationVersion) throw new Exception("Metadata version (" + Convert.ToString(RequiredVersion) + ") does not match application version (" + Convert.ToString(AppData.Instance.ApplicationVersion) + ").  Metadata can not be loaded.");
					DbCommand tmpLoadCmd = metadb.GetCommand(conn, "select TableName, Static, ASEOnly, IncludesDataTable, TableDesc, OracleTableName, TransferRules from TableList", CommandType.Text);
					DbDataReader tmpRdr = metadb.GetDataReader(tmpLoadCmd);
					while (tmpRdr.Read())
					{
						//Load table data
						MDTable tmpTable = new MDTable();
						// Names are upper-cased on load, so lookups through GetTableInfo must pass
						// upper-case names or they return null.
						tmpTable.TableName = tmpRdr.GetString("TableName").ToUpper();
						tmpTable.IsStatic = tmpRdr.GetBoolean("Static");
						tmpTable.IsASEOnly = tmpRdr.GetBoolean("ASEOnly");
						tmpTable.IncludesDataTable = tmpRdr.GetBoolean("IncludesDataTable");
						tmpTable.TableDescription = tmpRdr.GetString("TableDesc");
						tmpTable.OracleTableName = tmpRdr.GetString("OracleTableName").ToUpper();
						tmpTable.SetTransferRules(tmpRdr.GetString("TransferRules").ToUpper());
						_tableList.Add(tmpTable.TableName, tmpTable);
					}
					//Load column/field data
					DbCommand tmpLoadFieldCmd = metadb.GetCommand(conn, "select TableName, ColumnName, ColType, ColDesc, "
						+ "PrimaryKey, NULLReplacement, IndexName, IndexPos, Static, ASEOnly, YokeID, TransferRules "
						+ "from ColumnList", CommandType.Text);
					DbDataReader tmpFieldRdr = metadb.GetDataReader(tmpLoadFieldCmd);
					while (tmpFieldRdr.Read())
					{
						//load data
						MDField tmpField = new MDField();
						string tmpTableName = tmpFieldRdr.GetString("TableName").ToUpper();
						tmpField.ColumnName = tmpFieldRdr.GetString("ColumnName").ToUpper();
						tmpField.ColumnType = tmpFieldRdr.GetString("ColType");
						tmpField.ColumnDescription = tmpFieldRdr.GetString("ColDesc");
						tmpField.IsPrimaryKey = tmpFieldRdr.GetBoolean ("PrimaryKey");
						tmpField.NULLReplacement = tmpFieldRdr.GetString("NULLReplacement");
						string IndexName = tmpFieldRdr.GetString("IndexName").ToUpper();
						int IndexPos = tmpFieldRdr.GetInt32("IndexPos");
						tmpField.IsStatic = tmpFieldRdr.GetBoolean("Static");
						tmpField.IsASEOnly = tmpFieldRdr.GetBoolean("ASEOnly");
						tmpField.YokeID = tmpFieldRdr.GetString("YokeID").ToUpper();
						tmpField.SetTransferRules(tmpFieldRdr.GetString("TransferRules").ToUpper());
						//Now do the add in, assuming the table was defined in the TableList table BEFORE it was added to the ColumnList table
						if (!_tableList.ContainsKey(tmpTableName)) throw new Exception("Table " + tmpTableName + " is listed in ColumnList but not TableList.");
						MDTable curTable = _tableList[tmpTableName];
						curTable.AddField(tmpField);
						// An empty IndexName means the column is in no partial index. Columns that
						// share a name form one index, ordered by IndexPos, for example IndexPos 1
						// and 2 give a two-column index.
						if (IndexName.Length > 0)
						{
							//partial indexes are setup via the metadata in the ColumnList using a certain design
							//each index has a name, which is unique for a table.  All columns to be applied to a single index
							//will have the same name
							//each index part has an index number which is the sequence the columns should exist in the index
								curTable.AddPartialIndex(IndexName, IndexPos, tmpField);
						}
					}
				}//end using for DbConnection
				
			}
			catch (Exception thisEx)
			{
				throw new Exception("A valid metadata.mdb was expected to be in " + AppData.Instance.DataPath + " but could not be found.", thisEx);
			}
			return true;
		}

		public MDTable GetTableInfo(string inTableName)
		{
			if (!_tableList.ContainsKey(inTableName))
			{
				return null;
			}
			else
			{
				return _tableList[inTableName];
			}
		}

		/// <summary>
		/// Creates missing tables and adds missing columns, and never drops or alters existing
		/// ones. When brandNewDatabase is true the existing table list is not queried and every
		/// eligible table is created, so a table that already exists makes the create fail.
		/// </summary>
		public void UpgradeSchema(Database inDatabase, bool brandNewDatabase)
		{
			DbConnection conn = inDatabase.GetConnection();
			try
			{
				StringCollection tblList = new StringCollection();
				if (!brandNewDatabase)
				{
					//Get Table List
					string tblListSql;
					// Only ASE can be inspected for existing tables; any other type fails here
					// unless brandNewDatabase is set.
					if (inDatabase.DatabaseType == DatabaseTypes.ASE)
					{
						tblListSql = "select upper(TABLE_NAME) as TABLE_NAME from SYSTAB";
					}
					else
					{
						throw new Exception("Don't know how to retrieve tablelist for this database!");
					}
					DataTable tblListDT = inDatabase.GetDataTable(conn, tblListSql, CommandType.Text);
					tblList.ReadDataTable(tblListDT, "TABLE_NAME");
				}

				foreach (KeyValuePair<string, MDTable> TableRow in _tableList)
				{
					MDTable tblRow = TableRow.Value;
					try
					{
						//Skip any tables that have no columns defined
						if (tblRow.FieldList.Count <= 0) continue;
						//Don't create or add data to table if its designated ASE only
						if (tblRow.IsASEOnly && inDatabase.DatabaseType == DatabaseTypes.Access) continue;
						//Don't create a table which isn't for ASE if currently working with ASE
						if (tblRow.IsTransferRuleSet(MDTable.TransferRule.NOCREATEASE) && inDatabase.DatabaseType == DatabaseTypes.ASE) continue;
						//If its a new database, or the table isn't there...
						if (brandNewDatabase || (!tblList.Contains(tblRow.TableName)))
						{
							//CREATE TABLE
							string colList = "";
							foreach (KeyValuePair<string, MDField> FieldRow in tblRow.FieldList)
							{
								MDField fldRow = FieldRow.Value;
								//Fields which are VIRTUAL, or ASEOnly and not doing an ASE database don't go into the table
								if (fldRow.IsASEOnly && inDatabase.DatabaseType != DatabaseTypes.ASE) continue;
								if (fldRow.IsTransferRuleSet(MDField.TransferRule.VIRTUAL)) continue;
								if (colList.Length > 0) colList += ", ";
								colList += fldRow.GetDatabaseColumnName(inDatabase.DatabaseType) + " " + fldRow.GetDatabaseColumnType(inDatabase.DatabaseType);
							}
							string pkStr = TransferHelper.FormatForDatabase(tblRow.GetPrimaryKeyList(), inDatabase.DatabaseType).ConvertToString();

							//SQL FORMING STRING
							string sqlString = "create table " + tblRow.TableName + " (";
							sqlString += colList;
							// The primary key constraint is added only when the table has key
							// columns, and it is named after the table plus "_PK".
							if (pkStr.Length > 0) 
							{
								sqlString += ", CONSTRAINT " + tblRow.TableName + "_PK PRIMARY KEY (" + pkStr + ") ";
							}
							sqlString += ");";
							using (DbCommand gitterDone = conn.CreateCommand())
							{
								gitterDone.CommandText = sqlString;
								gitterDone.CommandType = CommandType.Text;
								gitterDone.ExecuteNonQuery();
							}
						}
						else
						{
							//ALTER TABLE
							//If the table already exists, check if it is missing a column
							StringCollection colList = new StringCollection();
							//Get Column List from database
							string colListSql;
							if (inDatabase.DatabaseType == DatabaseTypes.ASE)
							{
								// Single quotes are doubled so that a table name holding a quote
								// still gives valid SQL text.
								colListSql = string.Format("select upper(column_name) as COLUMN_NAME from SYSTABCOL where TABLE_ID in (select TABLE_ID from SYSTAB where upper(TABLE_NAME) = '{0}')", tblRow.TableName.Replace("'", "''"));
							}
							else
							{
								throw new Exception("Don't know how to retrieve columnlist for this database!");
							}
							DataTable colListDT = inDatabase.GetDataTable(conn, colListSql, CommandType.Text);
							colList.ReadDataTable(colListDT, "COLUMN_NAME");

							//get a list of any columns I'm missing
							StringCollection missingCols = new StringCollection();
							foreach (KeyValuePair<string, MDField> FieldRow in tblRow.FieldList)
							{
								MDField fldRow = FieldRow.Value;
								//Fields which are VIRTUAL, or ASEOnly and not doing an ASE database don't go into the table
								if (fldRow.IsASEOnly && inDatabase.DatabaseType != DatabaseTypes.ASE) continue;
								if (fldRow.IsTransferRuleSet(MDField.TransferRule.VIRTUAL)) continue;
								//If this column name already exists in the table, skip it
								if (colList.Contains(fldRow.ColumnName)) continue;
								//Missing col
								missingCols.Add(fldRow.GetDatabaseColumnName(inDatabase.DatabaseType) + " " + fldRow.GetDatabaseColumnType(inDatabase.DatabaseType));
							}
							// All missing columns go into one alter statement, for example "alter
							// table T add (A int,B char(10))". No alter runs when nothing is
							// missing.
							if (missingCols.Count > 0)
							{
								//A table might have more than one missing column, create alter statement to handle all missing columns
								string sqlString = string.Format("alter table {0} add ({1})", tblRow.TableName, missingCols.ConvertToString(","));
								inDatabase.Execute(conn, sqlString, CommandType.Text);
							}
						}
					}
					catch (Exception thisEx)
					{
						throw new Exception("Failure while updating schema for table " + tblRow.TableName, thisEx);
					}
				}

				// Version stamps are written only on a new database, and only after every table
				// has been created. The allowed transfer version is copied from the application's
				// own database (read first, as that may be this one). The stamps update rows, so the
				// new tables get their one row first.
				if (brandNewDatabase)
				{
					BravilioVersion allowedTransferVersion = BravilioVersion.GetAllowedTransferVersion(AppData.Instance.Database);
					inDatabase.Execute(conn, "insert into APPLICATION (CURRENT_VERSION) values (NULL)", CommandType.Text);
					inDatabase.Execute(conn, "insert into DBINFO (VERSION) values (NULL)", CommandType.Text);
					BravilioVersion.SetDatabaseVersion(inDatabase, AppData.Instance.ApplicationVersion);
					BravilioVersion.SetAllowedTransferVersion(inDatabase, allowedTransferVersion);
				}
			}
			catch (Exception thisEx)
			{
				throw new Exception("Schema upgrade failed for database " + inDatabase.ProviderName, thisEx);
			}
			finally
			{
				// The connection is disposed whether or not an exception is thrown.
				conn.Dispose();
			}
		}

		//Pass in the new version for the software being upgraded to.
		//This function will only work if metadata.mdb is ALREADY set to the new version.
		//Those records which will be updated when they are .Updated will just be set to the new version, without transfer
		public void UpdateData(Database inDatabase, BravilioVersion inNewVersion)
		{
			TransferDatasource tdsSource = null;
			TransferDatasource tdsDest = null;
			try
			{
				try
				{
					tdsSource = TransferDatasource.InstantiateFromDatabase(GetMetadataDatabase());
					object sourceConnection = tdsSource.Connection;
					tdsDest = TransferDatasource.InstantiateFromDatabase(inDatabase);
					tdsDest.BeginTransaction();
				}
				catch (Exception thisEx)
				{
					throw new Exception("metadata.mdb was expected to be in " + AppData.Instance.DataPath + " but could not be found.", thisEx);
				}
				foreach (KeyValuePair<string, MDTable> mdStruct in _tableList)
				{
					MDTable mdTable = mdStruct.Value;
					try
					{
						if (mdTable.IncludesDataTable)
						{
							SingleRowTableContrast tmpContrast = new SingleRowTableContrast(tdsSource, tdsDest, TransferLog.noLog);
							// Empty filter arguments make the whole table load, and rows are
							// matched one by one.
							tmpContrast.Load(mdTable.TableName, "", ""); //Want an individual record load, not conditional loading
							bool mdVersionExists = tmpContrast.SourceDataTable.Columns.Contains("MDVersion");
							bool mdAddOnlyExists = tmpContrast.SourceDataTable.Columns.Contains("MDAddOnly");
							bool mdDeleteExists = tmpContrast.SourceDataTable.Columns.Contains("MDDelete");
							if (!tmpContrast.SourceEmpty) //if source is empty, just skip
							{
								//for every record in the source data construct, check to see if the version on that 
								//record relates to the current version
								foreach (SingleRowTableContrast.TransferRowInfo tRow in tmpContrast.Rows)
								{
									bool BlockTransfer = false;
									bool ForceDelete = false;
									if (mdVersionExists)
									{
										//check to see if version exists, if it does, check to see if version is same as current version
										//if it is, set the row to not perform transfer
										string rowVersion = Convert.ToString(tRow.SourceRow["MDVersion"]);
										BravilioVersion tmpVersion = new BravilioVersion(rowVersion);
										// A row whose MDVersion equals the target version is taken
										// to be present already and is not transferred.
										if (tmpVersion == inNewVersion)
										{
											BlockTransfer = true;
										}
									}

									if (mdAddOnlyExists)
									{
										//check to see if add only column exists, if it does, check to see if it is true
										//and destination record exists, if it is, set the row to not perform transfer
										bool isAddOnly = Convert.ToBoolean(tRow.SourceRow["MDAddOnly"]);
										// Add-only rows are copied only when the destination has
										// no matching row, so existing values are kept.
										if (isAddOnly && !tRow.DestinationEmpty)
										{
											BlockTransfer = true;
										}
									}

									if (mdDeleteExists)
									{
										//check if row has been marked for deletion, if it is, set record for deletion
										bool isDelete = Convert.ToBoolean(tRow.SourceRow["MDDelete"]);
										if (isDelete)
										{
											ForceDelete = true;
										}
									}

									// A blocked row is never deleted, even if it is marked
									// MDDelete, because the block check runs before the delete
									// flag is read.
									if (BlockTransfer)
									{
										tRow.PerformTransfer = false;
										continue;
									}

									if(ForceDelete)
									{
										tRow.DeleteRowOnWrite = true;
									}
								}
							}
							// Save runs even when the source is empty; with no rows it has nothing
							// to transfer.
							tmpContrast.Save();
						}
					}
					catch (Exception thisEx)
					{
						throw new Exception("Unable to update data in table " + mdTable.TableName, thisEx);
					}
				}
				tdsDest.Transaction.Commit();
			}
			catch (Exception thisEx)
			{
				// The Transaction null check covers a failure that happens before BeginTransaction
				// has run.
				if (tdsDest != null && tdsDest.Transaction != null) tdsDest.Transaction.Rollback();
				throw new Exception("Data upgrade failed in database " + inDatabase.ProviderName, thisEx);
			}
		}
	}
}
