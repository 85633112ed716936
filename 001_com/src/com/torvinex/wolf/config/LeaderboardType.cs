/*
 * Leaderboard kinds 0 to 22, with no member for 11. Values are fixed explicitly, so a stored or
 * received number keeps its meaning; reusing a listed number would make two members equal.
 */
namespace com.torvinex.wolf.config
{
	public enum LeaderboardType
	{
		UnknownLeaderboard = 0,
		PlayerHonour = 1,
		AllianceRank = 2,
		DailyPlatinum = 3,
		DailyPlatinumYesterday = 4,
		AllianceWarsWon = 5,
		PlayerTitanMasteryDeprecated = 6,
		EliteLeaderboard = 7,
		EliteLeaderboardByStreak = 8,
		EliteLeaderboardAllTime = 9,
		EliteLeaderboardByStreakAllTime = 10,

		AllianceTitanMasteryDeprecated = 12,
		LeaderboardEvent = 13,
		ArenaSeason = 14,
		ArenaHonour = 15,
		RelicDonations = 16,

		PlayerTitanCollection = 17,
		AllianceTitanCollection = 18,
		UnusedLeaderboard19 = 19,
		UnusedLeaderboard20 = 20,
		UnusedLeaderboard21 = 21,
		UnusedLeaderboard22 = 22,
	}
}
