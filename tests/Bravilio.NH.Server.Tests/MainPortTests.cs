/*
 * Calls the main port's resources menu for event E1. It checks that the call succeeded and that
 * the list is exactly as expected, with each entry flattened to sortOrder:displayText:reportId.
 */
using Bravilio.NH.MainServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class MainPortTests
    {
        [Fact]
        public void GetResourcesMenu_lists_the_resources_reports_in_order()
        {
            MainPortClient client = new MainPortClient();
            GetResourcesMenuRequest reqest = new GetResourcesMenuRequest();
            reqest.eventId = "E1";
            var reqResponse = client.GetResourcesMenu(reqest);
            client.Close();
            Assert.True(reqResponse.success);
            // One array comparison covers the order, labels and report ids, because ConvertAll
            // keeps the list's order.
            Assert.Equal(new[] { "1:Procedures Guide:PRCDRSGD", "2:Appendix PP:APDXPP", "3:Psychosocial Outcome Guide:3" },
                System.Array.ConvertAll(reqResponse.resourcesMenuList, m => m.sortOrder + ":" + m.displayText + ":" + m.reportId));
        }
    }
}
