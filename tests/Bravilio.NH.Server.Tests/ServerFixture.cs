/*
 * Starts the stub NHServer once for the whole "server" collection, on the port used by the
 * generated clients' configured endpoints, with a database file of its own. If something already
 * answers on that port, every endpoint is repointed in memory to a free port before the server is
 * launched there. The constructor waits until the port answers, and Dispose stops the process and
 * deletes the database.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel.Configuration;
using System.Threading;
using Xunit;

namespace Bravilio.NH.Server.Tests
{
    /// <summary>Starts stubs/NHServer on the port the clients' endpoints name, with a new database (seeded).</summary>
    public sealed class ServerFixture : IDisposable
    {
        readonly Process _server;
        readonly string _db = Path.Combine(Path.GetTempPath(), "nhserver-tests-" + Guid.NewGuid().ToString("N") + ".sqlite");

        public ServerFixture()
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            // Only the first endpoint's port is read; the repointing below rewrites all of them.
            int port = client.Endpoints.Cast<ChannelEndpointElement>().First().Address.Port;
            if (Answers(port)) port = MoveEndpoints(client);
            string dir = Path.GetDirectoryName(typeof(ServerFixture).Assembly.Location);
            string exe = Path.GetFullPath(Path.Combine(dir, "../../../../../stubs/NHServer/bin/Release/net48/NHServer.exe"));
            // Under Mono, the exe is passed to the mono runner instead of being started directly.
            bool mono = Type.GetType("Mono.Runtime") != null;
            var psi = new ProcessStartInfo(mono ? "mono" : exe, (mono ? "\"" + exe + "\" " : "") + $"--port {port} --db \"{_db}\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            _server = Process.Start(psi);
            // What the server reports (faults with their stack) goes to nhserver-tests.log in the temp folder.
            string log = Path.Combine(Path.GetTempPath(), "nhserver-tests.log");
            File.WriteAllText(log, "");
            _server.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (log) File.AppendAllText(log, e.Data + Environment.NewLine); };
            _server.BeginErrorReadLine();
            // Blocks until the server prints its first line; standard output is not read after
            // that.
            _server.StandardOutput.ReadLine(); // "NHServer listening on …"
            // Polls for up to 5 seconds (50 tries of 100 ms), then waits 200 ms more.
            for (int i = 0; i < 50 && !Answers(port); i++) Thread.Sleep(100);
            Thread.Sleep(200);
            // An exited process means the start failed, for example on a taken port, and the log
            // path goes into the message.
            if (_server.HasExited) throw new InvalidOperationException("NHServer did not start on port " + port + " (in use?): see " + log);
        }

        static bool Answers(int port)
        {
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        /// <summary>Another server holds the configured port: the endpoints (in memory, as Mono's configuration allows) point at a free one.</summary>
        static int MoveEndpoints(ClientSection client)
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the
            // server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // Only the port changes; each endpoint keeps its host and path.
            foreach (ChannelEndpointElement e in client.Endpoints) e.Address = new UriBuilder(e.Address) { Port = port }.Uri;
            return port;
        }

        public void Dispose()
        {
            if (_server == null) return;
            if (!_server.HasExited) _server.Kill();
            _server.WaitForExit(5000);
            File.Delete(_db);
        }
    }

    /// <summary>
    /// Ties every class marked [Collection("server")] to one shared ServerFixture. Those tests run
    /// one after another against the same server and database, so data one test saves stays visible
    /// to the others.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }
}
