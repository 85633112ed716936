namespace com.torvinex.network
{
    /// <summary>
    /// Takes the network's log lines.
    /// </summary>
    public interface INetworkLoggable
    {
        void LogNetwork(string message);

        void LogNetworkError(string message);
    }
}
