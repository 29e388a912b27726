/*
 * Posts hand-written SOAP 1.1 envelopes straight to the personnel endpoint with WebClient, so the
 * exact form of the body element is under the test's control. Post takes its address from the
 * configured client endpoints, sends the envelope, and returns the first child of the reply's
 * Body. One test checks that the reply's root element is namespace-qualified only when the
 * request's root was. The other checks that an element no operation reads gets an HTTP 500 fault,
 * which WebClient raises as a WebException.
 */
using System.Linq;
using System.Net;
using System.Xml;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    /// <summary>The body forms of the two clients: .NET Framework qualifies the body element, Mono does not.</summary>
    [Collection("server")]
    public class EnvelopeTests
    {
        static XmlElement Post(string body)
        {
            using (var web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
                // SOAP 1.1 requires a SOAPAction header. An empty quoted value gives no action, so
                // the operation is chosen by the body element, as both tests rely on.
                web.Headers["SOAPAction"] = "\"\"";
                var endpoints = (System.ServiceModel.Configuration.ClientSection)System.Configuration.ConfigurationManager.GetSection("system.serviceModel/client");
                // First picks the first endpoint whose contract ends with PersonnelPort, and
                // throws if none is configured.
                string address = endpoints.Endpoints.Cast<System.ServiceModel.Configuration.ChannelEndpointElement>()
                    .First(e => e.Contract.EndsWith("PersonnelPort")).Address.ToString();
                string reply = web.UploadString(address,
                    "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>");
                var doc = new XmlDocument();
                doc.LoadXml(reply);
                // The cast requires the Body's first child node to be an element: the response
                // element, or the Fault element on error.
                return (XmlElement)doc.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild;
            }
        }

        [Fact]
        public void A_qualified_body_element_is_answered_qualified_and_an_unqualified_one_unqualified()
        {
            const string ns = "http://ngs.zallenix.com/ws/personnel";
            XmlElement q = Post("<GetPersonnelRequest xmlns=\"" + ns + "\"><staffId>S1</staffId></GetPersonnelRequest>");
            XmlElement u = Post("<GetPersonnelRequest><staffId xmlns=\"" + ns + "\">S1</staffId></GetPersonnelRequest>");
            Assert.Equal(new[] { "GetPersonnelResponse", ns }, new[] { q.LocalName, q.NamespaceURI });
            Assert.Equal(new[] { "GetPersonnelResponse", "" }, new[] { u.LocalName, u.NamespaceURI });
            Assert.Equal("S1", q["personnel", ns]["staffId", ns].InnerText);
            Assert.Equal("S1", u["personnel", ns]["staffId", ns].InnerText);
        }

        [Fact]
        public void An_element_no_operation_reads_gets_a_fault()
        {
            // On an HTTP 500 reply, UploadString throws a WebException that carries the response,
            // and the status code is read from that response.
            var ex = Assert.Throws<WebException>(() => Post("<NoSuchRequest/>"));
            Assert.Equal(HttpStatusCode.InternalServerError, ((HttpWebResponse)ex.Response).StatusCode);
        }
    }
}
