using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.torvinex.network;
using com.torvinex.network.proto;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using comms;
using Tests.Comms;
using UnityEngine;
using Xunit;

namespace Tests.GameComms
{
    [Collection("Engine")]
    public class GameCommsTests : IDisposable
    {
        /// <summary>
        /// One serializer, shared by Write and Read, encodes and decodes the header frames
        /// exchanged on the socket.
        /// </summary>
        private static readonly SANetworkSerializer Headers = new SANetworkSerializer();

        /// <summary>
        /// Counts connects and disconnects and keeps the last response only. The timeout test sets
        /// TimeoutMilliseconds to 300 so that a call with no reply ends quickly.
        /// </summary>
        private sealed class Listener : NetworkListener, INetworkResponseListener
        {
            public int Connected;
            public int Disconnected;
            public NetworkResponse Response;

            public int TimeoutMilliseconds { get; set; }

            public void OnNetworkConnected() { Connected++; }
            public void OnNetworkDisconnected() { Disconnected++; }
            public void OnNetworkResponse(NetworkResponse response) { Response = response; }
        }

        public GameCommsTests()
        {
            Engine.Reset();
            // A fresh persistent path per test keeps saved config or prefs from an earlier test
            // out of this one.
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "tests-gamecomms-" + Guid.NewGuid().ToString("N"));
            global::Config.Unload();
        }

        public void Dispose()
        {
            Engine.Reset();
            global::Config.Unload();
        }

        [Fact]
        public void BuyResourceEnqueuedWithMockedCommsSpendsOneResourceAndAddsTheOther()
        {
            // With MockedComms true, the command applies locally without a server: 50 - 20 Premium
            // leaves 30, and 100 + 500 Gold gives 600.
            DeviceSettings.MockedComms = true;
            UserProfile profile = new UserProfile();
            profile.Resources.Set(ResourceType.Premium, 50);
            profile.Resources.Set(ResourceType.Gold, 100);
            Session.Instance.Profile = profile;

            // The first argument is the resource bought and the second is the one spent.
            BuyResourceCommand.CreateAndEnqueue(ResourceType.Gold.CreateResource(500), ResourceType.Premium.CreateResource(20));

            Assert.Equal(30, profile.Resources.Get(ResourceType.Premium));
            Assert.Equal(600, profile.Resources.Get(ResourceType.Gold));
        }

        [Fact]
        public void BatchOfTwoRequestsWrittenAndReadBackKeepsTheRequests()
        {
            BatchReq batch = new BatchReq { id = 7, authenticationTicket = "ticket" };
            batch.requests = new[]
            {
                new WolfServiceReq { id = 1, type = ReqRepType.BuyResource, buyResource = new ReqBuyResource { purchaseResource = ResourceType.Gold.CreateResource(500), spendResource = ResourceType.Premium.CreateResource(20) } },
                new WolfServiceReq { id = 2, type = ReqRepType.Poll, postResources = new[] { ResourceType.Gold.CreateResource(600) } }
            };

            // The bytes are read back into a new BatchReq, so each assert checks a field that went
            // through the encoding both ways.
            BatchReq read = raksha.ProtoInput.FromBytes<BatchReq>(raksha.ProtoOutput.ToBytes(batch), global::Config.Root);

            Assert.Equal(7, read.id);
            Assert.Equal(2, read.requests.Length);
            Assert.Equal(ReqRepType.BuyResource, read.requests[0].type);
            Assert.Equal(500, read.requests[0].buyResource.purchaseResource.amount);
            Assert.Equal(ResourceType.Premium, read.requests[0].buyResource.spendResource.type);
            Assert.Equal(2, read.requests[1].id);
            Assert.Equal(ReqRepType.Poll, read.requests[1].type);
            Assert.Equal(600, read.requests[1].postResources[0].amount);
        }

