// Stand-in for the wireless network check (a device): the code asks
// which connected wireless networks use an encryption weaker than WPA2. The encryption of a
// wireless connection cannot be read through Mono, so no connection is reported as weak.
using Zallenix.Db;

namespace Zallenix.Transfer
{
	public static class WlanClient
	{
		/// <summary>
		/// The names of the connected wireless networks below WPA2, separated for display; "" when
		/// there are none.
		/// </summary>
		public static string CheckNetworks(Database inDatabase)
		{
			return "";
		}
	}
}
