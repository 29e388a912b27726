namespace Bravilio.NH.Service {
    /// <summary>
    /// Service contract for retrieving settings for a given user.
    /// </summary>
    interface IUserSettingsService {
        /// <summary>
        /// Gets the specific user setting value
        /// </summary>
        /// <param name="staffId"></param>
        /// <param name="settingType"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        string GetUserSetting(string staffId, string settingType, string setting);
    }
}
