using Bravilio.NH.Model;
using System.Linq;

namespace Bravilio.NH.Service
{
    /// <summary>
    /// Service contract for back end service
    /// </summary>
    interface IPersonnelService
    {
        /// <summary>
        /// Get a setting from NGS Setup 
        /// </summary>
        /// <param name="settingName">The name of the setting to retrieve</param>
        /// <returns>The value of the setting</returns>
        string GetSetting(string settingName);

        /// <summary>
        /// Save a setting in NGS Setup
        /// </summary>
        /// <param name="settingName">The name of the setting to save</param>
        /// <param name="settingValue">The value of the setting</param>
         void SaveSetting(string settingName, string settingValue);
    }
}
