using System;
using com.torvinex.network.proto;

namespace com.torvinex.network
{
    /// <summary>
    /// A connection to the gateway. Each message is a ClientServerMessageHeader and a service body;
    /// the reply with the same tokenid goes to the listener given with it, and a message that
    /// answers no call goes to OnPushMessageReceived.
    /// </summary>
    public interface INetwork : IDisposable
    {
        NetworkListener NetworkListener { get; set; }

        ConnectionInfo ConnectionInfo { get; }

        event Action<NetworkResponse> OnPushMessageReceived;

        void Connect();

        void Disconnect();

        void Send(ClientServerMessageHeader header, byte[] payload, INetworkResponseListener listener);

        /// <summary>
        /// Blocks up to the given seconds while calls still wait for their reply.
        /// </summary>
        void FlushCallsBlocking(int seconds);

        void Pause();

        void Resume();
    }
}
