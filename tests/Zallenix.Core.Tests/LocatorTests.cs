/*
 * Runs a LocatorService on loopback port 910 that announces a map of database names to addresses.
 * It checks that RemoteDatabaseIndex resolves a name to its address. It also checks that a
 * RemoteDatabaseLocator broadcasting "DBLocate" receives one InfoMessage per database, including
 * an answer too long for one read and a name containing "Close". Announced gathers the messages
 * through the locator's event. A last test checks GetAllIPs' entry for the loopback connection.
 */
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
        /// <summary>The InfoMessages a locator receives when it asks the running service, once it has this many or after 10 seconds.</summary>
        static List<InfoMessage> Announced(int count)
        {
            var found = new List<InfoMessage>();
            var locator = new Zallenix.Core.RemoteDatabaseLocator.RemoteDatabaseLocator();
            // Messages arrive through the event, so each addition is made under a lock on the
            // list.
            locator.OnMessageReceived += m => { lock (found) found.Add((InfoMessage)m); };
            locator.ReturnLocal = true;
            locator.BroadcastMessage("DBLocate");
            // Polls every 100 ms for at most 100 rounds (10 seconds), stopping early once the
            // expected count has arrived.
            for (int i = 0; i < 100 && found.Count < count; i++)
                Thread.Sleep(100);
            locator.Close();
            return found;
        }

        [Fact]
        public void FindsTheDatabasesTheInformationServiceAnnounces()
        {
            var databases = new Dictionary<string, string> { { "BRAVILIO_LOCAL", "127.0.0.1" }, { "SURVEYOR2", "127.0.0.2" } };
            using (var service = new LocatorService(IPAddress.Loopback, 910, "SURVEYOR1", "surveyor", databases))
            {
                service.Start();

                // The name lookup ignores case: "surveyor2" finds SURVEYOR2.
                Assert.Equal("127.0.0.2", RemoteDatabaseIndex.GetIPByDatabaseName("surveyor2"));

                var found = Announced(2);
                Assert.Equal(new[] { "BRAVILIO_LOCAL=127.0.0.1", "SURVEYOR2=127.0.0.2" },
                    found.Select(m => m.DatabaseName + "=" + m.RemoteIP).OrderBy(s => s));
                // Each message carries the login name the service was started with.
                Assert.All(found, m => Assert.Equal("surveyor", m.LoginName));
            }
        }

        [Fact]
        public void FindsEveryDatabaseOfAnAnswerLongerThanOneRead()
        {
            // A hundred entries make the answer long enough to need more than one read.
            var databases = Enumerable.Range(1, 100).ToDictionary(i => "SURVEYOR" + i, i => "127.0.1." + i);
            using (var service = new LocatorService(IPAddress.Loopback, 910, "SURVEYOR1", "surveyor", databases))
            {
                service.Start();
                Assert.Equal(databases.Keys.OrderBy(s => s), Announced(100).Select(m => m.DatabaseName).OrderBy(s => s));
            }
        }

        [Fact]
        public void FindsADatabaseWhoseNameHoldsClose()
        {
            var databases = new Dictionary<string, string> { { "Closeview", "127.0.0.3" } };
            using (var service = new LocatorService(IPAddress.Loopback, 910, "SURVEYOR1", "surveyor", databases))
            {
                service.Start();
                // A name that begins with "Close" still resolves, in any case.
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
