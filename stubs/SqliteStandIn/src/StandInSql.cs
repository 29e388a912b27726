// Stand-in: turns the SQL the code gives (Sybase, Access and Oracle forms) into
// SQLite's, in the few places where SQLite lacks the form used.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqliteStandIn
{
    internal static class StandInSql
    {
        private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        private static readonly Regex _ifExistsDelete = new Regex(@"^\s*IF\s+EXISTS\s*\((?<query>.*?)\)\s*DELETE\s+FROM\s+(?<table>\S+)\s+WHERE\s+(?<where>.*)$", Options);
        private static readonly Regex _alterAddList = new Regex(@"^\s*ALTER\s+TABLE\s+(?<table>\S+)\s+ADD\s*\((?<columns>.*)\)\s*;?\s*$", Options);
        private static readonly Regex _alterSession = new Regex(@"^\s*ALTER\s+SESSION\s+SET\b", Options);

        public static string Translate(string inSql)
        {
            // Oracle: ALTER SESSION SET (the session's formats) is accepted and changes nothing here
            if (_alterSession.IsMatch(inSql))
                return "SELECT NULL WHERE 0";
            string sql = inSql;
            // Sybase: the last auto-numbered key of this connection
            sql = Regex.Replace(sql, @"@@IDENTITY", "last_insert_rowid()", Options);
            // LEFT and RIGHT are join words in SQLite; the functions get other names
            sql = Regex.Replace(sql, @"\b(LEFT|RIGHT)\s*\(", "zx_$1(", Options);
            // Sybase: CONVERT(int, x)
            sql = Regex.Replace(sql, @"\bCONVERT\s*\(\s*int\s*,", "zx_int(", Options);
            // Oracle: SYSDATE, the current date and time
            sql = Regex.Replace(sql, @"\bSYSDATE\b", "getdate()", Options);
            // Sybase owner prefix of catalog tables
            sql = Regex.Replace(sql, @"\bDBO\.", "", Options);
            // Sybase: DELETE without FROM
            sql = Regex.Replace(sql, @"^(\s*)DELETE\s+(?!FROM\b)", "$1DELETE FROM ", Options);

            // Sybase: IF EXISTS (query) DELETE FROM t WHERE c
            Match match = _ifExistsDelete.Match(sql);
            if (match.Success)
                sql = "DELETE FROM " + match.Groups["table"].Value + " WHERE EXISTS (" + match.Groups["query"].Value + ") AND (" + match.Groups["where"].Value + ")";

            // Oracle/Sybase: ALTER TABLE t ADD (a type, b type), one column at a time in SQLite
            match = _alterAddList.Match(sql);
            if (match.Success)
            {
                StringBuilder statements = new StringBuilder();
                foreach (string column in SplitTopLevel(match.Groups["columns"].Value))
                    statements.Append("ALTER TABLE ").Append(match.Groups["table"].Value).Append(" ADD COLUMN ").Append(column.Trim()).Append(";");
                sql = statements.ToString();
            }
            return sql;
        }

        /// <summary>
        /// Splits at the commas outside parentheses, so "A char(10), B decimal(10,2)" gives two.
        /// </summary>
        private static List<string> SplitTopLevel(string inList)
        {
            List<string> parts = new List<string>();
            int depth = 0;
            int start = 0;
            for (int i = 0; i < inList.Length; i++)
            {
                char c = inList[i];
                if (c == '(')
                    depth++;
                else if (c == ')')
                    depth--;
                else if (c == ',' && depth == 0)
                {
                    parts.Add(inList.Substring(start, i - start));
                    start = i + 1;
                }
            }
            parts.Add(inList.Substring(start));
            return parts;
        }
    }
}
