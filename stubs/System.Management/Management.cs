// Stand-in for System.Management (WMI), which Mono does not implement.
// Only the members Zallenix.Core calls. A query "SELECT ... FROM <class> [WHERE <prop> =
// '<value>']" is answered from this machine: Win32_Service knows the BRAVILIO Information Service
// and reports it started when something answers on its loopback port (910); the network adapter
// classes come from System.Net.NetworkInformation.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementScope
    {
        public ManagementScope(string path) { Path = path; }

        public string Path { get; private set; }

        /// <summary>Only the local machine is known.</summary>
        public void Connect()
        {
            // Connect accepts only root\cimv2 on this machine, given bare or after \\localhost\ or
            // \\.\, and throws for anything else, unlike WMI, which can connect to other
            // namespaces and to remote machines.
            if (!Regex.IsMatch(Path ?? "", @"^(\\\\(localhost|\.)\\)?root\\cimv2$", RegexOptions.IgnoreCase))
                throw new ManagementException("Invalid namespace " + Path);
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string queryString) { QueryString = queryString; }

        public string QueryString { get; private set; }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties =
            new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementObject(params KeyValuePair<string, object>[] properties)
        {
            foreach (var p in properties)
                _properties[p.Key] = p.Value;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!_properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found " + propertyName);
                return value;
            }
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects) { _objects = objects; }

        public int Count { get { return _objects.Count; } }

        public IEnumerator GetEnumerator() { return _objects.GetEnumerator(); }

        /// <summary>
        /// Dispose does nothing here, while the WMI collection releases the objects it holds.
        /// </summary>
        public void Dispose() { }
    }

    public class ManagementObjectSearcher : IDisposable
    {
        private readonly ManagementScope _scope;
        private readonly ObjectQuery _query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            _scope = scope;
            _query = query;
        }

        public ManagementObjectSearcher(string queryString)
            : this(new ManagementScope(@"root\cimv2"), new ObjectQuery(queryString)) { }

        public ManagementObjectSearcher(string scope, string queryString)
            : this(new ManagementScope(scope), new ObjectQuery(queryString)) { }

        /// <summary>Port of each service this machine can answer for.</summary>
        private static readonly Dictionary<string, int> ServicePorts =
            new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase) { { "BRAVILIO Information Service", 910 } };

        public ManagementObjectCollection Get()
        {
            _scope.Connect();
            // The property list after SELECT is matched but ignored, so every object carries all
            // its properties, whereas WMI returns only the selected ones. Only one WHERE equality
            // with a quoted value is understood, where WQL also allows AND, OR, LIKE and other
            // operators.
            Match m = Regex.Match(_query.QueryString,
                @"^\s*select\s+.+?\s+from\s+(\w+)(\s+where\s+(\w+)\s*=\s*'((?:[^'\\]|\\.)*)')?\s*$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
                throw new ManagementException("Invalid query " + _query.QueryString);

            IEnumerable<ManagementObject> objects;
            switch (m.Groups[1].Value.ToLowerInvariant())
            {
                case "win32_service":
                    objects = ServicePorts.Select(s => Make("Name", s.Key, "Started", PortAnswers(s.Value)));
                    break;
                case "win32_networkadapterconfiguration":
                    objects = NetworkInterface.GetAllNetworkInterfaces().Select(n => Make(
                        "Caption", n.Description,
                        "IPAddress", AddressesOf(n)));
                    break;
                case "win32_networkadapter":
                    objects = NetworkInterface.GetAllNetworkInterfaces().Select(n => Make(
                        "Caption", n.Description,
                        "NetConnectionID", n.Name));
                    break;
                default:
                    throw new ManagementException("Invalid class " + m.Groups[1].Value);
            }

            if (m.Groups[2].Success)
            {
                string property = m.Groups[3].Value;
                string value = Regex.Replace(m.Groups[4].Value, @"\\(.)", "$1");
                objects = objects.Where(o => string.Equals(Convert.ToString(o[property]), value, StringComparison.OrdinalIgnoreCase));
            }
            return new ManagementObjectCollection(objects.ToList());
        }

        public void Dispose() { }

        private static ManagementObject Make(params object[] nameValues)
        {
            var properties = new KeyValuePair<string, object>[nameValues.Length / 2];
            for (int i = 0; i < properties.Length; i++)
                properties[i] = new KeyValuePair<string, object>((string)nameValues[2 * i], nameValues[2 * i + 1]);
            return new ManagementObject(properties);
        }

        /// <summary>IPv4 addresses first, as WMI lists them; null when the adapter has none.</summary>
        private static string[] AddressesOf(NetworkInterface n)
        {
            string[] addresses = n.GetIPProperties().UnicastAddresses
                .Select(a => a.Address)
                .OrderBy(a => a.AddressFamily == AddressFamily.InterNetwork ? 0 : 1)
                .Select(a => a.ToString())
                .ToArray();
            return addresses.Length > 0 ? addresses : null;
        }

        private static bool PortAnswers(int port)
        {
            try
            {
                using (var client = new TcpClient())
                {
                    IAsyncResult connecting = client.BeginConnect(IPAddress.Loopback, port, null, null);
                    if (!connecting.AsyncWaitHandle.WaitOne(2000))
                        return false;
                    client.EndConnect(connecting);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }
    }
}
