/*
 * Test parameters. Sizes are in bytes; sendDelay and knockOutTimeMs are in milliseconds.
 * connectTimeout is passed unchanged into NetTestConfig.timeoutSeconds.
 */
namespace comms
{
    public class SimulationRequest
    {
        public string testName;
        public double utcOffset;
        public string sessionId;

        public int sendCount = 10;
        public int knockOutTimeMs = 10000;
        public int sendSizeBytes = 1000;
        public int receiveSizeBytes = 2000;
        public int connectTimeout = 10000;
        public int sendDelay = 150;

        public string targetHost;
        public int targetport;
        public string connectionType;
    }
}
