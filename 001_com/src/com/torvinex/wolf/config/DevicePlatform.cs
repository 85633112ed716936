/*
 * Device platforms; UnknownPlatform is zero, Android is 2 and StandAlone is 3.
 */
namespace com.torvinex.wolf.config
{
  public enum DevicePlatform
  { // dest: null
    UnknownPlatform = 0,
    IOS = 1,
    Android = 2,
    StandAlone = 3,
    DevicePlatformUnused4 = 4,
    DevicePlatformUnused5 = 5,
  } // enum DevicePlatform
}
