/*
 * Start outcomes; UnknownStartStatus, at zero, is the default, and Ok is 1.
 */
namespace com.torvinex.wolf.commands
{
	public enum StartStatus
	{
		UnknownStartStatus = 0,
		Ok = 1,
		AlreadyStarted = 2,
		NotAllowed = 3,
		Unavailable = 4,
		Unused5 = 5,
		Unused6 = 6,
	}
}
