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
    }
}
