// NHServer (stand-in for the survey server): the records a new database starts with, read from
// seed.xml beside the program. Each element names a proxy class; its attributes are member values
// (one the class lacks scopes the record), and a child element named after a member of record type
// adds one record to that member.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace NHServer
{
    public static class Seed
    {
        public static void Load(Store store, string file)
        {
            foreach (XElement e in XDocument.Load(file).Root.Elements())
            {
                Type t = ClassFor(e.Name.LocalName, e);
                if (t == null) throw new InvalidOperationException("seed.xml: no proxy class " + e.Name.LocalName);
                // Attributes the class lacks scope the record (the investigation a question belongs to).
                store.Put(Build(e, t), null, e.Attributes().Where(a => Records.Find(t, a.Name.LocalName) == null)
                    .Select(a => new KeyValuePair<string, object>(a.Name.LocalName, a.Value)).ToList());
            }
        }

        /// <summary>The proxy class of that name that has the most of the element's members.</summary>
        static Type ClassFor(string name, XElement e) =>
            Contracts.ProxyTypes.Where(t => t.Name == name && t.IsClass)
                .OrderByDescending(t => e.Attributes().Select(a => a.Name.LocalName).Concat(e.Elements().Select(c => c.Name.LocalName)).Distinct()
                    .Count(n => Records.Find(t, n) != null)).FirstOrDefault();

        static object Build(XElement e, Type t)
        {
            object o = Activator.CreateInstance(t);
            foreach (XAttribute a in e.Attributes())
            {
                Member m = Records.Find(t, a.Name.LocalName);
                if (m == null) continue;
                // A list of values (tagIds="F689,F697") is written with commas.
                Records.Set(o, m.Name, m.Type.IsArray && m.Type != typeof(byte[]) ? (object)a.Value.Split(',') : a.Value);
            }
            foreach (var group in e.Elements().GroupBy(c => c.Name.LocalName))
            {
                Member m = Records.Find(t, group.Key);
                if (m == null || !Records.IsData(m.Type)) continue;
                var items = group.Select(c => Build(c, Records.ElementType(m.Type))).ToList();
                m.Set(o, Records.Convert(items, m.Type));
            }
            return o;
        }
    }
}
