/*
 * Runs wireless-network operations by sending command messages to the local information service
 * through a RemoteDatabaseLocator and waiting for the reply. Each locator-based static method
 * creates its own instance and subscribes that instance's OnResponseReceived, which stores the
 * CommandMessage ReturnCode in _SvcResponse. The method then sends one command, polls that field
 * in 100 ms steps for up to 30 seconds, and closes the locator. Failures come back as an "Error:
 * ..." string, false or null, depending on the method. GetAllIPs does not use the service and
 * queries WMI directly.
 */
using System;
using System.Net;
using System.Management;
using System.Collections;


namespace Zallenix.Core.RemoteDatabaseLocator
{
	public class BRAVILIOWirelessNetworkManager2
	{
		/// <summary>
		/// These values go out with every command, but SendCommandMessage adds the profile name and
		/// key only for Wireless_Create and Wireless_Disconnect.
		/// </summary>
		private static string _connectionName = "Wireless Network Connection";
		private static string _profileName = "BRAVILIO Wireless";
		private static string _profileKey = "YOUR_WIRELESS_PROFILE_KEY";

		/// <summary>
		/// The locator's receive thread writes this field and the calling thread's poll loop reads
		/// it; null means no reply has arrived yet.
		/// </summary>
		protected string _SvcResponse;

		public static string CreateNetwork()
		{
			RemoteDatabaseLocator rdl = null;
			try {
				BRAVILIOWirelessNetworkManager2 aw = new BRAVILIOWirelessNetworkManager2();
				rdl = new RemoteDatabaseLocator();

				// The handler is subscribed before the command is sent, so a reply that comes back
				// quickly is still delivered.
				rdl.OnMessageReceived += new RemoteDatabaseLocator.MessageReceived(aw.OnResponseReceived);
				// Without ReturnLocal the locator passes only InfoMessages from other addresses to
				// handlers, so the CommandMessage reply would be dropped.
				rdl.ReturnLocal = true;
				rdl.SendCommandMessage("Wireless_Create", _connectionName, _profileName, _profileKey);

				// Polls at most about 300 times (30 s / 100 ms) and stops as soon as any reply is
				// stored.
				DateTime timeLimit = DateTime.Now.AddSeconds(30);
				while (aw._SvcResponse == null && timeLimit > DateTime.Now)
					System.Threading.Thread.Sleep(100);


				rdl.Close();

				// An empty return code is reported the same way as a timeout.
				if (aw._SvcResponse == null || aw._SvcResponse == "") {
					return "Error:  No response from Bravilio Information Service.";
				}

				return aw._SvcResponse;
			} catch (Exception ex) {
				if (rdl != null) {
					try { rdl.Close(); } catch { }
				}
				return "Error:  " + ex.Message;
			}
		}

		public static bool HasNetworkAdapter()
		{
			RemoteDatabaseLocator rdl = null;
			try {
				BRAVILIOWirelessNetworkManager2 aw = new BRAVILIOWirelessNetworkManager2();
				rdl = new RemoteDatabaseLocator();

				rdl.OnMessageReceived += new RemoteDatabaseLocator.MessageReceived(aw.OnResponseReceived);
				rdl.ReturnLocal = true;
				rdl.SendCommandMessage("Wireless_HasAdapter", _connectionName, "", "");

				DateTime timeLimit = DateTime.Now.AddSeconds(30);
				while (aw._SvcResponse == null && timeLimit > DateTime.Now)
					System.Threading.Thread.Sleep(100);

				rdl.Close();

				// Only the exact lowercase text "true" counts as success; a timeout leaves null,
				// which gives false.
				if (aw._SvcResponse == "true") {
					return true;
				} else {
					return false;
				}

			} catch {
				if (rdl != null) {
					try { rdl.Close(); } catch { }
				}
				return false;
			}
		}

		public static string GetIP()
		{
			RemoteDatabaseLocator rdl = null;
			try {
				BRAVILIOWirelessNetworkManager2 aw = new BRAVILIOWirelessNetworkManager2();
				rdl = new RemoteDatabaseLocator();

				rdl.OnMessageReceived += new RemoteDatabaseLocator.MessageReceived(aw.OnResponseReceived);
				rdl.ReturnLocal = true;
				rdl.SendCommandMessage("Wireless_GetIP", _connectionName, "", "");

				DateTime timeLimit = DateTime.Now.AddSeconds(30);
				while (aw._SvcResponse == null && timeLimit > DateTime.Now)
					System.Threading.Thread.Sleep(100);

				rdl.Close();

				// Returns null on a timeout as well as on any exception.
				return aw._SvcResponse;
			} catch {
				if (rdl != null) {
					try { rdl.Close(); } catch { }
				}
				return null;
			}
		}

