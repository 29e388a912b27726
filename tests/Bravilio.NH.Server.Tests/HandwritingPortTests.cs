using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using Bravilio.NH.HandwritingServiceReference;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    [Collection("server")]
    public class HandwritingPortTests
    {
        [Fact]
        public void Pages_saved_for_a_record_are_read_back_and_a_deleted_page_is_gone()
        {
            // Mono finds an endpoint's contract by type name, else by reading each assembly's types, which stops at
            // Bravilio.NH.exe's WPF types; this port's configuration name is no type name, so its client is given
            // the configured endpoint's binding and address.
            var ep = ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints.Cast<ChannelEndpointElement>()
                .Single(e => e.Contract == "HandwritingServiceReference.HandwritingPort");
            var client = new HandwritingPortClient(new BasicHttpBinding(ep.BindingConfiguration), new EndpointAddress(ep.Address));
            HandwritingDoc Page(int n) => new HandwritingDoc { eventId = "E1", staffId = "S1", parentTableName = "NGS_NOTES", parentRecordId = "P7", pageId = n, writingStroke = new byte[] { 1, 2, (byte)n } };
            var first = client.SaveHandwritingDoc(new SaveHandwritingDocRequest { handwritingDoc = Page(1) }).handwritingDoc;
            client.SaveHandwritingDoc(new SaveHandwritingDocRequest { handwritingDoc = Page(2) });
            Assert.Equal(2, client.GetHandwritingDocsByParentId(new GetHandwritingDocsByParentIdRequest { parentRecordId = "P7" }).Length);

            client.DeleteHandwritingDoc(new DeleteHandwritingDocRequest { handwritingDoc = first });
            var left = client.GetHandwritingDocs(new GetHandwritingDocsRequest { eventId = "E1", staffId = "S1", parentTableName = "NGS_NOTES" });
            client.Close();
            Assert.Equal(new byte[] { 1, 2, 2 }, Assert.Single(left).writingStroke);
        }
    }
}
