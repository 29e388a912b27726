/*
 * Each method looks the column up by name on the reader's current row, maps DBNull to a default
 * and hands any other value to Convert, so conversion errors surface as Convert's exceptions.
 */
using System;
using System.Data.Common;

namespace Zallenix.Db
{
    /// <summary>
    /// Column reads by name; a null column reads as "", false or 0.
    /// </summary>
    public static class DataReaderExtensions
    {
        public static string GetString(this DbDataReader inReader, string inColumn)
        {
            object value = inReader[inColumn];
            return value is DBNull ? "" : Convert.ToString(value);
        }

        public static bool GetBoolean(this DbDataReader inReader, string inColumn)
        {
            object value = inReader[inColumn];
            if (value is DBNull)
                return false;
            if (value is string)
            {
                bool flag;
                // Text such as "True" or "false" parses as a flag; otherwise "1" gives true, "0"
                // false, and text like "yes" throws FormatException.
                return bool.TryParse((string)value, out flag) ? flag : Convert.ToInt32(value) != 0;
            }
            return Convert.ToBoolean(value);
        }

        public static int GetInt32(this DbDataReader inReader, string inColumn)
        {
            object value = inReader[inColumn];
            return value is DBNull ? 0 : Convert.ToInt32(value);
        }
    }
}
