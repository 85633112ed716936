/*
 * Checks that the crash-log reporter, after failing to reach the log server, still connects and
 * delivers a later report once the server listens. The LogstashLogger singleton keeps its state
 * between tests. So each instance points the game's persistent data at its own temp folder, and
 * Dispose restores the original port, closes the connection and deletes that folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

namespace Tests.Game
{
    // The crash-log reporter (the game's error reports) sending its JSON lines to the log server over TCP.
    [Collection("Engine")]
    public class LogstashLoggerTests : IDisposable
    {
        readonly string data = Path.Combine(Path.GetTempPath(), "tests-logstash-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Read before the test changes the port, so Dispose can put it back.
        /// </summary>
        readonly int serverPort = LogstashLogger.Instance.ServerPort;

        public LogstashLoggerTests()
        {
            Application.persistentDataPath = data;
        }

        public void Dispose()
        {
            LogstashLogger.Instance.ServerPort = serverPort;
            LogstashLogger.Instance.CloseConnection();
            if (Directory.Exists(data)) Directory.Delete(data, true);
        }

        [Fact]
        public async Task AReportMadeWhileTheLogServerIsDown_DoesNotStopTheNextReportOnceItIsUp()
        {
            // Port 0 lets the OS pick a free port, and stopping at once leaves it closed, so the
            // first report meets a refused connection.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            int port = ((IPEndPoint)server.LocalEndpoint).Port;
            server.Stop();
            LogstashLogger.Instance.ServerPort = port;

            LogstashLogger.Instance.ReportLog("report while down", null);

            server = new TcpListener(IPAddress.Loopback, port);
            server.Start();
            try
            {
                LogstashLogger.Instance.ReportLog("report once up", null);
                // The listener is already started, so a connection made before this call waits in
                // its backlog and is still accepted.
                Task<TcpClient> accept = server.AcceptTcpClientAsync();
                Assert.True(await Task.WhenAny(accept, Task.Delay(5000)) == accept, "the logger connects to the log server");
                using (TcpClient client = await accept)
                {
                    client.ReceiveTimeout = 5000;
                    var reader = new StreamReader(client.GetStream());
                    string line;
                    // Earlier lines are skipped, and null means the stream ended without the
                    // report; the 5000 ms receive timeout keeps a silent connection from hanging
                    // the read.
                    while ((line = reader.ReadLine()) != null && !line.Contains("report once up")) { }
                    Assert.NotNull(line);
                }
            }
            finally
            {
                server.Stop();
            }
        }
    }
}
