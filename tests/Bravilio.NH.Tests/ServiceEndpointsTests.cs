/*
 * Checks that after ServiceEndpoints.Configure, a newly made MainPortClient points at the
 * ServiceBaseAddress app setting followed by "ws/main".
 */
using System.Configuration;
using Bravilio.NH.MainServiceReference;
using Bravilio.NH.Service;
using Xunit;

namespace Bravilio.NH.Tests
{
    public class ServiceEndpointsTests
    {
        [Fact]
        public void AClientMadeAfterStartGoesToItsPathUnderTheSettingsAddress()
        {
            ServiceEndpoints.Configure();

            var client = new MainPortClient();

            Assert.Equal(ConfigurationManager.AppSettings["ServiceBaseAddress"] + "ws/main", client.Endpoint.Address.Uri.ToString());
        }
    }
}
