/*
 * Device and network details captured into a test result; two of the fields are UnityEngine enums.
 */
namespace comms
{
    public class NetworkInformation
    {
        public string deviceName;
        public UnityEngine.ConnectionTesterStatus connectionStatus;
        public UnityEngine.NetworkReachability networkReachability;
        public string networkType;
        public string networkSimIsoCode;

    }
}
