/*
 * Network log sink that drops ordinary messages and forwards errors to the comms log channel.
 */
namespace comms
{
    class NetworkLogger : com.torvinex.network.INetworkLoggable
    {
        public void LogNetwork(string message)
        {
        }

        public void LogNetworkError(string message)
        {
            Logger.ErrorCh("comms", 9, message);
        }
    }
}
