// NHServer (stand-in for the survey server): the records that the program saves, kept in a SQLite
// file (Mono.Data.Sqlite), one row per record: its kind (class name), key and XML.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Mono.Data.Sqlite;

namespace NHServer
{
    public class Store
    {
        readonly SqliteConnection _db;
        readonly object _lock = new object();
        static readonly Dictionary<Type, XmlSerializer> _serializers = new Dictionary<Type, XmlSerializer>();

        public Store(string file)
        {
            _db = new SqliteConnection("Data Source=" + file + ";Version=3");
            _db.Open();
            Execute("CREATE TABLE IF NOT EXISTS record (kind TEXT NOT NULL, key TEXT NOT NULL, scope TEXT NOT NULL, type TEXT NOT NULL, xml TEXT NOT NULL, PRIMARY KEY (kind, key))");
            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            using (var cmd = Command("SELECT COUNT(*) FROM record", new object[0]))
                if (Convert.ToInt64(cmd.ExecuteScalar()) == 0 && File.Exists(seed)) Seed.Load(this, seed);
        }

        int Execute(string sql, params object[] values)
        {
            using (var cmd = Command(sql, values)) return cmd.ExecuteNonQuery();
        }

        SqliteCommand Command(string sql, object[] values)
        {
            var cmd = new SqliteCommand(sql, _db);
            for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }

        static XmlSerializer Serializer(Type t)
        {
            lock (_serializers)
            {
                if (!_serializers.TryGetValue(t, out var s))
                    _serializers[t] = s = new XmlSerializer(t, new XmlRootAttribute("r") { Namespace = "" });
                return s;
            }
        }

        /// <summary>Every record of a kind, as <paramref name="t"/>, that the filter accepts (and whose scope the values given hold).</summary>
        public List<object> Query(Type t, Func<object, bool> where = null, string kind = null, IEnumerable<KeyValuePair<string, object>> values = null) =>
            Rows(t, kind).Where(r => InScope(r.Scope, values)).Select(r => r.Value).Where(o => where == null || where(o)).ToList();

        class Row { public string Key, Scope; public object Value; }

        /// <summary>A scope ("staffId=S1;…": ids of the request that saved a record without holding them) fits values that name the same or none.</summary>
        static bool InScope(string scope, IEnumerable<KeyValuePair<string, object>> values)
        {
            if (scope.Length == 0 || values == null) return true;
            foreach (string part in scope.Split(';'))
            {
                int eq = part.IndexOf('=');
                var v = values.Where(kv => string.Equals(kv.Key, part.Substring(0, eq), StringComparison.OrdinalIgnoreCase)).ToList();
                if (v.Count > 0 && !string.Equals(Records.Text(v[0].Value), part.Substring(eq + 1), StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        static string Scope(IEnumerable<KeyValuePair<string, object>> scope) =>
            scope == null ? "" : string.Join(";", scope.Select(kv => kv.Key + "=" + Records.Text(kv.Value)));

        List<Row> Rows(Type t, string kind)
        {
            var rows = new List<Row>();
            lock (_lock)
            {
                using (var cmd = Command("SELECT key, scope, type, xml FROM record WHERE kind = @p0 ORDER BY rowid", new object[] { kind ?? t.Name }))
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        Type stored = Contracts.Proxies.GetType(r.GetString(2)) ?? t;
                        object o = Serializer(stored).Deserialize(new StringReader(r.GetString(3)));
                        rows.Add(new Row { Key = r.GetString(0), Scope = r.GetString(1), Value = stored == t ? o : Records.Convert(o, t) });
                    }
            }
            return rows;
        }

        /// <summary>Saves a record under its key, replacing the one it names; a record without its own id gets the next one.</summary>
        public object Put(object record, string kind = null, IEnumerable<KeyValuePair<string, object>> scope = null)
        {
            Type t = record.GetType();
            kind = kind ?? t.Name;
            lock (_lock)
            {
                var own = Records.OwnId(t, Records.KeyMembers(t));
                if (own != null && !Records.HasValue(own.Get(record))) Records.Set(record, own.Name, NextId(kind));
                var sw = new StringWriter();
                using (var w = XmlWriter.Create(sw, new XmlWriterSettings { OmitXmlDeclaration = true }))
                    Serializer(t).Serialize(w, record);
                string sc = Scope(scope);
                Execute("INSERT OR REPLACE INTO record (kind, key, scope, type, xml) VALUES (@p0, @p1, @p2, @p3, @p4)",
                    kind, (sc.Length > 0 ? sc + "|" : "") + Records.Key(record), sc, t.FullName, sw.ToString());
            }
            return record;
        }

        /// <summary>A new id for a kind: one more than the highest number in its records' keys.</summary>
        public long NextId(string kind)
        {
            long max = 0;
            using (var cmd = Command("SELECT key FROM record WHERE kind = @p0", new object[] { kind }))
            using (var r = cmd.ExecuteReader())
                while (r.Read())
                    foreach (string part in r.GetString(0).Split('|', ';', '='))
                        if (long.TryParse(part, out long n) && n > max) max = n;
            return max + 1;
        }

        /// <summary>Removes the records of a kind that the filter accepts; returns how many.</summary>
        public int Delete(Type t, Func<object, bool> where, string kind = null, IEnumerable<KeyValuePair<string, object>> values = null)
        {
            lock (_lock)
            {
                int n = 0;
                foreach (var row in Rows(t, kind).Where(r => InScope(r.Scope, values) && where(r.Value)))
                    n += Execute("DELETE FROM record WHERE kind = @p0 AND key = @p1", kind ?? t.Name, row.Key);
                return n;
            }
        }
    }
}
