/*
 * Answers setting lookups with fixed values for design time and owns a web service client that the
 * dispose pattern closes.
 */
using System;

namespace Bravilio.NH.Service.DesignTime
{
	public class UserSettingsService : IUserSettingsService, IDisposable
	{
		private Bravilio.NH.UserSettingsServiceReference.UserSettingsPortClient userSettingsPortClient = new Bravilio.NH.UserSettingsServiceReference.UserSettingsPortClient();

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		~UserSettingsService()
		{
			Dispose(false);
		}

		/// <summary>
		/// The client is closed only on explicit Dispose; the finalizer passes false and leaves it
		/// alone.
		/// </summary>
		protected virtual void Dispose(bool inDisposing)
		{
			if (inDisposing)
			{
				try
				{
					userSettingsPortClient.Close();
				}
				catch
				{
					userSettingsPortClient.Abort();
				}

				userSettingsPortClient = null;
			}
		}

		public string GetUserSetting(string staffId, string settingType, string setting)
		{
			// The match is exact and case-sensitive, so "accessibility" returns "".
			if (settingType == "ACCESSIBILITY" && setting == "ENABLED")
				return "1";

			return "";
		}
	}
}
