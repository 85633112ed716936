/*
 * Report reasons; ReportReasonUnknown, at zero, is the default.
 */
namespace com.torvinex.wolf.commands
{
	public enum ReportReason
	{
		ReportReasonUnknown = 0,
		OffensiveChat = 1,
		OffensivePlayerName = 2,
		OffensiveAllianceName = 3,
	}
}
