/*
 * Interval kinds numbered from 1; Daily is 1, and the default value 0 matches no member.
 */
namespace com.torvinex.wolf.config
{
	public enum RewardSubscriptionIntervalType
	{
		Daily = 1,
		UnusedSubscriptionType2 = 2,
		UnusedSubscriptionType3 = 3,
		UnusedSubscriptionType4 = 4,
		UnusedSubscriptionType5 = 5,
	}
}