        [Fact]
        public void HeaderAndBodyArriveWholeAndTheReplyReachesTheListenerByTokenid()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Listener listener = new Listener { TimeoutMilliseconds = 10000 };
            // The port comes from LocalEndpoint because the listener was bound to port 0.
            SANetwork network = NewNetwork(((IPEndPoint)server.LocalEndpoint).Port, listener);
            try
            {
                network.Connect();
                using (TcpClient peer = Frames.Accept(server))
                {
                    // The connected callback only arrives on an engine frame, so the test steps
                    // frames until it has fired once before sending.
                    Assert.True(FramesUntil(() => listener.Connected == 1));
                    // A 70000-byte body from a fixed seed checks that a large body arrives whole
                    // and unchanged in a single frame.
                    byte[] body = new byte[70000];
                    new System.Random(1).NextBytes(body);
                    network.Send(new ClientServerMessageHeader { version = "1.89.0.84", service = "gameservice", tokenid = "BatchReq-1-1" }, body, listener);

                    Stream stream = peer.GetStream();
                    // The header comes as its own frame before the body frame, so the two
                    // ReadFrame calls must keep this order.
                    ClientServerMessageHeader header = Read<ClientServerMessageHeader>(Frames.ReadFrame(stream));
                    Assert.Equal("BatchReq-1-1", header.tokenid);
                    Assert.Equal("gameservice", header.service);
                    Assert.Equal(body, Frames.ReadFrame(stream));

                    // The reply repeats the request's tokenid, which routes it to listener as the
                    // call's response rather than as a push.
                    Frames.WriteFrame(stream, Write(new ServerClientMessageHeader { version = "1", tokenid = "BatchReq-1-1" }));
                    Frames.WriteFrame(stream, new byte[] { 1, 2, 3 });
                    // Responses are delivered only while Engine steps, so the test polls through
                    // frames instead of checking once.
                    Assert.True(FramesUntil(() => listener.Response != null));
                    Assert.Equal(new byte[] { 1, 2, 3 }, listener.Response.payload);

                    // A message whose tokenid no call waits for is a push, not a reply.
                    NetworkResponse push = null;
                    network.OnPushMessageReceived += r => push = r;
                    // The same tokenid again: its call has already been answered, so this message
                    // is expected at OnPushMessageReceived, and listener.Response keeps { 1, 2, 3
                    // }.
                    Frames.WriteFrame(stream, Write(new ServerClientMessageHeader { version = "1", tokenid = "BatchReq-1-1" }));
                    Frames.WriteFrame(stream, new byte[] { 4 });
                    Assert.True(FramesUntil(() => push != null));
                    Assert.Equal(new byte[] { 1, 2, 3 }, listener.Response.payload);
                    Assert.Equal(0, listener.Disconnected);
                }
            }
            finally
            {
                // The network is disposed before the server stops, even when an assert has failed.
                network.Dispose();
                server.Stop();
            }
        }

        [Fact]
        public void CallWithNoReplyInItsTimeoutIsReportedAsDisconnected()
        {
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            Listener listener = new Listener { TimeoutMilliseconds = 300 };
            SANetwork network = NewNetwork(((IPEndPoint)server.LocalEndpoint).Port, listener);
            try
            {
                network.Connect();
                using (TcpClient peer = Frames.Accept(server))
                {
                    Assert.True(FramesUntil(() => listener.Connected == 1));
                    // An empty body gets no reply. After the 300 ms limit, the listener should see
                    // one disconnect and no response.
                    network.Send(new ClientServerMessageHeader { version = "1", service = "gameservice", tokenid = "t" }, new byte[0], listener);

                    Assert.True(FramesUntil(() => listener.Disconnected == 1));
                    Assert.Null(listener.Response);
                }
            }
            finally
            {
                network.Dispose();
                server.Stop();
            }
        }

        [Fact]
        public void RefusedConnectionIsReportedAsDisconnected()
        {
            // A listener is started and stopped only to get a port with nothing listening, so the
            // connect is refused.
            TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            int port = ((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            Listener listener = new Listener();
            SANetwork network = NewNetwork(port, listener);
            try
            {
                network.Connect();

                // A refused connect is expected to report one disconnect and no connect.
                Assert.True(FramesUntil(() => listener.Disconnected == 1));
                Assert.Equal(0, listener.Connected);
            }
            finally
            {
                network.Dispose();
            }
        }

        // The engine stand-in gives its main thread no SynchronizationContext, so the network's
        // callbacks run in the engine's frames (NetworkDispatcher), as in the program.
        private static SANetwork NewNetwork(int port, Listener listener)
        {
            // The current context is saved and restored in finally, so only SANetwork's
            // construction sees none, and the test thread's context is left as it was.
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                SANetwork network = new SANetwork(new ConnectionInfo { host = "127.0.0.1", port = port });
                network.NetworkListener = listener;
                return network;
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        /// <summary>
        /// Returns done() once more after the loop, so a condition met on the last frame still
        /// counts, and a ten-second timeout gives false for the assert.
        /// </summary>
        private static bool FramesUntil(Func<bool> done)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < until)
            {
                // Each step advances the engine by 0.02 s so queued network callbacks can run, and
                // the 5 ms sleep gives the socket threads time between frames.
                Engine.Step(0.02f);
                Thread.Sleep(5);
            }
            return done();
        }

        private static byte[] Write(object header)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                Headers.Serialize(ms, header);
                return ms.ToArray();
            }
        }

        private static T Read<T>(byte[] bytes)
        {
            using (MemoryStream ms = new MemoryStream(bytes))
            {
                return (T)Headers.Deserialize(ms, null, typeof(T));
            }
        }
    }
}
