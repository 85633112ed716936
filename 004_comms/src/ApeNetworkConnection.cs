/*
 * Common contract for the TCP and UDP transports: connect, close, send and report state.
 */
namespace comms
{
    public interface ApeNetworkConnection
    {
        void Connect();
        void Close();
        void Send(byte[] payload);
        bool IsConnected();
    }
}
