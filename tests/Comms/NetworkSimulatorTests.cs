/*
 * Runs NetworkSimulator's TCP simulation against a loopback server on a background thread and
 * checks the SimulationResult it reports. Run starts a TcpListener on a free port and starts Serve
 * to answer or ignore each frame. It then builds a request for three 16-byte sends that ask for
 * 40-byte replies, and passes a callback that captures the result. The two tests differ only in
 * whether replies are sent and in the knock-out time, so one expects all three replies and the
 * other expects three knockouts.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using comms;
using UnityEngine;
using Xunit;

namespace Tests.Comms
{
    public class NetworkSimulatorTests
    {
        /// <summary>
        /// Supplies fixed network information, so a test can check that the result carries the
        /// device name "test" taken from it.
        /// </summary>
        private sealed class Info : NetTestInfoProvider
        {
            public NetworkInformation GetNetworkInfo()
            {
                return new NetworkInformation { deviceName = "test", networkReachability = NetworkReachability.ReachableViaLocalAreaNetwork };
            }
        }

        // Answers each frame with a frame of the size asked in bytes 4-7, carrying the id from bytes 0-3.
        private static Thread Serve(TcpListener server, bool answer)
        {
            // A background thread cannot keep the test process alive. The loop ends when ReadFrame
            // returns null because the simulator closed its side.
            var thread = new Thread(() =>
            {
                using (TcpClient peer = Frames.Accept(server))
                {
                    var s = peer.GetStream();
                    byte[] frame;
                    while ((frame = Frames.ReadFrame(s)) != null)
                    {
                        // With answer false, frames are still read, so the sender's writes are
                        // taken off the socket but nothing comes back.
                        if (!answer) continue;
                        // Bytes 4-7 are read as a big-endian size. A size of 40 gives a 40-byte
                        // reply whose first 4 bytes copy the request's id bytes and whose other 36
                        // stay zero.
                        int size = (frame[4] << 24) | (frame[5] << 16) | (frame[6] << 8) | frame[7];
                        var reply = new byte[size];
                        Buffer.BlockCopy(frame, 0, reply, 0, 4);
                        Frames.WriteFrame(s, reply);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }

        private static SimulationResult Run(bool answer, int knockOutTimeMs)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the request's targetport.
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                Thread serving = Serve(server, answer);
                var request = new SimulationRequest
                {
                    testName = "local",
                    targetHost = "127.0.0.1",
                    targetport = ((IPEndPoint)server.LocalEndpoint).Port,
                    connectionType = "tcp",
                    sendCount = 3,
                    sendDelay = 10,
                    sendSizeBytes = 16,
                    receiveSizeBytes = 40,
                    knockOutTimeMs = knockOutTimeMs,
                    connectTimeout = 5
                };
                SimulationResult result = null;
                // The callback only stores the result, so Run returns null if it has not run by
                // the time runSimulation returns; the first test asserts against that.
                new NetworkSimulator().runSimulation(new QuietLogger(), new Info(), request, r => result = r);
                // The join is capped at five seconds, so a server thread still waiting on a read
                // cannot stall the test.
                serving.Join(5000);
                return result;
            }
            finally
            {
                // Stopping the listener frees the port even when the run throws.
                server.Stop();
            }
        }

        [Fact]
        public void ASimulationAgainstALocalEchoReceivesEveryReply()
        {
            SimulationResult result = Run(true, 5000);

            Assert.NotNull(result);
            Assert.Null(result.connectFailure);
            Assert.Equal(3, result.sendCount);
            Assert.Equal(3, result.receivedCount);
            Assert.Equal(3, result.sendTimes.Count);
            Assert.Equal(0, result.knockouts);
            Assert.Equal(16, result.sendSize);
            Assert.Equal("test", result.netInfo.deviceName);
        }

        [Fact]
        public void RepliesThatNeverComeAreKnockouts()
        {
            // With no replies and a 200 ms knock-out time, each of the three sends goes
            // unanswered, so knockouts are expected to equal sendCount.
            SimulationResult result = Run(false, 200);

            Assert.Equal(3, result.sendCount);
            Assert.Equal(0, result.receivedCount);
            Assert.Equal(3, result.knockouts);
        }
    }
}
