/*
 * Wraps the user-settings web service client and reads one setup setting for a staff member, by
 * setting type and name, returning its value as a string. The client is closed on Dispose.
 */
using System;
using Bravilio.NH.UserSettingsServiceReference;

namespace Bravilio.NH.Service {
    public class UserSettingsService : IUserSettingsService {
        /// <summary>
        /// The actual service
        /// </summary>
        private UserSettingsServiceReference.UserSettingsPortClient
            userSettingsPortClient = new UserSettingsServiceReference.UserSettingsPortClient();

        /// <summary>
        /// Implementation of the Dispose pattern
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Safety net for the Dispose function
        /// </summary>
        ~UserSettingsService() {
            Dispose(false);
        }

        /// <summary>
        /// This is part of the dispose pattern
        /// </summary>
        protected virtual void Dispose(bool inDisposing) {
            // Only an explicit Dispose closes the client; the finalizer path does nothing.
            if (inDisposing) {
                // Clean up the managed objects here 
                try {
                    userSettingsPortClient.Close();
                } catch {
                    userSettingsPortClient.Abort();
                }
                userSettingsPortClient = null;
            }
        }

        /// <summary>
        /// If the service returns several entries, only the first value is used, and a null or
        /// empty result gives "". For example, a one-element result whose value is "Y" returns "Y".
        /// </summary>
        public string GetUserSetting(string staffId, string settingType, string setting) {
            var request = new GetBravilioSetupSettingsRequest();
            request.staffId = staffId;
            request.settingType = settingType;
            request.setting = setting;

            var result = userSettingsPortClient.GetBravilioSetupSettings(request);
            if (result != null && result.Length > 0) {
                return result[0].value;
            }

            return "";
        }
    }
}
