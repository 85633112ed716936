using com.torvinex.network.proto;

namespace com.torvinex.network
{
    /// <summary>
    /// One message from the gateway: its header and the service's body, already decompressed.
    /// </summary>
    public class NetworkResponse
    {
        public ServerClientMessageHeader header;
        public byte[] payload;
    }
}
