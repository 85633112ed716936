/*
 * Outcome codes for a start attempt; zero is unknown, and 5 and 6 are spare slots.
 */
namespace com.torvinex.wolf.commands {
	/// <summary>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum StartStatus
	{
		UnknownStartStatus = 0,
		Ok = 1,
		AlreadyStarted = 2,
		NotAllowed = 3,
		Unavailable = 4,
		Unused5 = 5,
		Unused6 = 6
	}
}
