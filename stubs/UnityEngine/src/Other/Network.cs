// Stand-in for the Unity engine: the legacy Network class; its NAT test needs Unity's outside facilitator, so it never completes.
namespace UnityEngine
{
    public enum ConnectionTesterStatus
    {
        Error = -2,
        Undetermined = -1,
        PrivateIPNoNATPunchthrough = 0,
        PrivateIPHasNATPunchThrough = 1,
        PublicIPIsConnectable = 2,
        PublicIPPortBlocked = 3,
        PublicIPNoServerStarted = 4,
        LimitedNATPunchthroughPortRestricted = 5,
        LimitedNATPunchthroughSymmetric = 6,
        NATpunchthroughFullCone = 7,
        NATpunchthroughAddressRestrictedCone = 8
    }

    public sealed class Network
    {
        public static ConnectionTesterStatus TestConnection() { return ConnectionTesterStatus.Undetermined; }
        public static ConnectionTesterStatus TestConnection(bool forceTest) { return ConnectionTesterStatus.Undetermined; }
    }
}
