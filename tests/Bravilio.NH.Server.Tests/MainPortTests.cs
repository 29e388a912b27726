using Bravilio.NH.MainServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class MainPortTests
    {
        [Fact]
        public void GetResourcesMenu_answers_the_menu_of_the_event()
        {
            MainPortClient client = new MainPortClient();
            GetResourcesMenuRequest reqest = new GetResourcesMenuRequest();
            reqest.eventId = "E1";
            var reqResponse = client.GetResourcesMenu(reqest);
            client.Close();
            Assert.True(reqResponse.success);
            Assert.NotNull(reqResponse.resourcesMenuList);
        }
    }
}
