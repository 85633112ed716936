/*
 * Keeps one current TcpClient; connect threads, the reader thread, the timeout timer and failed
 * sends all compare their own client with it under sync. Only the code that finds its client still
 * current may clear it, so a replaced or closed connection's threads end quietly. Send registers a
 * PendingCall under the tokenid and writes both frames. ReadLoop removes the matching call and
 * dispatches the reply. Any failure ends in Drop, which empties every pending call without calling
 * its listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using com.torvinex.network.proto;

namespace com.torvinex.network
{
    /// <summary>
    /// The gateway connection over TCP. A message goes out as two frames, each a 4-byte big-endian
    /// length and its bytes (the framing of 004_comms): the header written with SANetworkSerializer,
    /// then the service body. Replies come back the same way, a ServerClientMessageHeader frame and
    /// a body frame, unpacked when the header says compressed. Connecting and reading run on
    /// background threads; listeners are called on the thread that created the network, through
    /// its SynchronizationContext, or through NetworkDispatcher's frame update where it has none.
    /// </summary>
    public class SANetwork : INetwork
    {
        /// <summary>
        /// The size of the big-endian length prefix written before every frame.
        /// </summary>
        private const int FrameLengthSize = 4;

        /// <summary>
        /// Static and shared by every instance. It is used both to write outgoing headers and to
        /// read incoming ones.
        /// </summary>
        private static readonly SANetworkSerializer serializer = new SANetworkSerializer();

        private class PendingCall
        {
            public INetworkResponseListener listener;
            /// <summary>
            /// Set from the listener's TimeoutMilliseconds at send time, in UTC.
            /// </summary>
            public DateTime deadline;
        }

        private readonly ConnectionInfo connectionInfo;
        private readonly SynchronizationContext context;
        /// <summary>
        /// Guards client, stream, pending and timeoutTimer across the caller's thread, the pool and
        /// reader threads and the timer thread.
        /// </summary>
        private readonly object sync = new object();
        /// <summary>
        /// Keyed by tokenid; a second send with the same tokenid replaces the earlier listener,
        /// which then never hears back.
        /// </summary>
        private readonly Dictionary<string, PendingCall> pending = new Dictionary<string, PendingCall>();

        /// <summary>
        /// The current connection; threads compare their own client with it to learn whether they
        /// were replaced.
        /// </summary>
        private TcpClient client;
        private Stream stream;
        private Timer timeoutTimer;

        public NetworkListener NetworkListener { get; set; }

        public ConnectionInfo ConnectionInfo { get { return connectionInfo; } }

        public event Action<NetworkResponse> OnPushMessageReceived;

        public static SANetwork Create(AppConfig.NetworkConfig config)
        {
            return new SANetwork(new ConnectionInfo { host = config.host, port = config.port });
        }

        public SANetwork(ConnectionInfo connectionInfo)
        {
            this.connectionInfo = connectionInfo;
            // Captured here, so callbacks return to the constructing thread. With no context, the
            // dispatcher must exist before any Post, and it is created here.
            context = SynchronizationContext.Current;
            if (context == null)
            {
                NetworkDispatcher.EnsureCreated();
            }
        }

        /// <summary>
        /// Opens the connection in the background; the listener hears OnNetworkConnected, or
        /// OnNetworkDisconnected when it cannot be opened.
        /// </summary>
        public void Connect()
        {
            // Drops any earlier connection without a report, so its threads find themselves
            // replaced and stop.
            Disconnect();
            TcpClient connecting = new TcpClient();
            lock (sync)
            {
                // Made current before the connect starts, so a Disconnect or another Connect
                // meanwhile replaces it.
                client = connecting;
            }
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    connecting.Connect(connectionInfo.host, connectionInfo.port);
                }
                catch (Exception)
                {
                    // Drop is false when this client was already replaced, so a superseded attempt
                    // reports nothing.
                    if (Drop(connecting))
                    {
                        Dispatch(() => { if (NetworkListener != null) NetworkListener.OnNetworkDisconnected(); });
                    }
                    return;
                }

                lock (sync)
                {
                    // Replaced while connecting: closed quietly, with no reader and no report.
                    if (client != connecting)
                    {
                        connecting.Close();
                        return;
                    }
                    stream = connecting.GetStream();
                    if (timeoutTimer == null)
                    {
                        // Made once and kept across reconnects until Dispose; checks deadlines
                        // every 500 ms.
                        timeoutTimer = new Timer(CheckTimeouts, null, 500, 500);
                    }
                }

                // Reads block, so they get their own thread; it is marked background.
                Thread reader = new Thread(() => ReadLoop(connecting));
                reader.IsBackground = true;
                reader.Start();

                // Reported only after the reader is running.
                Dispatch(() => { if (NetworkListener != null) NetworkListener.OnNetworkConnected(); });
            });
        }

        /// <summary>
        /// Closes the connection. Calls still waiting are forgotten and no disconnect is reported.
        /// </summary>
        public void Disconnect()
        {
            TcpClient closing;
            lock (sync)
            {
                closing = client;
                client = null;
                stream = null;
                pending.Clear();
            }
            if (closing != null)
            {
                // Closed outside the lock after client is cleared, so the reader's ConnectionLost
                // sees a replaced client and reports nothing.
                closing.Close();
            }
        }

        public void Send(ClientServerMessageHeader header, byte[] payload, INetworkResponseListener listener)
        {
            byte[] headerBytes;
            using (MemoryStream headerStream = new MemoryStream())
            {
                serializer.Serialize(headerStream, header);
                headerBytes = headerStream.ToArray();
            }

            TcpClient sendingClient;
            try
            {
                lock (sync)
                {
                    // Also true while Connect is still under way. The catch below then drops that
                    // connecting client and reports a disconnect.
                    if (stream == null)
                    {
                        throw new IOException("Not connected to " + connectionInfo);
                    }
                    sendingClient = client;
                    if (listener != null)
                    {
                        // Registered before writing, so a reply that arrives at once still finds
                        // its listener.
                        pending[header.tokenid] = new PendingCall
                        {
                            listener = listener,
                            deadline = DateTime.UtcNow.AddMilliseconds(listener.TimeoutMilliseconds)
                        };
                    }
                    // Both frames are written under the lock, so another thread's message cannot
                    // come between a header and its body.
                    WriteFrame(stream, headerBytes);
                    // A null body goes out as an empty frame.
                    WriteFrame(stream, payload ?? new byte[0]);
                    stream.Flush();
                }
            }
            catch (Exception)
            {
                lock (sync)
                {
                    // The failure may come before sendingClient was set, so the current client is
                    // read again.
                    sendingClient = client;
                }
                // A failed write counts as a lost connection: pending calls are dropped and the
                // listener hears a disconnect.
                ConnectionLost(sendingClient);
            }
        }

        public void FlushCallsBlocking(int seconds)
        {
            DateTime until = DateTime.UtcNow.AddSeconds(seconds);
            while (DateTime.UtcNow < until)
            {
                lock (sync)
                {
                    // Entries are removed on the reader thread before their callbacks are
                    // dispatched. So this can return while those callbacks still wait, even if
                    // this thread is the one they run on.
                    if (pending.Count == 0 || stream == null)
                    {
                        return;
                    }
                }
                // Polls every 10 ms; with seconds = 2 that is at most about 200 checks before it
                // returns anyway.
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The connection stays open while the app is paused; one the system closes meanwhile is
        /// reported by the reader as a disconnect.
        /// </summary>
        public void Pause()
        {
        }

        public void Resume()
        {
        }

        public void Dispose()
        {
            // Runs before the timer is stopped, and reports no disconnect.
            Disconnect();
            lock (sync)
            {
                if (timeoutTimer != null)
                {
                    timeoutTimer.Dispose();
                    timeoutTimer = null;
                }
            }
        }

        public override string ToString()
        {
            return connectionInfo.ToString();
        }

        private void ReadLoop(TcpClient reading)
        {
            try
            {
                Stream input = reading.GetStream();
                while (true)
                {
                    byte[] headerBytes = ReadFrame(input);
                    byte[] payload = ReadFrame(input);
                    if (headerBytes == null || payload == null)
                    {
                        // A clean end of stream in either frame leaves the loop and is reported
                        // below.
                        break;
                    }

                    NetworkResponse response = new NetworkResponse();
                    using (MemoryStream headerStream = new MemoryStream(headerBytes))
                    {
                        response.header = (ServerClientMessageHeader)serializer.Deserialize(headerStream, null, typeof(ServerClientMessageHeader));
                    }
                    // Unpacked only when flagged and not empty, so an empty compressed body stays
                    // empty.
                    response.payload = response.header.compressed && payload.Length > 0 ? NetworkUtils.Decompress(payload) : payload;

                    PendingCall call = null;
                    lock (sync)
                    {
                        if (client != reading)
                        {
                            // A replaced connection's reader leaves here, which skips
                            // ConnectionLost.
                            return;
                        }
                        // A header with no tokenid matches no call and is handled as a push.
                        string tokenid = response.header.tokenid ?? string.Empty;
                        if (pending.TryGetValue(tokenid, out call))
                        {
                            // Removed under the lock, so CheckTimeouts no longer counts this call.
                            pending.Remove(tokenid);
                        }
                    }

                    if (call != null)
                    {
                        Dispatch(() => call.listener.OnNetworkResponse(response));
                    }
                    else
                    {
                        Dispatch(() => { if (OnPushMessageReceived != null) OnPushMessageReceived(response); });
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached on a clean end or on any exception in the loop, such as a closed socket, a
            // negative length or a header that fails to parse.
            ConnectionLost(reading);
        }

        private void CheckTimeouts(object state)
        {
            TcpClient timedOut = null;
            lock (sync)
            {
                DateTime now = DateTime.UtcNow;
                foreach (PendingCall call in pending.Values)
                {
                    // One overdue call is enough to drop the whole connection. A 30000 ms call
                    // sent at time t is caught at the first tick after t + 30 s, up to 500 ms
                    // late.
                    if (call.deadline <= now)
                    {
                        timedOut = client;
                        break;
                    }
                }
            }
            if (timedOut != null)
            {
                // Drop checks again, so a client replaced since the scan above is left alone.
                ConnectionLost(timedOut);
            }
        }

        /// <summary>
        /// Closes a connection that failed and reports the disconnect, once, unless it was already
        /// closed or replaced on purpose.
        /// </summary>
        private void ConnectionLost(TcpClient lost)
        {
            if (lost != null && Drop(lost))
            {
                Dispatch(() => { if (NetworkListener != null) NetworkListener.OnNetworkDisconnected(); });
            }
        }

        private bool Drop(TcpClient dropping)
        {
            lock (sync)
            {
                // Only the first caller still holding the current client gets past here, so
                // concurrent failures report one disconnect.
                if (client != dropping)
                {
                    return false;
                }
                client = null;
                stream = null;
                pending.Clear();
            }
            // Closed outside the lock; closing ends a blocked read, and the reader then finds
            // itself replaced.
            dropping.Close();
            return true;
        }

        private void Dispatch(Action action)
        {
            if (context != null)
            {
                context.Post(_ => action(), null);
            }
            else
            {
                NetworkDispatcher.Post(action);
            }
        }

        /// <summary>
        /// Length 300 (0x0000012C) is written as the bytes 00 00 01 2C, then the 300 bytes.
        /// </summary>
        public static void WriteFrame(Stream output, byte[] bytes)
        {
            int length = bytes.Length;
            byte[] prefix = new byte[FrameLengthSize];
            prefix[0] = (byte)(length >> 24);
            prefix[1] = (byte)(length >> 16);
            prefix[2] = (byte)(length >> 8);
            prefix[3] = (byte)length;
            output.Write(prefix, 0, FrameLengthSize);
            output.Write(bytes, 0, length);
        }

        /// <summary>
        /// Reads one frame; null when the connection ended.
        /// </summary>
        public static byte[] ReadFrame(Stream input)
        {
            byte[] prefix = ReadFully(input, FrameLengthSize);
            if (prefix == null)
            {
                return null;
            }
            // Bytes 00 00 01 2C give 300. A first byte of 0x80 or more makes the length negative,
            // and that is rejected.
            int length = (prefix[0] << 24) | (prefix[1] << 16) | (prefix[2] << 8) | prefix[3];
            if (length < 0)
            {
                throw new InvalidDataException("Invalid frame length " + length);
            }
            // A zero length gives an empty array, not null.
            return ReadFully(input, length);
        }

        /// <summary>
        /// Read may return fewer bytes than asked, so it loops. An end of stream returns null, even
        /// partway through a frame.
        /// </summary>
        private static byte[] ReadFully(Stream input, int length)
        {
            byte[] buffer = new byte[length];
            int read = 0;
            while (read < length)
            {
                int count = input.Read(buffer, read, length - read);
                if (count <= 0)
                {
                    return null;
                }
                read += count;
            }
            return buffer;
        }
    }
}
