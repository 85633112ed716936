/*
 * Numeric codes for live status and resource drop conditions.
 */
namespace com.torvinex.wolf.liveconfig
{
	public enum LiveStatus
	{
		UnknownLiveStatus = 0,
		Live = 1,
		Staging = 2,
		Off = 3,
		UnusedLiveStatus1 = 4,
		UnusedLiveStatus2 = 5,
	}

	/// <summary>
	/// Same numbers as ResourceDropConditionClone in the config namespace.
	/// </summary>
	public enum ResourceDropCondition
	{
		DropCondNone = 0,
		DropCondPVPWin = 1,
		ResourceDropConditionUnused2 = 2,
		ResourceDropConditionUnused3 = 3,
	}
}
