// NHServer (stand-in for the survey server): what each operation does. An operation with a
// handler of its own name (Handlers*.cs) runs it; the others follow their names: Get/Search read the
// records of the reply's classes that match the request's values, Save/Add/Update/Set keep the
// records the request carries, Remove/Delete drop the records the request names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace NHServer
{
    public partial class Operations
    {
        readonly Store _store;
        static readonly string[] ReadVerbs = { "Get", "Search", "Find", "Load" };
        static readonly string[] WriteVerbs = { "Save", "Add", "Update", "Set", "Insert", "Upload" };
        static readonly string[] RemoveVerbs = { "Remove", "Delete", "Reset", "Clear" };

        public Operations(Store store) { _store = store; }

        /// <summary>Runs one operation at a time: a handler's reads and writes belong together.</summary>
        public object Invoke(Operation op, object request)
        {
            lock (_store) return Run(op, request);
        }

        object Run(Operation op, object request)
        {
            MethodInfo handler = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .FirstOrDefault(m => m.Name == op.Name && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == op.RequestType);
            try
            {
                if (handler != null) return Reply(op, handler.Invoke(this, new[] { request }));
            }
            catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); }
            if (Verb(op.Name, ReadVerbs) != null) return Read(op.ResponseType, request);
            if (Verb(op.Name, WriteVerbs) != null) return Write(op, request);
            if (Verb(op.Name, RemoveVerbs) != null) return Remove(op, request);
            throw new SoapFaultException("The stand-in does not serve " + op.Port + "." + op.Name);
        }

        static string Verb(string name, string[] verbs) => verbs.FirstOrDefault(v => name.StartsWith(v, StringComparison.Ordinal));

        /// <summary>A handler may return its reply or any object that its members are copied from.</summary>
        static object Reply(Operation op, object result) =>
            result == null || op.ResponseType.IsInstanceOfType(result) ? result : Records.Convert(result, op.ResponseType);

        /// <summary>The request's values and those of the records it carries: the filter of a read.</summary>
        static List<KeyValuePair<string, object>> Filter(object request)
        {
            var filter = Records.Scalars(request);
            if (request != null)
                foreach (Member m in Records.Members(request.GetType()).Where(m => Records.IsData(m.Type) && !m.Type.IsArray))
                    filter.AddRange(Records.Scalars(m.Get(request)).Where(kv => !filter.Any(f => f.Key == kv.Key)));
            return filter;
        }

        /// <summary>The stored records of a class that match the request (the facility's own resident only when it asks for it).</summary>
        protected List<object> Find(Type t, object request, string kind = null)
        {
            var filter = Filter(request);
            bool noFacility = Eq(Records.Get(request, "IncludeFacility"), false);
            return _store.Query(t, o => Records.Matches(o, filter) && !(noFacility && IsFacility(o)), kind ?? Kind(t), filter);
        }

        /// <summary>The kind a class is kept under: "XThin", the short form of X, reads X's records.</summary>
        static string Kind(Type t) => t.Name.EndsWith("Thin") ? t.Name.Substring(0, t.Name.Length - 4) : t.Name;

        /// <summary>A reply of type <paramref name="t"/> filled from the stored records.</summary>
        protected object Read(Type t, object request)
        {
            if (t.IsArray) return Records.Convert(Find(t.GetElementType(), request), t);
            object reply = Activator.CreateInstance(t);
            foreach (Member m in Records.Members(t))
            {
                if (Records.IsData(m.Type))
                {
                    var rows = Find(Records.ElementType(m.Type), request);
                    if (m.Type.IsArray || rows.Count > 0) m.Set(reply, Records.Convert(rows, m.Type));
                }
                else if (m.Name == "success" && m.Type == typeof(bool)) m.Set(reply, true);
            }
            return reply;
        }

        /// <summary>Keeps the records a request carries (its own values fill their empty ones); a request that carries none is kept itself.</summary>
        protected object Write(Operation op, object request)
        {
            var saved = new List<object>();
            var scalars = Records.Scalars(request);
            foreach (Member m in Records.Members(op.RequestType).Where(m => Records.IsData(m.Type)))
            {
                object v = m.Get(request);
                if (v == null) continue;
                foreach (object item in v is Array a ? a.Cast<object>() : new[] { v })
                {
                    if (item == null) continue;
                    foreach (var kv in scalars)
                        if (Records.Find(item.GetType(), kv.Key) != null && !Records.HasValue(Records.Get(item, kv.Key))) Records.Set(item, kv.Key, kv.Value);
                    KeepOwnId(item);
                    Audit(item);
                    // The request's ids that the record cannot hold scope it (settings of one staff member).
                    saved.Add(_store.Put(item, Kind(item.GetType()), scalars.Where(kv => Records.IsIdName(kv.Key) && Records.Find(item.GetType(), kv.Key) == null)));
                }
            }
            if (saved.Count == 0) saved.AddRange(SetValues(op, request));
            object reply = Activator.CreateInstance(op.ResponseType);
            foreach (Member m in Records.Members(op.ResponseType))
            {
                if (m.Name == "success" && m.Type == typeof(bool)) { m.Set(reply, true); continue; }
                if (Records.IsData(m.Type))
                {
                    var same = saved.Where(s => s.GetType().Name == Records.ElementType(m.Type).Name).ToList();
                    if (same.Count > 0) m.Set(reply, Records.Convert(same, m.Type));
                }
                else if (Records.IsScalar(m.Type))
                {
                    object v = saved.Select(s => Records.Get(s, m.Name)).FirstOrDefault(Records.HasValue) ?? Records.Get(request, m.Name);
                    if (v != null) Records.Set(reply, m.Name, v);
                }
            }
            return reply;
        }

        /// <summary>A saved record's revision goes up by one and it is stamped with the time of the save.</summary>
        static void Audit(object item)
        {
            Member rev = Records.Find(item.GetType(), "revisionNum");
            if (rev != null) Records.Set(item, rev.Name, System.Convert.ToInt64(rev.Get(item)) + 1);
            if (Records.Find(item.GetType(), "lastUpdatedDate") != null) Records.Set(item, "lastUpdatedDate", DateTime.Now);
        }

        /// <summary>
        /// A record saved without its own id takes the id of the stored record that its other ids name, when they name exactly
        /// one (one team member per event and staff id); the event alone names none (a new resident of the event), so it gets a new id.
        /// </summary>
        void KeepOwnId(object item)
        {
            Type t = item.GetType();
            Member own = Records.OwnId(t, Records.KeyMembers(t));
            if (own == null || Records.HasValue(own.Get(item))) return;
            var others = Records.Scalars(item).Where(kv => Records.IsIdName(kv.Key) && kv.Key != own.Name).ToList();
            if (!others.Any(kv => !string.Equals(kv.Key, "eventId", StringComparison.OrdinalIgnoreCase))) return;
            var old = _store.Query(t, o => Records.Matches(o, others), Kind(t));
            if (old.Count == 1) own.Set(item, own.Get(old[0]));
        }

        /// <summary>
        /// A save that carries values, not records (SaveNgsSrvyNotes: eventId, staffId, notes), sets them on the
        /// stored records of the port's class that has them all and that its ids name; with none such it is kept itself.
        /// </summary>
        List<object> SetValues(Operation op, object request)
        {
            var values = Records.Scalars(request, false);
            var ids = values.Where(kv => Records.IsIdName(kv.Key) && Records.HasValue(kv.Value)).ToList();
            var changed = new List<object>();
            foreach (Type t in Contracts.ProxyTypes.Where(x => x.Namespace == op.RequestType.Namespace && x.IsClass
                && !x.Name.EndsWith("Request") && !x.Name.EndsWith("Response") && !x.Name.EndsWith("Request1") && !x.Name.EndsWith("Response1")
                && values.All(kv => Records.Find(x, kv.Key) != null)))
                foreach (object rec in _store.Query(t, o => ids.Count > 0 && Records.Matches(o, ids), Kind(t)))
                {
                    foreach (var kv in values) Records.Set(rec, kv.Key, kv.Value);
                    changed.Add(_store.Put(rec, Kind(t)));
                }
            if (changed.Count == 0) changed.Add(_store.Put(request, Noun(op.Name, WriteVerbs)));
            return changed;
        }

        /// <summary>Drops the records of the class the operation names that match the request's ids.</summary>
        protected object Remove(Operation op, object request)
        {
            string noun = Noun(op.Name, RemoveVerbs);
            Type t = Contracts.ProxyTypes.FirstOrDefault(x => x.Name == noun && x.Namespace == op.RequestType.Namespace)
                ?? throw new SoapFaultException("No record class " + noun + " for " + op.Name);
            var ids = Filter(request).Where(kv => Records.IsIdName(kv.Key)).ToList();
            if (ids.Count == 0) throw new SoapFaultException(op.Name + " names no record");
            _store.Delete(t, o => Records.Matches(o, ids), null, ids);
            object reply = Activator.CreateInstance(op.ResponseType);
            Records.Set(reply, "success", true);
            return reply;
        }

        static string Noun(string name, string[] verbs) => name.Substring(Verb(name, verbs)?.Length ?? 0);
    }
}
