/*
 * Client platform kinds; a zeroed value is UnknownPlatform, and 4 and 5 are spare slots.
 */
namespace com.torvinex.wolf.config {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum DevicePlatform
	{
		UnknownPlatform = 0,
		IOS = 1,
		Android = 2,
		StandAlone = 3,
		DevicePlatformUnused4 = 4,
		DevicePlatformUnused5 = 5
	}
}
