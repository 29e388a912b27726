// Plain stand-in for the "BRAVILIO Information Service", the local service that tells
// Zallenix.Core's RemoteDatabaseLocator where the survey databases are and runs its wireless
// commands. It listens on a TCP port of this machine (910, as the client dials it), reads requests
// with the root ZALLENIX_Message and answers with BRAVILIO_Message replies:
//   Discover_DBs       one InfoMessage per database of its settings (name, address, login)
//   Wireless_*         a CommandMessage ("true" for HasAdapter, an address for GetIP, "Success" else)
//   Close              echoed, then the connection is closed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace InformationService
{
    public class LocatorService : IDisposable
    {
        private const string RequestEnd = "</ZALLENIX_Message>";
        private readonly TcpListener _listener;
        private readonly string _workstationName;
        private readonly string _loginName;
        private readonly IDictionary<string, string> _databases;
        private Thread _acceptThread;

        /// <param name="databases">database name → address it is reached at</param>
        public LocatorService(IPAddress address, int port, string workstationName, string loginName,
            IDictionary<string, string> databases)
        {
            _listener = new TcpListener(address, port);
            _workstationName = workstationName;
            _loginName = loginName;
            _databases = databases;
        }

        public void Start()
        {
            _listener.Start();
            _acceptThread = new Thread(AcceptLoop) { IsBackground = true };
            _acceptThread.Start();
        }

        public void Dispose()
        {
            _listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                Socket client;
                try { client = _listener.AcceptSocket(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private void Serve(Socket client)
        {
            using (client)
            {
                var pending = new StringBuilder();
                byte[] buffer = new byte[8192];
                try
                {
                    while (true)
                    {
                        int read = client.Receive(buffer);
                        if (read == 0)
                            return;
                        pending.Append(Encoding.ASCII.GetString(buffer, 0, read));
                        while (pending.Length > 0)
                        {
                            string text = pending.ToString();
                            if (text.StartsWith("Close"))
                            {
                                client.Send(Encoding.ASCII.GetBytes("Close"));
                                client.Shutdown(SocketShutdown.Both);
                                return;
                            }
                            int end = text.IndexOf(RequestEnd, StringComparison.Ordinal);
                            if (end < 0)
                                break;
                            end += RequestEnd.Length;
                            pending.Remove(0, end);
                            string reply = Answer(text.Substring(0, end));
                            if (reply.Length > 0)
                                client.Send(Encoding.ASCII.GetBytes(reply));
                        }
                    }
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            }
        }

        private string Answer(string request)
        {
            var xml = new XmlDocument();
            xml.LoadXml(request);
            XmlNode command = xml.SelectSingleNode("/ZALLENIX_Message/Request/Command")
                ?? xml.SelectSingleNode("/ZALLENIX_Message/Command");
            switch (command == null ? "" : command.InnerText)
            {
                case "Discover_DBs":
                    return string.Concat(_databases.Select(db => Message(
                        Element("MsgType", "InfoMessage") + Element("Workstation_Name", _workstationName)
                        + Element("Local_IP", db.Value) + Element("DBS_Name", db.Key)
                        + Element("Login_Name", _loginName))));
                case "Wireless_HasAdapter":
                    return CommandReply("true");
                case "Wireless_GetIP":
                    return CommandReply(IPAddress.Loopback.ToString());
                case "Wireless_Create":
                case "Wireless_Disconnect":
                    return CommandReply("Success");
                default:
                    return "";
            }
        }

        private static string CommandReply(string returnCode)
        {
            return Message(Element("MsgType", "CommandMessage") + Element("ReturnCode", returnCode));
        }

        private static string Message(string response)
        {
            return "<BRAVILIO_Message><Response>" + response + "</Response></BRAVILIO_Message>";
        }

        private static string Element(string name, string value)
        {
            return "<" + name + ">" + SecurityElement.Escape(value ?? "") + "</" + name + ">";
        }
    }
}
