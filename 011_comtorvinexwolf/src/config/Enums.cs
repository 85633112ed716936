namespace com.torvinex.wolf.config
{
#if WOLF_011_COPIES // 011's copies of these enums stay out; 001's copies are built (one copy per type)
	/// <summary>
	/// Values are stored as numbers, so keep every number unchanged. Value 11 is skipped; do not
	/// reuse it, or older stored data will read back as a different board.
	/// </summary>
	public enum LeaderboardType
	{
		UnknownLeaderboard = 0,
		PlayerHonour = 1,
		AllianceRank = 2,
		DailyPlatinum = 3,
		DailyPlatinumYesterday = 4,
		AllianceWarsWon = 5,
		PlayerTitanMastery = 6,
		EliteLeaderboard = 7,
		EliteLeaderboardByStreak = 8,
		EliteLeaderboardAllTime = 9,
		EliteLeaderboardByStreakAllTime = 10,
		AllianceTitanMastery = 12,
		/// <summary>
		/// The Unused members keep later numbers in the list; rename one before giving it a meaning
		/// rather than picking a new number.
		/// </summary>
		UnusedLeaderboard13 = 13,
		UnusedLeaderboard14 = 14,
		UnusedLeaderboard15 = 15,
		UnusedLeaderboard16 = 16,
		UnusedLeaderboard17 = 17,
		UnusedLeaderboard18 = 18,
		UnusedLeaderboard19 = 19,
		UnusedLeaderboard20 = 20,
	}

	/// <summary>
	/// There is no zero member, so an unset field of this type holds a value that matches no name.
	/// </summary>
	public enum ManaBarMode
	{
		None = 1,
		FullWhenReady = 2,
		ManaBarModeUnused3 = 3,
		ManaBarModeUnused4 = 4,
	}

	/// <summary>
	/// Value 8 is skipped, so a stored 8 matches no name.
	/// </summary>
	public enum NotificationGroup
	{
		NotificationGroupUnknown = 0,
		DefenceWon = 1,
		DefenceLost = 2,
		ChatNotification = 3,
		WarStarted = 4,
		LocalBuildingComplete = 5,
		LocalUpgradeComplete = 6,
		LocalStonesFull = 7,
		LocalRaidComplete = 9,
		LocalRemindInMins = 10,
		LocalRemindAtTime = 11,
		VipInvite = 12,
		RewardReceived = 13,
		LocalDailyCampaign = 14,
		LocalNotificationTimeLimitedBundle = 15,
		LocalShieldExpireSoon = 16,
		NotificationGroupUnused17 = 17,
		NotificationGroupUnused18 = 18,
		NotificationGroupUnused19 = 19,
		NotificationGroupUnused20 = 20,
	}

	public enum NotificationPref
	{
		NotificationPrefUnknown = 0,
		DefenceNotification = 1,
		AllianceNotification = 2,
		OneToOneNotification = 3,
		PromotionNotification = 4,
		StonesNotification = 5,
		BuildingNotification = 6,
		NotificationPrefUnused7 = 7,
		NotificationPrefUnused8 = 8,
		NotificationPrefUnused9 = 9,
		/// <summary>
		/// This name ends in 10 but its value is 11, and 10 is skipped; go by the number, not the
		/// name.
		/// </summary>
		NotificationPrefUnused10 = 11,
	}

	public enum PerkModifierType
	{
		Unassigned = 0,
		OffensiveGoldBonus = 1,
		DefensiveHpMultiplier = 2,
		AllianceMemberCapAdd = 3,
		AllianceLordCapAdd = 4,
		AllianceTreasurerCapAdd = 5,
		AllianceChampionCapAdd = 6,
		AllianceDefenderCapAdd = 7,
		HarvestGoldBonus = 8,
		OffensivePlatinumBonus = 9,
		AllianceSquireCapAdd = 10,
		AllianceMaxPortalLevel = 11,
		DailyElementBonusMana = 12,
		ExtraOffensiveSquad = 13,
		ExtraDefensiveSquad = 14,
		PerkModifierType15 = 15,
		PerkModifierType16 = 16,
	}

	public enum ProjectileType
	{
		Tracking = 1,
		Position = 2,
		ProjectileTypeUnused3 = 3,
		/// <summary>
		/// This name ends in 4 but its value is 16.
		/// </summary>
		ProjectileTypeUnused4 = 16,
	}

	/// <summary>
	/// A zero value reads as Hidden, so an unset state is never Active by default.
	/// </summary>
	public enum QuestStates
	{
		Hidden = 0,
		Active = 1,
		Completed = 2,
		Claimed = 3,
		QuestStatesUnused4 = 4,
		QuestStatesUnused5 = 5,
	}

	public enum RequirementOperator
	{
		And = 0,
		Or = 1,
		Not = 2,
		RequirementOperatorUnused3 = 3,
		RequirementOperatorUnused4 = 4,
	}
#endif

	/// <summary>
	/// Keep these numbers the same as ResourceDropCondition in the liveconfig namespace, which has
	/// the same list.
	/// </summary>
	public enum ResourceDropConditionClone
	{
		DropCondNone = 0,
		DropCondPVPWin = 1,
		ResourceDropConditionCloneUnused2 = 2,
		ResourceDropConditionCloneUnused3 = 3,
	}

#if WOLF_011_COPIES // 011's copies of these enums stay out; 001's copies are built (one copy per type)
	public enum ResourceType
	{
		NA = 0,
		Platinum = 1,
		Premium = 2,
		Stones = 3,
		Honour = 4,
		Gold = 5,
		Onyx = 6,
		ContestPoints = 7,
		Morale = 8,
		Custom = 9,
		EventResource1 = 10,
		ResourceTypeUnused11 = 11,
		ResourceTypeUnused12 = 12,
		ResourceTypeUnused13 = 13,
		ResourceTypeUnused14 = 14,
		ResourceTypeUnused15 = 15,
		ResourceTypeUnused16 = 16,
	}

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
		UnusedSourceType8 = 15,
		UnusedSourceType9 = 16,
	}

	public enum ScreenShakeScale
	{
		NoScreenShake = 0,
		AutoShake = 1,
		LowShake = 2,
		MidShake = 3,
		HighShake = 4,
		ScreenShakeScaleUnused5 = 5,
		ScreenShakeScaleUnused6 = 6,
	}

	/// <summary>
	/// There is no zero member, so a default value matches no mode.
	/// </summary>
	public enum SquadPathfinderMode
	{
		Solo = 1,
		SameTarget = 2,
		FormationMarching = 3,
		SquadPathfinderModeUnused4 = 4,
		SquadPathfinderModeUnused5 = 5,
	}

	public enum SquadPositionMode
	{
		Average = 1,
		Pathfind = 2,
		SquadPositionModeUnused3 = 3,
		SquadPositionModeUnused4 = 4,
	}

	/// <summary>
	/// Fire is zero, so an unset element reads as Fire.
	/// </summary>
	public enum TitanElementType
	{
		TitanElementFire = 0,
		TitanElementIce = 1,
		TitanElementLightning = 2,
		TitanElementNature = 3,
		TitanElementDeath = 4,
		TitanElementWildcard = 5,
		TitanElementUnused2 = 6,
		TitanElementUnused3 = 7,
		TitanElementUnused4 = 8,
		TitanElementUnused5 = 9,
	}

	public enum WorldGameEventType
	{
		Init = 0,
		BattleInProgress = 1,
		BattleFinished = 2,
		WorldGameEventTypeUnused3 = 3,
		WorldGameEventTypeUnused4 = 4,
	}

	/// <summary>
	/// Value 3 is skipped; do not give it a meaning, since stored data may read it as something
	/// else.
	/// </summary>
	public enum WorldType
	{
		UnknownWorldType = 0,
		CanvasWorldType = 1,
		BattleWorldType = 2,
		ReplayWorldType = 4,
		VisitWorldType = 5,
		WorldTypeUnused6 = 6,
		WorldTypeUnused7 = 7,
	}

	public enum WorldVariableMode
	{
		Add = 0,
		Set = 1,
		Max = 2,
		WorldVariableModeUnused3 = 3,
		WorldVariableModeUnused4 = 4,
	}
#endif
}
