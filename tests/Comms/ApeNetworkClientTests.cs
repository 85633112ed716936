/*
 * Runs ApeNetworkClient against a real loopback TcpListener: each test opens a listener on a free
 * port, connects the client, and then drives the accepted peer socket by hand. As the expected
 * bytes show, messages travel as frames of a 4-byte length, most significant byte first, followed
 * by the payload. The client's callbacks are read through RecordingListener, whose Next gives
 * event names and NextPayload received payloads in the order they arrived, so each assertion also
 * checks ordering.
 */
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using comms;
using Xunit;

namespace Tests.Comms
{
    public class ApeNetworkClientTests
    {
        /// <summary>
        /// Returns only after the listener has recorded "connected", so every caller starts from an
        /// open connection with peer as the server side of it.
        /// </summary>
        private static ApeNetworkClient Connect(TcpListener server, RecordingListener listener, out TcpClient peer)
        {
            var config = new NetTestConfig { host = "127.0.0.1", port = ((IPEndPoint)server.LocalEndpoint).Port, timeoutSeconds = 5 };
            var client = new ApeNetworkClient(config, listener, new QuietLogger());
            client.ConnectAsync();
            peer = Frames.Accept(server);
            Assert.Equal("connected", listener.Next());
            return client;
        }

        [Fact]
        public void SendsAFramedMessageAndReceivesTheFramedReply()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var listener = new RecordingListener();
            TcpClient peer;
            var client = Connect(server, listener, out peer);
            try
            {
                client.SendAsync(new byte[] { 1, 2, 3 });
                // Length 3 as 0, 0, 0, 3, then the three payload bytes.
                Assert.Equal(new byte[] { 0, 0, 0, 3, 1, 2, 3 }, Frames.ReadExactly(peer.GetStream(), 7));

                Frames.WriteFrame(peer.GetStream(), new byte[] { 9, 8 });
                Assert.Equal(new byte[] { 9, 8 }, listener.NextPayload());
            }
            finally
            {
                client.DisconnectAsync();
                peer.Close();
                server.Stop();
            }
        }

        [Fact]
        public void AReplyWrittenInPiecesArrivesAsOneMessage()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var listener = new RecordingListener();
            TcpClient peer;
            var client = Connect(server, listener, out peer);
            try
            {
                NetworkStream s = peer.GetStream();
                // The header announces 4 bytes but only 2 follow at first; the pause gives the
                // client time to receive this piece, so the assertion shows it waits for 12, 13
                // and reports one 4-byte payload.
                s.Write(new byte[] { 0, 0, 0, 4, 10, 11 }, 0, 6);
                s.Flush();
                Thread.Sleep(200);
                s.Write(new byte[] { 12, 13 }, 0, 2);
                s.Flush();
                Assert.Equal(new byte[] { 10, 11, 12, 13 }, listener.NextPayload());

                // An empty frame, then a frame whose length arrives in two pieces, then one close.
                s.Write(new byte[] { 0, 0, 0, 0, 0, 0 }, 0, 6);
                s.Flush();
                Thread.Sleep(200);
                // The two trailing zeros already sent begin the next header; 0, 2 completes the
                // length 0, 0, 0, 2, and 7, 8 is its payload.
                s.Write(new byte[] { 0, 2, 7, 8 }, 0, 4);
                s.Flush();
                Assert.Empty(listener.NextPayload());
                Assert.Equal(new byte[] { 7, 8 }, listener.NextPayload());

                peer.Close();
                // Closing the peer gives one empty payload, and the 500 ms TryTake checks that no
                // second one follows.
                Assert.Empty(listener.NextPayload());
                byte[] more;
                Assert.False(listener.Received.TryTake(out more, 500));
            }
            finally
            {
                client.DisconnectAsync();
                peer.Close();
                server.Stop();
            }
        }

        [Fact]
        public void APeerThatClosesIsReportedAsAnEmptyPayload()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var listener = new RecordingListener();
            TcpClient peer;
            var client = Connect(server, listener, out peer);
            peer.Close();
            server.Stop();

            Assert.Empty(listener.NextPayload());

            client.DisconnectAsync();
            Assert.Equal("disconnected", listener.Next());
        }

        [Fact]
        public void ANegativeFrameLengthIsAReceiveErrorAndClosesTheConnection()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            var listener = new RecordingListener();
            TcpClient peer;
            var client = Connect(server, listener, out peer);
            try
            {
                // Four 0xFF bytes read as a signed 32-bit length of -1.
                peer.GetStream().Write(new byte[] { 0xFF, 0xFF, 0xFF, 0xFF }, 0, 4);
                Assert.Equal("receiveerror", listener.Next());
                Assert.IsType<InvalidDataException>(listener.ReceiveError);
                Assert.Equal("disconnected", listener.Next());
            }
            finally
            {
                // DisconnectAsync is not called here; the client has already reported
                // "disconnected" above.
                peer.Close();
                server.Stop();
            }
        }

        [Fact]
        public void NothingListeningIsAConnectingFailure()
        {
            // Starting and stopping a listener yields a loopback port that nothing listens on any
            // more.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            var listener = new RecordingListener();
            var client = new ApeNetworkClient(new NetTestConfig { host = "127.0.0.1", port = port, timeoutSeconds = 5 }, listener, new QuietLogger());
            client.ConnectAsync();

            // The refused connection arrives as a failure named TimeOut, with no "connected" event
            // before it.
            Assert.Equal("failure:TimeOut", listener.Next());
        }
    }
}
