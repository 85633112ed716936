/// <summary>
/// Stat key strings in lowercase hyphenated form. Member names do not always match values:
/// HonorEarned is "honor" and GoldDonatedProject is "gold-donated-proj", so search by value when
/// tracing a key. TitanOffenceWonPrefix and BattleBestTimePrefix end in a hyphen rather than
/// forming whole keys. Because every value is const, it is copied into referencing assemblies at
/// compile time, so changing one means those assemblies must be rebuilt.
/// </summary>
public static class StatNames
{
	public const string PVPStart = "pvp-start";
	public const string OffenceEasyWon = "offence-easy-won";
	public const string OffenceMediumWon = "offence-medium-won";
	public const string OffenceHardWon = "offence-hard-won";

	public const string GoldRaided = "gold-raided";
	public const string GoldHarvested = "gold-harvested";
	public const string GoldChestReward = "gold-chest-reward";

	public const string DefenceWon = "defence-won";
	public const string OffenceWon = "offence-won";
	public const string TitanOffenceWonPrefix = "titan-offence-won-";
	public const string BattleBestStreak = "battle-best-streak";
	public const string EliteBestStreak = "elite-best-streak";

	public const string IAPSpend = "iap-spend";
	public const string BestIAPSpend = "best-iap-spend";
	public const string IAPCount = "iap-count";
	public const string LoyaltyEarned = "loyalty-earned";
	public const string HonorEarned = "honor";
	public const string GoldSpend = "gold-spend";

	public const string RingsSpend = "rings-spend";
	public const string RingsLooted = "rings-looted";
	public const string EventResource1Earned = "eventresource1-earned";
	public const string GoldDonatedProject = "gold-donated-proj";
	public const string RingsDonatedProject = "rings-donated-proj";
	public const string VideosWatched = "videos-watched";

	public const string BattleBestTimePrefix = "battle-time-";
}
