// Stand-in: the engine functions the code's SQL calls and SQLite lacks, added to
// every SQLite connection of the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqliteStandIn
{
    internal static class StandInFunctions
    {
        private static bool _registered;
        private static readonly object _lock = new object();

        internal const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        public static void Register()
        {
            lock (_lock)
            {
                if (_registered)
                    return;
                SqliteFunction.RegisterFunction(typeof(Nvl));
                SqliteFunction.RegisterFunction(typeof(GetDate));
                SqliteFunction.RegisterFunction(typeof(Left));
                SqliteFunction.RegisterFunction(typeof(Right));
                SqliteFunction.RegisterFunction(typeof(Locate));
                SqliteFunction.RegisterFunction(typeof(ToInt));
                SqliteFunction.RegisterFunction(typeof(GenerateUuid));
                SqliteFunction.RegisterFunction(typeof(ToDate));
                SqliteFunction.RegisterFunction(typeof(ToChar));
                SqliteFunction.RegisterFunction(typeof(Mid));
                _registered = true;
            }
        }

        private static bool IsNull(object inValue)
        {
            return inValue == null || inValue is DBNull;
        }

        /// <summary>Oracle NVL(a, b): b when a is null.</summary>
        [SqliteFunction(Name = "NVL", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Nvl : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return IsNull(args[0]) ? args[1] : args[0];
            }
        }

        /// <summary>Sybase getdate(): the local date and time.</summary>
        [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GetDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                // Gives text to whole seconds in the DateTimeFormat layout, where Sybase's getdate
                // returns a datetime value with fractions of a second.
                return DateTime.Now.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>LEFT(text, n).</summary>
        [SqliteFunction(Name = "zx_left", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Left : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]) || IsNull(args[1]))
                    return DBNull.Value;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int count = Math.Max(0, Math.Min(text.Length, Convert.ToInt32(args[1])));
                return text.Substring(0, count);
            }
        }

        /// <summary>RIGHT(text, n).</summary>
        [SqliteFunction(Name = "zx_right", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Right : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]) || IsNull(args[1]))
                    return DBNull.Value;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int count = Math.Max(0, Math.Min(text.Length, Convert.ToInt32(args[1])));
                return text.Substring(text.Length - count);
            }
        }

        /// <summary>Sybase LOCATE(text, search): 1-based position, 0 when absent.</summary>
        [SqliteFunction(Name = "locate", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class Locate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]) || IsNull(args[1]))
                    return DBNull.Value;
                return Convert.ToString(args[0], CultureInfo.InvariantCulture).IndexOf(Convert.ToString(args[1], CultureInfo.InvariantCulture), StringComparison.Ordinal) + 1;
            }
        }

        /// <summary>Sybase CONVERT(int, x).</summary>
        [SqliteFunction(Name = "zx_int", Arguments = 1, FuncType = FunctionType.Scalar)]
        private sealed class ToInt : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]))
                    return DBNull.Value;
                return Convert.ToInt32(Convert.ToString(args[0], CultureInfo.InvariantCulture).Trim(), CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Sybase generateuuid().</summary>
        [SqliteFunction(Name = "generateuuid", Arguments = 0, FuncType = FunctionType.Scalar)]
        private sealed class GenerateUuid : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return Guid.NewGuid().ToString("D");
            }
        }

        /// <summary>Oracle TO_DATE(text, format), for the formats of MM, DD, YYYY, HH24, MI, SS.</summary>
        [SqliteFunction(Name = "TO_DATE", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class ToDate : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]))
                    return DBNull.Value;
                // Turns an Oracle format into a .NET one for ParseExact, e.g. 'DD/MM/YYYY
                // HH24:MI:SS' becomes 'd/M/yyyy H:m:s'. The result is text in DateTimeFormat, not
                // a date value as Oracle's TO_DATE returns.
                string format = Convert.ToString(args[1], CultureInfo.InvariantCulture).ToUpperInvariant()
                    .Replace("YYYY", "yyyy").Replace("DD", "d").Replace("MM", "M").Replace("HH24", "H").Replace("MI", "m").Replace("SS", "s");
                DateTime value = DateTime.ParseExact(Convert.ToString(args[0], CultureInfo.InvariantCulture).Trim(), format, CultureInfo.InvariantCulture);
                return value.ToString(DateTimeFormat, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Oracle TO_CHAR(date, format), for the formats of YYYY, MM, DD, HH24, HH, MI, SS, AM.</summary>
        [SqliteFunction(Name = "TO_CHAR", Arguments = 2, FuncType = FunctionType.Scalar)]
        private sealed class ToChar : SqliteFunction
        {
            private static readonly Dictionary<string, string> _elements = new Dictionary<string, string>
            {
                { "YYYY", "yyyy" }, { "MM", "MM" }, { "DD", "dd" }, { "HH24", "HH" }, { "HH12", "hh" }, { "HH", "hh" },
                { "MI", "mm" }, { "SS", "ss" }, { "AM", "tt" }, { "PM", "tt" },
            };

            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]))
                    return DBNull.Value;
                // For example, 'DD.MM.YYYY HH:MI AM' becomes 'dd.MM.yyyy hh:mm tt'.
                string format = Regex.Replace(Convert.ToString(args[1], CultureInfo.InvariantCulture).ToUpperInvariant(), "YYYY|MM|DD|HH24|HH12|HH|MI|SS|AM|PM", m => _elements[m.Value]);
                DateTime value = DateTime.Parse(Convert.ToString(args[0], CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
                return value.ToString(format, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Access MID(text, start, length).</summary>
        [SqliteFunction(Name = "mid", Arguments = 3, FuncType = FunctionType.Scalar)]
        private sealed class Mid : SqliteFunction
        {
            /// <summary>
            /// Registered for exactly three arguments, so mid(text, start) without a length fails
            /// in SQLite, where Access lets the length be left out.
            /// </summary>
            public override object Invoke(object[] args)
            {
                if (IsNull(args[0]))
                    return DBNull.Value;
                string text = Convert.ToString(args[0], CultureInfo.InvariantCulture);
                int start = Math.Max(1, Convert.ToInt32(args[1])) - 1;
                if (start >= text.Length)
                    return "";
                return text.Substring(start, Math.Min(Convert.ToInt32(args[2]), text.Length - start));
            }
        }
    }
}
