/*
 * Represents one column of table metadata. It holds a declared type string such as "NUMBER(10,2)"
 * and splits it into name, size and scale parts, which IsLOB, IsString, GetDatabaseColumnType and
 * GetTypeAppropriateNULLReplacement all build on. It also parses a rule string into TransferRule
 * values for IsTransferRuleSet. ColumnType must be set before any type-parsing member is used.
 * MetaTable must be set before ColumnDescription falls back to the table name or
 * GetDatabaseColumnType builds its error message.
 */
using System;
using System.Collections.Specialized;
using System.Collections.Generic;
using Zallenix.Core.Extensions;
using Zallenix.Db;


namespace Zallenix.Transfer
{
	public class MDField
	{

		public enum TransferRule { SOURCEALWAYS, DESTINATIONALWAYS, SOURCEIFNOTEMPTY, DESTINATIONIFNOTEMPTY, NOTINORACLE, VIRTUAL, LOCKED, HIDDEN }

		
		#region Fields
		
		
		/// <summary>
		/// Stays null until SetTransferRules receives a non-empty string; IsTransferRuleSet treats
		/// null as no rules set.
		/// </summary>
		private List<TransferRule> _transferRules;
		
		protected string _columnName;
		protected string _columnType;
		protected string _columnDesc;
		protected bool _isPrimaryKey;
		protected string _nullReplacement;
		protected bool _isStatic;
		protected bool _isASEOnly;
		protected string _yokeID;

		private MDTable _metaTable;	// Back reference to the MetaTable
		
		#endregion
		
		
		#region Properties
		
		
		public string ColumnName
		{
			get { return _columnName; }
			set { _columnName = value; }
		}
		/// <summary>
		/// Only ACCESS wraps the name in brackets, so ORDER becomes [ORDER]; every other database
		/// type gets the bare name.
		/// </summary>
		public string GetDatabaseColumnName(DatabaseTypes inDBTYPE)
		{
			string result;
			if (inDBTYPE == DatabaseTypes.ACCESS)
				result = "[" + _columnName + "]";
			else
				result = _columnName;
			return result;
		}
		
