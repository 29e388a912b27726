/*
 * Holds one service announcement: the sender's workstation, its IP address, and, when present, the
 * database and login names.
 */
namespace Zallenix.Core.RemoteDatabaseLocator
{
	public class InfoMessage : SvcMessage
	{
		private string _workstationName;
		private string _databaseName;
		private string _loginName;
		private string _remoteIP;

		public string WorkstationName {
			get { return _workstationName; }
			set { _workstationName = value; }
		}
		
		public string DatabaseName {
			get { return _databaseName; }
			set { _databaseName = value; }
		}
		
		public string LoginName {
			get { return _loginName; }
			set { _loginName = value; }
		}
		
		/// <summary>
		/// Parse fills this from the message's Local_IP element, so it is the announcing machine's
		/// own address.
		/// </summary>
		public string RemoteIP {
			get { return _remoteIP; }
			set { _remoteIP = value; }
		}
	}
}
