namespace com.torvinex.network
{
    /// <summary>
    /// Receives the reply to one sent message. A call with no reply within TimeoutMilliseconds
    /// counts as a lost connection.
    /// </summary>
    public interface INetworkResponseListener
    {
        int TimeoutMilliseconds { get; set; }

        void OnNetworkResponse(NetworkResponse response);
    }
}
