/*
 * Checks the personnel port against the shared server. A personnel record saved with a server name
 * is read back by staff id, and settings are kept per staff member and setting name.
 */
using Bravilio.NH.PersonnelServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class PersonnelPortTests
    {
        [Fact]
        public void A_saved_personnel_record_is_read_back()
        {
            var client = new PersonnelPortClient();
            client.SavePersonnel(new SavePersonnelRequest { personnel = new Personnel { staffId = "S9", AseServerName = "srv9" } });
            var user = client.GetPersonnel(new GetPersonnelRequest { staffId = "S9" });
            client.Close();
            Assert.Equal("srv9", user.personnel.AseServerName);
        }
    

        [Fact]
        public void A_setting_saved_again_replaces_the_staff_members_value_only()
        {
            var client = new PersonnelPortClient();
            client.SavePersonnelSetting(new SavePersonnelSettingRequest { staffId = "S1", setting = new PersonnelSetting { settingName = "IsCollapseCareAreas", settingValue = "0" } });
            client.SavePersonnelSetting(new SavePersonnelSettingRequest { staffId = "S1", setting = new PersonnelSetting { settingName = "IsCollapseCareAreas", settingValue = "1" } });
            // The same setting saved for S2 must not touch S1's value.
            client.SavePersonnelSetting(new SavePersonnelSettingRequest { staffId = "S2", setting = new PersonnelSetting { settingName = "IsCollapseCareAreas", settingValue = "0" } });
            var settings = client.GetPersonnelSettings(new GetPersonnelSettingsRequest { staffId = "S1" });
            client.Close();
            // Two saves for S1 under one name leave a single row, holding the later value "1".
            Assert.Equal("1", Assert.Single(settings).settingValue);
        }
    }
}
