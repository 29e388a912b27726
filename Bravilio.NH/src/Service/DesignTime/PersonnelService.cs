/*
 * Settings stub: any setting reads back as an empty string, and saved values are discarded.
 */
namespace Bravilio.NH.Service.DesignTime
{
    public class PersonnelService : IPersonnelService
    {
        public string GetSetting(string settingName)
        {
            return "";
        }
        public void SaveSetting(string settingName, string settingValue)
        {
        }
    }
}
