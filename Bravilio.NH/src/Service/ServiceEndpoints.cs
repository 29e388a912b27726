/*
 * Points the program's client endpoints at the survey server named by the setting
 * "ServiceBaseAddress" (scheme, host and port, e.g. http://127.0.0.1:8765/): each endpoint of
 * system.serviceModel/client in the program's .config keeps its own path (ws/<port>) under that
 * address. Called at start, before any port client is made; the clients read the rewritten section.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Xml.Linq;

namespace Bravilio.NH.Service
{
    internal static class ServiceEndpoints
    {
        public static void Configure()
        {
            // The setting is read from the file itself: Mono reads the whole .config once, at its
            // first use through ConfigurationManager, and ignores RefreshSection.
            string file = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
            XDocument config = XDocument.Load(file, LoadOptions.PreserveWhitespace);
            Uri baseAddress = new Uri((string)config.Root.Elements("appSettings").Elements("add")
                .First(a => (string)a.Attribute("key") == "ServiceBaseAddress").Attribute("value"));
            foreach (XElement endpoint in config.Root.Elements("system.serviceModel").Elements("client").Elements("endpoint"))
            {
                Uri address = new Uri((string)endpoint.Attribute("address"), UriKind.RelativeOrAbsolute);
                endpoint.SetAttributeValue("address", new Uri(baseAddress, address.IsAbsoluteUri ? address.AbsolutePath : address.OriginalString));
            }
            config.Save(file);
            ConfigurationManager.RefreshSection("system.serviceModel/client");
        }
    }
}
