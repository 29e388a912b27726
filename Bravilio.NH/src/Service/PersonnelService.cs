/*
 * Reads and saves the current user's personal settings (expander states and the like) through
 * the personnel web service. Settings belong to App.StaffId.
 */
using System;
using System.Linq;
using Bravilio.NH.PersonnelServiceReference;

namespace Bravilio.NH.Service {
    /// <summary>
    /// Service class that wraps services interface for Personnel setting calls
    /// </summary>
    public class PersonnelService : IPersonnelService, IDisposable {
        private PersonnelPortClient personnelPortClient = new PersonnelPortClient();

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~PersonnelService() {
            Dispose(false);
        }

        protected virtual void Dispose(bool inDisposing) {
            if (inDisposing) {
                try {
                    personnelPortClient.Close();
                } catch {
                    personnelPortClient.Abort();
                }
                personnelPortClient = null;
            }
        }

        /// <summary>
        /// Value of one setting of the current user; null when the user has none of that name.
        /// </summary>
        public string GetSetting(string settingName) {
            var request = new GetPersonnelSettingsRequest();
            request.staffId = App.StaffId;
            var settings = personnelPortClient.GetPersonnelSettings(request);
            var setting = settings?.FirstOrDefault(s => s.settingName == settingName);
            return setting?.settingValue;
        }

        public void SaveSetting(string settingName, string settingValue) {
            var request = new SavePersonnelSettingRequest();
            request.staffId = App.StaffId;
            request.setting = new PersonnelSetting { settingName = settingName, settingValue = settingValue };
            personnelPortClient.SavePersonnelSetting(request);
        }
    }
}
