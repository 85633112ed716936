/*
 * Reward source kinds 0 to 32, contiguous. UnknownRewardSourceType is zero and is therefore the
 * default. Member names and values drift apart at the end: UnusedSourceType24 holds 31 and
 * UnusedSourceType25 holds 32, so go by value.
 */
namespace com.torvinex.wolf.config
{
	public enum RewardSourceType
	{
		UnknownRewardSourceType = 0,
		Chest = 1,
		IAP = 2,
		Admin = 3,
		AllianceWarReward = 4,
		PersonalTournamentReward = 5,
		KingdomLeagueReward = 6,
		EliteModeReward = 7,
		CampaignReward = 8,
		Quest = 9,
		AllianceProjectDonation = 10,
		TroopDonation = 11,
		PromoCode = 12,
		DailyReward = 13,
		DailyCampaign = 14,
		LiveLeaderboardEvent = 15,
		LiveTotaliserEvent = 16,
		WatchCraft = 17,
		VideoAd = 18,
		TitanTrial = 19,
		RelicWarReward = 20,
		RelicLeagueReward = 21,
		RelicDonationRefund = 22,
		Gift = 23,
		CappedMithril = 24,
		Crafting = 25,
		DuplicateTitanReward = 26,
		TitanWinReward = 27,
		TimedBattleReward = 28,
		Subscription = 29,
		CappedAstralite = 30,
		
		UnusedSourceType24 = 31,
		UnusedSourceType25 = 32,
	}
}
