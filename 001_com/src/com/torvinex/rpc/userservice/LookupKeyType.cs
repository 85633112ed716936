/*
 * Lookup key kinds; GooglePlay is 6, after DeviceCintaToken, not beside GameCenter.
 */
namespace com.torvinex.rpc.userservice
{
  public enum LookupKeyType
  {
    UnknownLookupKey = 0,
    Facebook = 1,
    GameCenter = 2,
    Username = 3,
    DeviceToken = 4,
    DeviceCintaToken = 5,
    GooglePlay = 6,
  } // enum LookupKeyType
}
