namespace com.torvinex.network
{
    /// <summary>
    /// Where the network connects: the gateway's host and port.
    /// </summary>
    public class ConnectionInfo
    {
        public string host;
        public int port;

        public override string ToString()
        {
            return host + ":" + port;
        }
    }
}
