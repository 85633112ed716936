/*
 * Contribution outcomes numbered 0 to 5; ContributionStatusUnkown, at zero, is the default value.
 */
namespace com.torvinex.wolf.commands
{
	public enum ProjectContributionStatus
	{
		ContributionStatusUnkown = 0,
		ContributionStatusOk = 1,
		ContributionStatusAlreadyCompleted = 2,
		ContributionStatusUnused1 = 3,
		ContributionStatusUnused2 = 4,
		ContributionStatusUnused3 = 5,
	}
}
