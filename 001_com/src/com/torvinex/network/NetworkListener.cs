namespace com.torvinex.network
{
    /// <summary>
    /// Told by the network when its connection comes up or goes down.
    /// </summary>
    public interface NetworkListener
    {
        void OnNetworkConnected();

        void OnNetworkDisconnected();
    }
}