		public static string DisconnectNetwork(bool bWaitForResponse)
		{
			RemoteDatabaseLocator rdl = null;
			try {
				BRAVILIOWirelessNetworkManager2 aw = new BRAVILIOWirelessNetworkManager2();
				rdl = new RemoteDatabaseLocator();

				// When not waiting, no handler is attached, so any reply the service sends is
				// ignored.
				if (bWaitForResponse) {
					rdl.OnMessageReceived += new RemoteDatabaseLocator.MessageReceived(aw.OnResponseReceived);
				}
				rdl.ReturnLocal = true;
				rdl.SendCommandMessage("Wireless_Disconnect", _connectionName, _profileName, _profileKey);

				if (bWaitForResponse) {
					DateTime timeLimit = DateTime.Now.AddSeconds(30);
					while (aw._SvcResponse == null && timeLimit > DateTime.Now)
						System.Threading.Thread.Sleep(100);
				} else {
					System.Threading.Thread.Sleep(100);
				}

				rdl.Close();

				if (bWaitForResponse) {
					if (aw._SvcResponse == null || aw._SvcResponse == "") {
						return "Error:  No response from Bravilio Information Service.";
					}

					return aw._SvcResponse;
				} else {
					// "Success" here only means that sending raised no exception; no reply is
					// checked.
					return "Success";
				}
			} catch (Exception ex) {
				if (rdl != null) {
					try { rdl.Close(); } catch { }
				}
				return "Error:  " + ex.Message;
			}
		}

		/// <summary>
		/// Maps each connection name (NetConnectionID) to the first IP address of the matching
		/// adapter configuration, linking the two WMI classes through their Caption.
		/// </summary>
		public static Hashtable GetAllIPs()
		{
			Hashtable hashIPs = new Hashtable();

			using (ManagementObjectSearcher mosIPConfigs = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration"))
			using (ManagementObjectCollection colIPConfigs = mosIPConfigs.Get()) {
			foreach (ManagementObject mo in colIPConfigs) {
				// Configurations with no IPAddress array, or with an empty one, are skipped.
				if (mo["IPAddress"] != null) {
					if (((string[])mo["IPAddress"]).Length > 0) {
						// Backslashes and single quotes are escaped so the caption fits inside the
						// quoted WQL literal; for example, a ' in the caption becomes \'.
						string caption = mo["Caption"].ToString().Replace("\\", "\\\\").Replace("'", "\\'");
						using (ManagementObjectSearcher mosAdapters = new ManagementObjectSearcher(@"\\localhost\root\CIMV2", "Select NetConnectionID from Win32_NetworkAdapter where Caption = '" + caption + "'"))
						using (ManagementObjectCollection colAdapters = mosAdapters.Get()) {
						foreach (ManagementObject moAdapter in colAdapters) {
							// Only the first matching adapter is used. A later configuration that
							// maps to the same connection name overwrites the earlier address.
							if (!hashIPs.ContainsKey(moAdapter["NetConnectionID"].ToString())) {
								hashIPs.Add(moAdapter["NetConnectionID"].ToString(), ((string[])mo["IPAddress"])[0]);
								break;

							} else {
								hashIPs[moAdapter["NetConnectionID"].ToString()] = ((string[])mo["IPAddress"])[0];
								break;
							}
						}
						}
					}
				}
			}
			}

			return hashIPs;
		}

		/// <summary>
		/// Instances are created inside the static methods, one per call, so concurrent calls do
		/// not share a _SvcResponse.
		/// </summary>
		protected BRAVILIOWirelessNetworkManager2()
		{
		}

		/// <summary>
		/// Runs on the locator's receive thread and compares the exact runtime type name, so only a
		/// CommandMessage itself (not a subclass) is stored.
		/// </summary>
		protected void OnResponseReceived(SvcMessage sMessage)
		{
			if (sMessage.GetType().ToString() == "Zallenix.Core.RemoteDatabaseLocator.CommandMessage") {
				_SvcResponse = ((CommandMessage)sMessage).ReturnCode;
			}
		}
	}
}
