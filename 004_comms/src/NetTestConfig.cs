/*
 * Connection settings shared by the transports, the encoder and the decoder.
 */
namespace comms
{
    public class NetTestConfig
    {
		public string host = "localhost";
		public int port = 8000;
		public bool useSsl = false;
		public int timeoutSeconds = 9;
        public int frameLengthSize = 4;
    }
}
