// NHServer (stand-in for the survey server): reading and writing the proxy classes by member name,
// so that a record saved through one port's class is read back through another port's class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NHServer
{
    public class Member
    {
        public string Name;
        public Type Type;
        public Func<object, object> Get;
        public Action<object, object> Set;
    }

    public static class Records
    {
        static readonly Dictionary<Type, List<Member>> _members = new Dictionary<Type, List<Member>>();

        public static List<Member> Members(Type t)
        {
            lock (_members)
            {
                if (_members.TryGetValue(t, out var list)) return list;
                list = new List<Member>();
                foreach (PropertyInfo p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                    if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0)
                        list.Add(new Member { Name = p.Name, Type = p.PropertyType, Get = p.GetValue, Set = p.SetValue });
                foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance))
                    list.Add(new Member { Name = f.Name, Type = f.FieldType, Get = f.GetValue, Set = f.SetValue });
                _members[t] = list;
                return list;
            }
        }

        public static Member Find(Type t, string name) =>
            Members(t).FirstOrDefault(m => string.Equals(m.Name, name, StringComparison.OrdinalIgnoreCase));

        public static bool IsScalar(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(DateTime) || t == typeof(decimal) || t == typeof(byte[]);
        }

        /// <summary>A record type or an array of them (the proxies' data classes).</summary>
        public static bool IsData(Type t) => !IsScalar(t) && t != typeof(object) && (t.IsArray ? IsData(t.GetElementType()) : t.IsClass);

        public static Type ElementType(Type t) => t.IsArray ? t.GetElementType() : t;

        public static object Get(object o, string name) => o == null ? null : Find(o.GetType(), name)?.Get(o);

        /// <summary>Sets a member by name (converting the value), and its "…Specified" flag where it has one.</summary>
        public static bool Set(object o, string name, object value)
        {
            Member m = Find(o.GetType(), name);
            if (m == null) return false;
            m.Set(o, Convert(value, m.Type));
            Member specified = Find(o.GetType(), m.Name + "Specified");
            if (specified != null && specified.Type == typeof(bool)) specified.Set(o, value != null);
            return true;
        }

        public static bool HasValue(object v)
        {
            switch (v)
            {
                case null: return false;
                case string s: return s.Trim().Length > 0;
                case bool b: return b;
                case DateTime d: return d != default(DateTime);
                case Enum _: return true;
                case IConvertible c when v.GetType().IsPrimitive || v is decimal: return System.Convert.ToDecimal(c) != 0;
                default: return true;
            }
        }

        /// <summary>Copies a value into another type of the same shape, member by member by name.</summary>
        public static object Convert(object value, Type target)
        {
            if (value == null) return target.IsValueType && Nullable.GetUnderlyingType(target) == null ? Activator.CreateInstance(target) : null;
            Type vt = value.GetType();
            if (target.IsAssignableFrom(vt) && (IsScalar(vt) || vt == target)) return value;
            Type under = Nullable.GetUnderlyingType(target) ?? target;
            if (IsScalar(under))
            {
                if (under.IsEnum) return Enum.Parse(under, value.ToString(), true);
                if (under == typeof(string)) return value is DateTime dt ? dt.ToString("s") : System.Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
                if (value is string s && s.Length == 0) return Activator.CreateInstance(under);
                if (value is Enum) value = value.ToString();
                return System.Convert.ChangeType(value, under, System.Globalization.CultureInfo.InvariantCulture);
            }
            if (target.IsArray)
            {
                var items = value is IEnumerable e && !(value is string) ? e.Cast<object>().ToList() : new List<object> { value };
                Array a = Array.CreateInstance(target.GetElementType(), items.Count);
                for (int i = 0; i < items.Count; i++) a.SetValue(Convert(items[i], target.GetElementType()), i);
                return a;
            }
            if (value is IEnumerable list) return Convert(list.Cast<object>().FirstOrDefault(), target);
            if (target == typeof(object)) return value;
            object copy = Activator.CreateInstance(target);
            CopyInto(value, copy);
            return copy;
        }

        /// <summary>Copies every member of <paramref name="from"/> that <paramref name="to"/> has and that holds a value.</summary>
        public static void CopyInto(object from, object to, bool onlyValues = false)
        {
            foreach (Member m in Members(from.GetType()))
            {
                if (m.Name.EndsWith("Specified")) continue;
                object v = m.Get(from);
                if (onlyValues && !HasValue(v)) continue;
                Member specified = Find(from.GetType(), m.Name + "Specified");
                if (specified != null && specified.Type == typeof(bool) && !(bool)specified.Get(from)) continue;
                Member t = Find(to.GetType(), m.Name);
                if (t == null) continue;
                try { Set(to, t.Name, v); } catch (FormatException) { } catch (InvalidCastException) { } catch (ArgumentException) { }
            }
        }

        /// <summary>True when every scalar of the filter that holds a value and that the record has equals the record's.</summary>
        public static bool Matches(object record, IEnumerable<KeyValuePair<string, object>> filter)
        {
            foreach (var f in filter)
            {
                Member m = Find(record.GetType(), f.Key) ?? KeyAlias(record.GetType(), f.Key);
                if (m == null || !IsScalar(m.Type)) continue;
                if (!string.Equals(Text(m.Get(record)), Text(f.Value), StringComparison.OrdinalIgnoreCase)) return false;
            }
            return true;
        }

        /// <summary>A request's "EventKey"/"ResidentKey" names the record's eventId/ngsResidentId; the resident port's "Key" is the resident.</summary>
        static Member KeyAlias(Type t, string name)
        {
            if (name == "Key") return Find(t, "ngsResidentId");
            if (!name.EndsWith("Key")) return null;
            string stem = name.Substring(0, name.Length - 3);
            return Find(t, stem + "Id") ?? Find(t, "ngs" + stem + "Id");
        }

        public static string Text(object v) => v is DateTime d ? d.ToString("s") : v is bool b ? (b ? "true" : "false")
            : System.Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture) ?? "";

        /// <summary>The scalars of a request that hold a value: the filter a read applies.</summary>
        public static List<KeyValuePair<string, object>> Scalars(object o, bool onlyValues = true)
        {
            var list = new List<KeyValuePair<string, object>>();
            if (o == null) return list;
            foreach (Member m in Members(o.GetType()))
            {
                object v = m.Get(o);
                // A member typed object (the resident port's Key) counts when it holds a plain value.
                if (m.Type == typeof(object) ? v == null || !IsScalar(v.GetType()) : !IsScalar(m.Type) || m.Type == typeof(byte[]) || m.Name.EndsWith("Specified")) continue;
                if (!onlyValues || HasValue(v)) list.Add(new KeyValuePair<string, object>(m.Name, v));
            }
            return list;
        }

        public static bool IsIdName(string n) =>
            n.EndsWith("Id", StringComparison.Ordinal) || n.EndsWith("ID", StringComparison.Ordinal) || n == "id" || n.EndsWith("_id", StringComparison.Ordinal) || n.EndsWith("Key", StringComparison.Ordinal);

        /// <summary>The members that name a record: its own id with the event, else every id it holds, else its names and numbers, else every value.</summary>
        public static List<Member> KeyMembers(Type t)
        {
            var scalars = Members(t).Where(m => IsScalar(m.Type) && m.Type != typeof(byte[]) && !m.Name.EndsWith("Specified")).ToList();
            var ids = scalars.Where(m => m.Type != typeof(bool) && IsIdName(m.Name)).ToList();
            Member own = OwnId(t, ids);
            if (own != null && !ids.Contains(own)) ids.Add(own);
            if (own == null && ids.Count == 0)
            {
                // No ids: the names and numbers that tell records apart (settingName; tableName, columnName, value).
                var naming = scalars.Where(m => m.Name.EndsWith("Name") || m.Name.EndsWith("Num") || m.Name == "value").ToList();
                return naming.Count > 0 ? naming : scalars;
            }
            if (own == null) return ids;
            var key = ids.Where(m => m != own && string.Equals(m.Name, "eventId", StringComparison.OrdinalIgnoreCase)).ToList();
            key.Add(own);
            return key;
        }

        /// <summary>A record's own id: the member named as its class (tag of Tag), "&lt;Type&gt;Id", "id", or an "ngs…" id whose name shares a word with the class name (ngsWritingDocId of HandwritingDoc).</summary>
        public static Member OwnId(Type t, List<Member> ids)
        {
            var words = System.Text.RegularExpressions.Regex.Matches(t.Name, "[A-Z][a-z]{2,}").Cast<System.Text.RegularExpressions.Match>().Select(x => x.Value).ToList();
            Member named = Members(t).FirstOrDefault(m => m.Type == typeof(string) && string.Equals(m.Name, t.Name, StringComparison.OrdinalIgnoreCase));
            if (named != null) return named;
            return ids.FirstOrDefault(m => string.Equals(m.Name, t.Name + "Id", StringComparison.OrdinalIgnoreCase)
                    || string.Equals(m.Name, "ngs" + t.Name + "Id", StringComparison.OrdinalIgnoreCase))
                ?? ids.FirstOrDefault(m => string.Equals(m.Name, "id", StringComparison.OrdinalIgnoreCase))
                ?? ids.FirstOrDefault(m => m.Name.StartsWith("ngs") && words.Any(w => m.Name.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0));
        }

        public static string Key(object record) =>
            string.Join("|", KeyMembers(record.GetType()).Select(m => Text(m.Get(record))));
    }
}
