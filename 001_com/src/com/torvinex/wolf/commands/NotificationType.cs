/*
 * Notification kinds with explicit, contiguous values 0 to 32. Unknown, at zero, is the default.
 * Because the values are fixed, a number read from elsewhere keeps its member even if declarations
 * are moved.
 */
namespace com.torvinex.wolf.commands
{
	public enum NotificationType
	{
		Unknown = 0,
		BattleResult = 1,
		Chat = 2,
		Reward = 3,
		AllianceMembership = 4,
		ProjectStatus = 5,
		ProjectDonation = 6,
		WarProgressUpdate = 7,
		ContestStageChange = 8,
		WarProgress = 9,
		AllianceInfoUpdated = 10,
		ContestParticipantUpdate = 11,
		AllianceLeagueChange = 12,
		EliteChange = 13,
		TroopDonationRequest = 14,
		TroopDonation = 15,
		SystemMessage = 16,
		ShieldChanged = 17,
		GuardianModeChange = 18,
		EventScoreChange = 19,
		RelicDonationsStarted = 20,
		RelicBiddingLost = 21,
		RelicChanged = 22,
		RelicBiddingChanged = 23,
		GiftSent = 24,
		InventoryItemExpired = 25,
		AllianceInvite = 26,
		Unused27 = 27,
		Unused28 = 28,
		Unused29 = 29,
		Unused30 = 30,
		Unused31 = 31,
		Unused32 = 32,
	}
}
