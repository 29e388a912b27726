/*
 * Keeps a TCP connection to the local information service on loopback port 910, sends XML requests
 * over it, and turns XML replies into SvcMessage objects raised through OnMessageReceived. The
 * constructor first uses WMI to confirm that exactly one started service with that name exists,
 * then connects and starts a background receive thread. That thread buffers text until the
 * BRAVILIO_Message end tag, parses each complete message, passes it to handlers and caches
 * InfoMessages in RemoteDatabaseIndex. Callers subscribe, set ReturnLocal, send with
 * BroadcastMessage or SendCommandMessage, and finish with Close. Handlers run on the receive
 * thread, not on the caller's thread.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Net.Sockets;
using System.Net;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Zallenix.Core.RemoteDatabaseLocator
{
	public class RemoteDatabaseLocator
	{
		public delegate void MessageReceived(SvcMessage sMessage);
		public event MessageReceived OnMessageReceived;
		
		private const int _TcpPort = 910;
		/// <summary>
		/// This end tag marks where one complete message stops in the byte stream.
		/// </summary>
		private const string _MessageEnd = "</BRAVILIO_Message>";
		/// <summary>
		/// When this is false, handlers get only InfoMessages from other addresses, and
		/// CommandMessages and other types are dropped.
		/// </summary>
		private bool _ReturnLocal = false;
		
		private System.Threading.Thread _ClientThread;
		private System.Net.Sockets.Socket _MessageClient;

		/// <summary>
		/// LogError always writes here, while Log writes only when _DebugMode is true.
		/// </summary>
		private System.Diagnostics.EventLog _appLog = new System.Diagnostics.EventLog();
		private bool _DebugMode = false;

		public bool ReturnLocal {
			get { return _ReturnLocal; }
			set { _ReturnLocal = value; }
		}
		
		/// <summary>
		/// Throws before opening anything if the service check fails. If the connect fails, the
		/// socket is closed and the exception is rethrown, so no receive thread starts.
		/// </summary>
		public RemoteDatabaseLocator() {
			// Check to see if information service exists first
			if ( ! InformationServiceExist() ) {
				throw new Exception( "The BRAVILIO Information Service was not found or was not running.  Please contact your tech support to help resolve the issue." );
			}
	
			
			_appLog.Source = "BRAVILIO:Locate Remote Databases";
			
			_MessageClient = new Socket(AddressFamily.InterNetwork,SocketType.Stream,ProtocolType.Tcp);
			try {
				_MessageClient.Connect(IPAddress.Loopback,_TcpPort);
			} catch {
				_MessageClient.Close();
				throw;
			}
			
			// Because the thread is a background thread, the process can exit while it is still
			// blocked in Receive.
			_ClientThread = new System.Threading.Thread(this.StartMessageReceive);
			_ClientThread.IsBackground = true;
			_ClientThread.Start();
		}

		private void StartMessageReceive() {
			// A message longer than this buffer is put together across several reads through
			// pending.
			byte[] bytes = new byte[8192];
			int recv;
			string pending = "";
							
			while (true) {
				recv = 0;
				try {
					// A receive exception is logged and leaves recv at 0, which then ends the
					// thread.
					recv = _MessageClient.Receive(bytes, bytes.Length, 0 );
				} catch (Exception ex) {
					LogError("StartMessageReceive1: "  + ex.Message);
				}

				// If zero bytes received then we have lost the connection and should exit the loop...
				if (recv == 0) {
					_MessageClient.Close();
					return;
				} else {					
					//Convert the data to string and process the string
					
					ASCIIEncoding encoding = new ASCIIEncoding();
					// ASCII decoding turns each byte above 127 into '?'. Leftover text from the
					// previous read is placed in front.
					string data = pending + encoding.GetString(bytes, 0, recv);

					// Only a chunk that is exactly the raw "Close" text stops this thread.
					if (data.Trim() == "Close") {
						_MessageClient.Close();
						_ClientThread.Abort();
						return;
					}
					
					// A message cut off by the end of a read is kept and completed by the next one.
					int end = data.LastIndexOf(_MessageEnd);
					// For example, data "<BRAVILIO_Message>a</BRAVILIO_Message><BRAV" gives end
					// 19, so pending becomes "<BRAV". With no end tag, end is -1 and the whole
					// chunk waits in pending.
					pending = data.Substring(end < 0 ? 0 : end + _MessageEnd.Length);
					data = data.Substring(0, data.Length - pending.Length);

					// An empty string here means no message is complete yet.
					if (data != "") {
						// With no subscribers nothing is parsed, so InfoMessages are not cached
						// either.
						if (OnMessageReceived != null) {
							try {
								XmlDocument xml = new XmlDocument();
								// Wrapping lets one chunk carry several BRAVILIO_Message elements,
								// e.g. two back-to-back messages become two children of one root.
								xml.LoadXml("<wrap>" + data + "</wrap>");

								XmlNodeList messages = xml.GetElementsByTagName("BRAVILIO_Message");
								SvcMessage rMessage;
								foreach (XmlElement message in messages) {
									// Parse returns null when the inner XML cannot be loaded or
									// lacks a required element.
									rMessage = Parse(message.InnerXml);
									
									if (rMessage is InfoMessage) {
										// An InfoMessage whose RemoteIP equals this machine's last
										// DNS address counts as local and is passed on only when
										// ReturnLocal is set.
										if (_ReturnLocal || ((InfoMessage)rMessage).RemoteIP != GetLocalIPAddress() ) {
											OnMessageReceived(rMessage);
										}
									} else if (_ReturnLocal) {
										OnMessageReceived(rMessage);
									}

									// Caching happens whether or not the message went to handlers.
									if (rMessage is InfoMessage) {
										RemoteDatabaseIndex.CacheAdd((InfoMessage) rMessage);
									}
								}

							} catch (Exception ex) {
								// If the wrapped chunk fails to load, every message in it is lost,
								// but the receive loop keeps running.
								LogError("StartMessageReceive2: " + ex.Message + "\n" + data);
							}
						} 
					}
				}
			}
		}

		/// <summary>
		/// Returns the last address DNS lists for the host name, or "" if there is none, so only
		/// that one address is compared against RemoteIP.
		/// </summary>
		private string GetLocalIPAddress() {
			string ipAddress = "";
			IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());
			foreach (IPAddress ip in ipEntry.AddressList) {
				ipAddress = ip.ToString();
			}

			return ipAddress;
		}
		/// <summary>
		/// Builds an InfoMessage or a CommandMessage from MsgType. Any other type gives a plain
		/// SvcMessage with no messageType set. The inner XML needs a single root element, because
		/// LoadXml rejects several top-level elements.
		/// </summary>
		private SvcMessage Parse(string xmlMessage) {
			
			XmlDocument xml = new XmlDocument();

			try {
				//Get XmlNodes by tag name
				xml.LoadXml(xmlMessage);
				
				XmlNodeList xmlResponse = xml.GetElementsByTagName("Response");
				XmlNodeList xmlMsgType = xml.GetElementsByTagName("MsgType");

				// When MsgType is missing, xmlMsgType[0] is null, so InnerText throws and the
				// catch returns null.
				if (xmlMsgType[0].InnerText == "InfoMessage") {
					InfoMessage iMessage = new InfoMessage();
					iMessage.messageType = xmlMsgType[0].InnerText;

					XmlNodeList xmlWorkstation = xml.GetElementsByTagName("Workstation_Name");
					iMessage.WorkstationName = xmlWorkstation[0].InnerText;
					
					XmlNodeList xmlLocalIP = xml.GetElementsByTagName("Local_IP");
					iMessage.RemoteIP = xmlLocalIP[0].InnerText;
					
					XmlNodeList xmlDbName = xml.GetElementsByTagName("DBS_Name");
					// DBS_Name is optional, but when it is present Login_Name must be present too,
					// or the message is treated as unreadable.
					if (xmlDbName.Count > 0) {
						iMessage.DatabaseName = xmlDbName[0].InnerText;
						XmlNodeList xmlUsername = xml.GetElementsByTagName("Login_Name");
						iMessage.LoginName = xmlUsername[0].InnerText;
					}

					return iMessage;
				} else if (xmlMsgType[0].InnerText == "CommandMessage") {
					CommandMessage cMessage = new CommandMessage();
					cMessage.messageType = xmlMsgType[0].InnerText;
					
					XmlNodeList xmlReturnCode = xml.GetElementsByTagName("ReturnCode");
					cMessage.ReturnCode = xmlReturnCode[0].InnerText;
					
					return cMessage;
				} else {
					return new SvcMessage();
				}
			} catch (Exception ex) {
				LogError("Parse: " + ex.Message + "\n" +  xmlMessage);
				return null;
			}

		}

		/// <summary>
		/// Only "Close" and "DBLocate" send anything; any other type builds an empty Command
		/// element that is never sent. Nothing is sent once the socket reports it is not connected.
		/// </summary>
		public void BroadcastMessage(string BroadcastType) {
			if (!string.IsNullOrEmpty(BroadcastType)) {
				if (_MessageClient.Connected) {
					if (BroadcastType == "Close") {
						ASCIIEncoding CloseEncoding = new System.Text.ASCIIEncoding();
						byte[] CloseMessage = CloseEncoding.GetBytes(BroadcastType);
						// Close goes out as bare ASCII text, not as XML.
						_MessageClient.Send(CloseMessage);
					} else {
						//Create and populate XmlDocument
						XmlDocument xml = new XmlDocument();
						XmlDeclaration pi = xml.CreateXmlDeclaration("1.0", null, null);
						xml.AppendChild(pi);
						
						XmlElement rootNode = xml.CreateElement("ZALLENIX_Message");
						xml.AppendChild(rootNode);
						XmlElement requestNode = xml.CreateElement("Request");
						rootNode.AppendChild(requestNode);

						XmlElement typeNode = xml.CreateElement("Command");
						if (BroadcastType == "DBLocate") {
							typeNode.InnerText = "Discover_DBs";
						}
						
						requestNode.AppendChild(typeNode);

						//Send the request
						if (!string.IsNullOrEmpty(typeNode.InnerText)) {
							ASCIIEncoding encoding = new ASCIIEncoding();
							// InnerXml includes the declaration, giving <?xml
							// version="1.0"?><ZALLENIX_Message><Request><Command>Discover_DBs</Command></Request></ZALLENIX_Message>.
							byte[] message = encoding.GetBytes(xml.InnerXml);
							_MessageClient.Send(message);
						}
					}
				}
			}
		}

		/// <summary>
		/// Unlike the discovery broadcast, these elements sit directly under the root element with
		/// no Request wrapper.
		/// </summary>
		public void SendCommandMessage(string Command, string ConnectionName, string ProfileName, string ProfileKey)
		{
			if (!string.IsNullOrEmpty(Command)) {
				if (_MessageClient.Connected) {
					//Create and populate XmlDocument
					XmlDocument xml = new XmlDocument();
					XmlDeclaration pi = xml.CreateXmlDeclaration("1.0", null, null);
					xml.AppendChild(pi);
					
					XmlElement rootNode = xml.CreateElement("ZALLENIX_Message");
					xml.AppendChild(rootNode);
					
					XmlElement CommandNode = xml.CreateElement("Command");
					CommandNode.InnerText = Command;
					rootNode.AppendChild(CommandNode);
					
					XmlElement ConNameNode = xml.CreateElement("Connection_Name");
					ConNameNode.InnerText = ConnectionName;
					rootNode.AppendChild(ConNameNode);
					
					if (Command == "Wireless_Create" || Command == "Wireless_Disconnect") {
						XmlElement ProfileNameNode = xml.CreateElement("Profile_Name");
						ProfileNameNode.InnerText = ProfileName;
						rootNode.AppendChild(ProfileNameNode);
						XmlElement ProfileKeyNode = xml.CreateElement("Profile_Key");
						ProfileKeyNode.InnerText = ProfileKey;
						rootNode.AppendChild(ProfileKeyNode);
					}

					//Send the request
					if (!string.IsNullOrEmpty(CommandNode.InnerText)) {
						ASCIIEncoding encoding = new ASCIIEncoding();
						byte[] message = encoding.GetBytes(xml.InnerXml);
						_MessageClient.Send(message);
					}

				}
			}
		}

		/// <summary>
		/// Returns true only when exactly one service with that name exists and it reports Started.
		/// A failure to connect to WMI throws out of the constructor.
		/// </summary>
		private bool InformationServiceExist()
		{
			System.Management.ManagementScope scope = new System.Management.ManagementScope("\\\\localhost\\root\\CIMV2");
			scope.Connect();

			System.Management.ObjectQuery query = new System.Management.ObjectQuery("Select * from Win32_Service where name ='BRAVILIO Information Service'");
			System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query);

			System.Management.ManagementObjectCollection services = searcher.Get();
			foreach (System.Management.ManagementObject Service in services) {
				if ((Service["Started"].ToString().ToLower() == "false")) {
					return false; //It's there, but it's stopped...				
				}
			}

			if (services.Count == 1) { return true; } else { return false; } //..or it's just not there (0) or there's too many (>1)

		}

		/// <summary>
		/// This method only sends the text "Close". The socket itself is closed by the receive
		/// thread, on a zero-byte read, a receive error, or an incoming "Close" chunk.
		/// </summary>
		public void Close()
		{
			BroadcastMessage("Close");
		}

		private void Log(string inMessage)
		{
			if (_DebugMode) {
				this._appLog.WriteEntry(inMessage);
			}
		}

		private void LogError(string inMessage)
		{
			this._appLog.WriteEntry(inMessage);
		}
	}
}
