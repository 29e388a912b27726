// NHServer (stand-in for the survey server): the operation table, read by reflection from
// Bravilio.NH's own proxy classes (port interfaces, unwrapped message contracts) in Bravilio.NH.exe.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Xml.Serialization;

namespace NHServer
{
    /// <summary>One operation of one port: the body element it reads and the one it answers.</summary>
    public class Operation
    {
        public string Port;
        public string ContractNamespace;
        public string Name;
        public FieldInfo RequestField;
        public FieldInfo ResponseField;
        public Type ResponseContract;
        public string RequestElement;
        public string ResponseElement;
        public string ResponseNamespace;

        public Type RequestType => RequestField.FieldType;
        public Type ResponseType => ResponseField.FieldType;

        readonly Dictionary<string, XmlSerializer> _serializers = new Dictionary<string, XmlSerializer>();

        /// <summary>The serializer WCF's XmlSerializerFormat uses for one unwrapped body member.</summary>
        public XmlSerializer Serializer(bool request, string ns)
        {
            string k = (request ? "q:" : "r:") + ns;
            lock (_serializers)
            {
                if (!_serializers.TryGetValue(k, out XmlSerializer s))
                {
                    FieldInfo f = request ? RequestField : ResponseField;
                    var member = new XmlReflectionMember
                    {
                        MemberName = request ? RequestElement : ResponseElement,
                        MemberType = f.FieldType,
                        XmlAttributes = new XmlAttributes(f)
                    };
                    var mapping = new XmlReflectionImporter().ImportMembersMapping(member.MemberName, ns, new[] { member }, false);
                    s = XmlSerializer.FromMappings(new[] { mapping })[0];
                    _serializers[k] = s;
                }
                return s;
            }
        }
    }

    public static class Contracts
    {
        /// <summary>Bravilio.NH's proxy classes (namespaces Bravilio.NH.*ServiceReference); of its other types, those that need WPF do not load here.</summary>
        public static readonly Assembly Proxies = typeof(Bravilio.NH.MainServiceReference.MainPortClient).Assembly;
        public static readonly Type[] ProxyTypes = LoadableTypes().Where(t => t.Namespace?.EndsWith("ServiceReference") == true).ToArray();

        public static readonly List<Operation> All = Load();

        static Type[] LoadableTypes()
        {
            try { return Proxies.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }

        static List<Operation> Load()
        {
            var ops = new List<Operation>();
            foreach (Type port in ProxyTypes.Where(t => t.IsInterface))
            {
                var sc = port.GetCustomAttribute<ServiceContractAttribute>();
                if (sc == null) continue;
                foreach (MethodInfo m in port.GetMethods())
                {
                    if (m.GetCustomAttribute<XmlSerializerFormatAttribute>() == null) continue;
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length != 1) continue;
                    FieldInfo rq = BodyMember(ps[0].ParameterType), rs = BodyMember(m.ReturnType);
                    if (rq == null || rs == null) continue;
                    ops.Add(new Operation
                    {
                        Port = port.Name,
                        ContractNamespace = sc.Namespace,
                        Name = m.Name,
                        RequestField = rq,
                        ResponseField = rs,
                        ResponseContract = m.ReturnType,
                        RequestElement = ElementName(rq),
                        ResponseElement = ElementName(rs),
                        ResponseNamespace = ElementNamespace(rs, sc.Namespace)
                    });
                }
            }
            return ops;
        }

        static FieldInfo BodyMember(Type contract) =>
            contract.GetCustomAttribute<MessageContractAttribute>() == null ? null
            : contract.GetFields().FirstOrDefault(f => f.GetCustomAttribute<MessageBodyMemberAttribute>() != null);

        static string ElementName(FieldInfo f)
        {
            var a = f.GetCustomAttribute<MessageBodyMemberAttribute>();
            return a.IsNameSetExplicitly() ? a.Name : f.Name;
        }

        static string ElementNamespace(FieldInfo f, string contractNs)
        {
            var a = f.GetCustomAttribute<MessageBodyMemberAttribute>();
            return a.Namespace ?? contractNs;
        }

        static bool IsNameSetExplicitly(this MessageBodyMemberAttribute a) => !string.IsNullOrEmpty(a.Name);

        /// <summary>The operation a body element asks for; the path names the port where two ports share an element.</summary>
        public static Operation Find(string element, string path)
        {
            var candidates = All.Where(o => o.RequestElement == element).ToList();
            if (candidates.Count > 1)
            {
                string seg = path.TrimEnd('/').Split('/').Last().ToLowerInvariant();
                var byPath = candidates.Where(o => o.Port.ToLowerInvariant() == seg || o.Port.ToLowerInvariant() == seg + "port"
                    || o.ContractNamespace.TrimEnd('/').ToLowerInvariant().EndsWith("/" + seg)).ToList();
                if (byPath.Count > 0) candidates = byPath;
            }
            return candidates.FirstOrDefault();
        }
    }
}
