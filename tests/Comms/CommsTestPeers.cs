/*
 * Test-side helpers for the comms code. RecordingListener turns the ApeConnectionListener
 * callbacks into queued strings and payloads that a test thread can wait on for up to ten seconds.
 * QuietLogger drops every log line. Frames reads and writes the length-prefixed frames that a
 * loopback TcpClient peer exchanges with the code under test. A test accepts the peer with
 * Frames.Accept, then reads with ReadFrame and answers with WriteFrame on the same stream.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Sockets;
using comms;

namespace Tests.Comms
{
    // Records what the comms code reports, for the tests to wait on.
    internal sealed class RecordingListener : ApeConnectionListener
    {
        /// <summary>
        /// Events gets every callback except OnReceived, as a string in arrival order; Received
        /// keeps payloads apart, so frames and events can be waited on separately.
        /// </summary>
        public readonly BlockingCollection<string> Events = new BlockingCollection<string>();
        public readonly BlockingCollection<byte[]> Received = new BlockingCollection<byte[]>();
        /// <summary>
        /// This is written before the "receiveerror" event is added, so a test reads it after
        /// taking that event.
        /// </summary>
        public Exception ReceiveError;

        public void OnConnectingFailure(ConnectingFailure failure) { Events.Add("failure:" + failure); }
        public void OnConnected() { Events.Add("connected"); }
        public void OnDisconnected() { Events.Add("disconnected"); }
        public void OnSendError(byte[] payload) { Events.Add("senderror"); }
        public void OnReceived(byte[] payload) { Received.Add(payload); }
        public void OnReceiveError(Exception e) { ReceiveError = e; Events.Add("receiveerror"); }

        public string Next()
        {
            string e;
            // A timeout gives "none", so an assert on the expected event name fails instead of
            // hanging.
            return Events.TryTake(out e, TimeSpan.FromSeconds(10)) ? e : "none";
        }

        public byte[] NextPayload()
        {
            byte[] p;
            // Null, not an empty array, means no payload came within ten seconds.
            return Received.TryTake(out p, TimeSpan.FromSeconds(10)) ? p : null;
        }
    }

    internal sealed class QuietLogger : INetTestLoggable
    {
        public void LogNetwork(string message) { }
        public void LogNetworkError(string message) { }
    }

    internal static class Frames
    {
        public static byte[] ReadExactly(Stream s, int count)
        {
            byte[] buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = s.Read(buffer, read, count - read);
                // Read returns 0 when the peer has closed, so a frame cut short gives null and the
                // partly filled buffer is dropped.
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        // A frame as the code frames it: a 4-byte big-endian length, then the payload.
        public static byte[] ReadFrame(Stream s)
        {
            byte[] header = ReadExactly(s, 4);
            if (header == null) return null;
            // This is a big-endian decode, so header bytes 00 00 01 02 give 258. A length of 0
            // gives an empty array, not null, because the read loop is never entered.
            int length = (header[0] << 24) | (header[1] << 16) | (header[2] << 8) | header[3];
            return ReadExactly(s, length);
        }

        public static void WriteFrame(Stream s, byte[] payload)
        {
            // The header uses the same byte order that ReadFrame decodes, and each cast keeps the
            // low 8 bits of its shift, so 258 is written as 0, 0, 1, 2.
            s.Write(new[] { (byte)(payload.Length >> 24), (byte)(payload.Length >> 16), (byte)(payload.Length >> 8), (byte)payload.Length }, 0, 4);
            s.Write(payload, 0, payload.Length);
            s.Flush();
        }

        public static TcpClient Accept(TcpListener server)
        {
            var accept = server.AcceptTcpClientAsync();
            // Waits ten seconds for a client and then throws TimeoutException, so the test cannot
            // block forever.
            if (!accept.Wait(TimeSpan.FromSeconds(10))) throw new TimeoutException("no client connected");
            TcpClient peer = accept.Result;
            // Later reads on this peer's stream fail after ten seconds of silence instead of
            // hanging.
            peer.ReceiveTimeout = 10000;
            return peer;
        }
    }
}
