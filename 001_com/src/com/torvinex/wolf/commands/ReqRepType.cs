/*
 * Request type ids for game commands. Values are explicit and sparse: for example 6, 12, 13, 20,
 * 21, 28 and 32 have no member, so casting a raw int can give an unnamed value. The enum shares
 * its name with userservice ReqRepType, where 2 is Login while here it is Sync, so code importing
 * both namespaces must qualify the type.
 */
namespace com.torvinex.wolf.commands
{
  public enum ReqRepType
  { // dest: null
  	UnknownReqRepType = 0,
    // core interactions
    Batch = 1,
    Sync = 2,

    // singleplayer related
    FindPlayerToAttack = 3,
    GetCMS = 4,
    EditVillage = 5,
    SaveBattle = 7,
    AttackMe = 8,
    BuyBuilding = 9,
    UpgradeBuilding = 10,
    FinishBuilding = 11,
    PayToSkipBuilding = 14,
    BuyResource = 15,
    HarvestResource = 16,

    // chat
    SendChat = 17,
    GetChat = 18,

    // notification
    Poll = 19,

    /// <summary>
    /// Numbering resumes at 22 after Poll at 19; 20 and 21 are not assigned.
    /// </summary>
    HarvestStones = 22,
    UpgradeTitan = 23,
    ReconcileAttacks = 24,
    
    FetchVillageLayout = 25,
    
    ClaimReward = 26,
    
    // alliance
    CreateAlliance = 27,
    LeaveAlliance = 29,
    GetAllianceMembers = 30,
    FindAlliance = 31,
    ChangeRole = 33,
    KickMember = 34,
    SyncAllianceMembership = 35,
    ContributeToAllianceProject = 36,
    GetAllianceProjects = 37,

    // war
    StartContest = 38,
    NudgeContest = 39,
    GetWarProgress = 40,
    AttackContestNode = 41,
    /// <summary>
    /// ChallengeToContest is 43; 42 is not assigned.
    /// </summary>
    ChallengeToContest = 43,
    
    ClaimChest = 44,
    LeaderboardDashboard = 45,
    Replay = 46,
    Leaderboard = 47,
    SetPersonalFlag = 48,
    SetAllianceFlag = 49,
    VisitPlayer = 50,

    GetAllianceContestHistory = 51,

    NameVillage = 52,
    PayToSkipContest = 53,
    SelectAdvisor= 54,
    OnlineStatus = 55,
    CompleteQuest = 56,
    RegisterDevice = 57,
    UpdateAllianceSettings = 58,
    
    RequestMembership = 59,
    ClaimMembership = 60,
    ApproveMembership = 61,
    
    /// <summary>
    /// BuyChest jumps to 67; values 62 to 66 are not assigned.
    /// </summary>
    BuyChest = 67,
    
    PayForBattle = 68,

    CancelWaitingContest = 69,
    ChargeBuilding = 70,

    SetAllianceName = 71,

    ReconcileEliteStage = 72,
    ChangeBuilding = 73,

    UpgradeTroop = 74,

    StartPurchase = 75,
    ConsumePurchase = 76,

    FreeTopup = 77,

    FinishTroop = 78,
    PayToSkipTroop = 79,

    StartCampaignBattle = 80,
    SaveCampaignBattle = 81,

    SetInAppPurchaseTimelines = 82,

    StashReward = 83,
    ConsumeInventory = 84,

    PayToSkipProjectDonation = 85,
    EnhanceTitan = 86,

    UpdateRoosters = 87,
    ReportOffence = 88,
    GetAllianceRecommendations = 89,
    RecordOngoingBattleStart = 90,
    RecordOngoingBattleInput = 91,

    RequestTroopDonation = 92,
    DonateTroop = 93,

    RedeemPromoCode = 94,
    UpdateAdviserTitan = 95,

    UpdatePreviousBattleSetup = 96,

    UpdateDisabledNotifications = 97,
    UpdateSwitches = 98,

    UpdatePushNotificationTimes = 99,

    UpdateRateGame = 100,

    StartKingdomLeague = 101,
    StartPersonalTournament = 102,

    StartEliteMode = 103,

    ClaimLoginReward = 104,


    /// <summary>
    /// The daily campaign block runs 105 to 108, and StartGuardianMode then takes 110, leaving 109
    /// unassigned.
    /// </summary>
    StartDailyCampaignBattle = 105,
    PayForCampaignBattle = 106,
    PayForDailyCampaignBattle = 107,
    SaveDailyCampaignBattle = 108,

    StartGuardianMode = 110,
    FindGuardianModePlayersToAttack = 111,
    PayForGuardianModeBattle = 112,

    UpdateFriends = 113,
    HarvestTavern = 114,

    LeaderboardEventRewards = 115,
    LeaderboardItemDetail = 116,

    WatchAccessoryToken = 117,
    VideoWatched = 118,

    LatencyReport = 119,

    PossibleRewards = 120,

    ClaimTitanTrial = 121,
    SellBuilding = 122,
    EvolveTitan = 123,
    SetBuildingMithril = 124,
    ClearBuildingMithril = 125,

    // relic wars related
    StartRelicDonations = 126,
    GetAllRelicWarsState = 127,
    GetRelicWarState = 128,

    FindPlayer = 129,

    StartCrafting = 130,
    CompleteCrafting = 131,
    PayToSkipCrafting = 132,
    SpecialConsumePurchase = 133,

    ActivateInventoryItem = 134,
    ExpireInventoryItem = 135,
		
	/// <summary>
	/// From here the members sit at a different indent but belong to the same enum, running 136 to
	/// 153 without gaps.
	/// </summary>
	UpdateChatSettings = 136,
	SendRecruitmentMessage = 137,
	ReplyToRecruitmentMessage = 138,
	FindSurvivalModePlayerToAttack = 139,
	BattleRestart = 140,
	ResetStreak = 141,
	StartTitanPrestige = 142,
	FinishTitanPrestige = 143,
	PayToSkipTitanPrestige = 144,
	ResetTitanPrestige = 145,
	SelectDuplicateTitanReward = 146,
	SellInventoryItem = 147,
	ConsumeSubscriptionReward = 148,
	TitanGearEquip = 149,
	TitanGearUnEquip = 150,
	TitanGearSell = 151,
	TimeLockedChestBuy = 152,
	/// <summary>
	/// FetchRewards, at 153, is the highest value; a new member given any listed number would
	/// compare equal to the member that already has it.
	/// </summary>
	FetchRewards = 153,
  }
}