		public string ColumnType
		{
			get { return _columnType; }
			set { _columnType = value; }
		}
		public bool IsLOB
		{
			get
			{
				// Compares the trimmed, upper-cased name part, so "clob" and "BLOB(4000)" both
				// count as LOBs.
				if (GetColumnTypeNamePart().Equals("BLOB") || GetColumnTypeNamePart().Equals("CLOB"))
					return true;
				else
					return false;
			}
		}
		public bool IsString
		{
			get
			{
				string typeName = GetColumnTypeNamePart();
				if (typeName.Equals("VARCHAR") || typeName.Equals("CHAR"))
					return true;
				else
					return false;
			}
		}
		/// <summary>
		/// Picks the target type from the name part and takes sizes from the parentheses. For
		/// example, "NUMBER(10,2)" gives DECIMAL(10, 2) for ACCESS and NUMERIC(10, 2) for
		/// SQLSERVER. Any failure is rewrapped below with the column and table names, including an
		/// unknown type, a size below 1 or an unparsable number.
		/// </summary>
		public string GetDatabaseColumnType(DatabaseTypes inDBType)
		{
			try
			{
			string typeName = GetColumnTypeNamePart();
			string result = null;
			if ("BLOB".Equals(typeName))
			{
				if (inDBType == DatabaseTypes.ACCESS)
					result = "TEXT(20)";
				else if (inDBType == DatabaseTypes.SQLSERVER)
					result = "LONG BINARY";
			}
			else if ("CHAR".Equals(typeName))
			{
				// A CHAR with no parentheses yields size -1 and fails this check.
				int size = GetColumnTypeSizePart();
				if (size < 1)
					throw new Exception("CHAR can not be less than 1 in size");
				if (inDBType == DatabaseTypes.ACCESS)
					result = "TEXT(" + Convert.ToString(size) + ")";
				else if (inDBType == DatabaseTypes.SQLSERVER)
					result = "CHAR(" + Convert.ToString(size) + ")";
			}
			else if ("CLOB".Equals(typeName))
			{
				if (inDBType == DatabaseTypes.ACCESS)
					result = "MEMO";
				else if (inDBType == DatabaseTypes.SQLSERVER)
					result = "LONG VARCHAR";
			}
			else if ("DATE".Equals(typeName))
			{
				if (inDBType == DatabaseTypes.ACCESS)
					result = "DATETIME";
				else if (inDBType == DatabaseTypes.SQLSERVER)
					result = "TIMESTAMP";
			}
			else if ("NUMBER".Equals(typeName))
			{
				int size = GetColumnTypeSizePart();
				int scale = GetColumnTypeScalePart();
				if (size < 1)
					throw new Exception("NUMBER can not be less than 1 in size");
				if (inDBType == DatabaseTypes.ACCESS)
					result = "DECIMAL(";
				else if (inDBType == DatabaseTypes.SQLSERVER)
					result = "NUMERIC(";

				result += Convert.ToString(size);
				// A scale of 0 is left out, as is a missing one (-1), so "NUMBER(8,0)" and
				// "NUMBER(8)" both render as NUMERIC(8).
				if (scale > 0)
					result = result + ", " + Convert.ToString(scale);
				result += ")";
			}
			else if ("VARCHAR".Equals(typeName))
			{
				int size = GetColumnTypeSizePart();
				if (size < 1)
					throw new Exception("VARCHAR can not be less than 1 in size");
				if (inDBType == DatabaseTypes.ACCESS)
				{
                    // Long VARCHARs switch to MEMO on ACCESS: VARCHAR(255) stays TEXT(255), while
                    // VARCHAR(256) becomes MEMO.
                    if (size > 255)
                        result = "MEMO";
                    else
                        result = "TEXT(" + Convert.ToString(size) + ")";
                }
                else if (inDBType == DatabaseTypes.SQLSERVER)
					result = "VARCHAR(" + Convert.ToString(size) + ")";
			}
			else
				throw new Exception("Unknown data type");
			return result;
			}
			catch (Exception ex)
			{
				// The original exception is kept as the inner exception so the specific parse
				// error is not lost.
				throw new Exception("Unable to parse column type in the metadata for column " + _columnName
									+ " in table " + _metaTable.TableName + ".", ex);
			}
		}
		
		public string ColumnDescription
		{
			get 
			{
				// A null or empty description falls back to the table-qualified name, such as
				// ORDERS.ID.
				if (_columnDesc != null && !_columnDesc.Equals(""))
					return _columnDesc;
				return _metaTable.TableName + "." + _columnName;
			}
			set { _columnDesc = value; }
		}
		
		public bool IsPrimaryKey
		{
			get { return _isPrimaryKey; }
			set { _isPrimaryKey = value; }
		}
		
		public string NULLReplacement
		{
			get { return _nullReplacement; }
			set { _nullReplacement = value; }
		}
		/// <summary>
		/// Returns null when no replacement is set. DATE and NUMBER columns get a parsed DateTime
		/// or Decimal; a replacement text that does not parse makes the Parse call throw. Every
		/// other type gets the raw string.
		/// </summary>
		public object GetTypeAppropriateNULLReplacement()
		{
			if (string.IsNullOrEmpty(_nullReplacement))
				return null;
			string typeName = GetColumnTypeNamePart();
			if ("DATE".Equals(typeName))
				return DateTime.Parse(_nullReplacement);
			if ("NUMBER".Equals(typeName))
				return Decimal.Parse(_nullReplacement);
			return _nullReplacement;
		}
		
		public bool IsStatic
		{
			get { return _isStatic; }
			set { _isStatic = value; }
		}
		
        public bool IsASEOnly
        {
            get { return _isASEOnly; }
            set { _isASEOnly = value; }
        }
        public string YokeID
		{
			get { return _yokeID; }
			set { _yokeID = value; }
		}


