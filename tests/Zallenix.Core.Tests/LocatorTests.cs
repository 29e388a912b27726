using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using InformationService;
using Xunit;
using Zallenix.Core.RemoteDatabaseLocator;

namespace Zallenix.Core.Tests
{
    public class RemoteDatabaseLocatorTests
    {
        /// <summary>The InfoMessages a locator receives after it asks a service that holds these databases.</summary>
        static List<InfoMessage> Announced(Dictionary<string, string> databases)
        {
            using (var service = new LocatorService(IPAddress.Loopback, 910, "SURVEYOR1", "surveyor", databases))
            {
                service.Start();

                var found = new List<InfoMessage>();
                var locator = new Zallenix.Core.RemoteDatabaseLocator.RemoteDatabaseLocator();
                locator.OnMessageReceived += m => { lock (found) found.Add((InfoMessage)m); };
                locator.ReturnLocal = true;
                locator.BroadcastMessage("DBLocate");
                for (int i = 0; i < 100 && found.Count < databases.Count; i++)
                    Thread.Sleep(100);
                locator.Close();
                return found;
            }
        }

        [Fact]
        public void FindsTheDatabasesTheInformationServiceAnnounces()
        {
            var databases = new Dictionary<string, string> { { "BRAVILIO_LOCAL", "127.0.0.1" }, { "SURVEYOR2", "127.0.0.2" } };
            using (var service = new LocatorService(IPAddress.Loopback, 910, "SURVEYOR1", "surveyor", databases))
            {
                service.Start();
                Assert.Equal("127.0.0.2", RemoteDatabaseIndex.GetIPByDatabaseName("surveyor2"));
            }

            var found = Announced(databases);
            Assert.Equal(new[] { "BRAVILIO_LOCAL=127.0.0.1", "SURVEYOR2=127.0.0.2" },
                found.Select(m => m.DatabaseName + "=" + m.RemoteIP).OrderBy(s => s));
            Assert.All(found, m => Assert.Equal("surveyor", m.LoginName));
        }

        [Fact]
        public void FindsEveryDatabaseOfAnAnswerLongerThanOneRead()
        {
            var databases = Enumerable.Range(1, 100).ToDictionary(i => "SURVEYOR" + i, i => "127.0.1." + i);
            Assert.Equal(databases.Keys.OrderBy(s => s), Announced(databases).Select(m => m.DatabaseName).OrderBy(s => s));
        }

        [Fact]
        public void FindsADatabaseWhoseNameHoldsClose()
        {
            var databases = new Dictionary<string, string> { { "Closeview", "127.0.0.3" } };
            using (var service = new LocatorService(IPAddress.Loopback, 910, "SURVEYOR1", "surveyor", databases))
            {
                service.Start();
                Assert.Equal("127.0.0.3", RemoteDatabaseIndex.GetIPByDatabaseName("closeview"));
            }
        }

        [Fact]
        public void GetAllIPsMapsEachConnectionToItsFirstAddress()
        {
            var ips = BRAVILIOWirelessNetworkManager2.GetAllIPs();
            Assert.Equal("127.0.0.1", ips["lo"]);
        }
    }
}