		public MDTable MetaTable
		{
			get { return _metaTable; }
			set { _metaTable = value; }
		}		
		#endregion
		
		
		public bool IsTransferRuleSet(TransferRule inRule)
		{
			if (_transferRules == null)
				return false;
			return _transferRules.Contains(inRule);
		}
		/// <summary>
		/// An empty string returns early and keeps any earlier rule list. Otherwise the list is
		/// replaced. Each token must exactly match an enum name, case included, or an exception
		/// naming the column is thrown.
		/// </summary>
		public void SetTransferRules(string inRules)
		{
			if (inRules.Length == 0)
                return;

			StringCollection ruleStrings = new StringCollection();
			ruleStrings.ParseString(inRules);
			_transferRules = new List<TransferRule>(ruleStrings.Count);
			foreach (string ruleString in ruleStrings)
			{
				if (ruleString.Equals("SOURCEALWAYS"))
					_transferRules.Add(TransferRule.SOURCEALWAYS);
				else if (ruleString.Equals("DESTINATIONALWAYS"))
					_transferRules.Add(TransferRule.DESTINATIONALWAYS);
				else if (ruleString.Equals("SOURCEIFNOTEMPTY"))
					_transferRules.Add(TransferRule.SOURCEIFNOTEMPTY);
				else if (ruleString.Equals("DESTINATIONIFNOTEMPTY"))
					_transferRules.Add(TransferRule.DESTINATIONIFNOTEMPTY);
				else if (ruleString.Equals("NOTINORACLE"))
					_transferRules.Add(TransferRule.NOTINORACLE);
				else if (ruleString.Equals("VIRTUAL"))
					_transferRules.Add(TransferRule.VIRTUAL);
				else if (ruleString.Equals("LOCKED"))
					_transferRules.Add(TransferRule.LOCKED);
				else if (ruleString.Equals("HIDDEN"))
					_transferRules.Add(TransferRule.HIDDEN);
				else
					throw new Exception("Unknown transfer rule " + ruleString + " in metadata for column " + _columnName + ".");
			}
		}

		/// <summary>
		/// Takes the text before the first '(' and trims and upper-cases it, so " varchar (20)"
		/// becomes "VARCHAR".
		/// </summary>
		public string GetColumnTypeNamePart()
		{
			string typeNamePart;
			int leftParenIndex = _columnType.IndexOf("(");
			if (leftParenIndex == -1)
				typeNamePart = _columnType;
			else
				typeNamePart = _columnType.Substring(0, leftParenIndex);
			typeNamePart = typeNamePart.Trim();
			typeNamePart = typeNamePart.ToUpper();
			return typeNamePart;
		}
		/// <summary>
		/// Reads the text between '(' and the first ',' or, if there is no comma, the first ')'. So
		/// "NUMBER(10,2)" gives 10 and "CHAR(5)" gives 5. With no '(' it returns -1, and text that
		/// is not a number makes Convert.ToInt32 throw.
		/// </summary>
		public int GetColumnTypeSizePart()
		{
			int leftParenIndex = _columnType.IndexOf("(");
			if (leftParenIndex == -1)
				return -1;
			int commaIndex = _columnType.IndexOf(",");
			if (commaIndex == -1)
				commaIndex = _columnType.IndexOf(")");
			string sizePart = _columnType.Substring(leftParenIndex + 1, commaIndex - leftParenIndex - 1);
			sizePart = sizePart.Trim();
			return Convert.ToInt32(sizePart);
		}
		/// <summary>
		/// Reads the text between the first ',' and the first ')', so "NUMBER(10,2)" gives 2. If
		/// either character is missing it returns -1, which GetDatabaseColumnType treats as no
		/// scale.
		/// </summary>
		public int GetColumnTypeScalePart()
		{
			int commaIndex = _columnType.IndexOf(",");
			int rightParenIndex = _columnType.IndexOf(")");
			if (commaIndex == -1 || rightParenIndex == -1)
				return -1;
			string scalePart = _columnType.Substring(commaIndex + 1, rightParenIndex - commaIndex - 1);
			scalePart = scalePart.Trim();
			return Convert.ToInt32(scalePart);
		}
	}
}
