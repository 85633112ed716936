namespace com.torvinex.wolf.commands {
	/// <summary>
	/// Constants used to identify the request type for a reqRep message.<br/>
	/// TAG:json-gen-enum<br/>
	/// </summary>
	public enum ReqRepType
	{
		/// <summary>
		/// Numbers are on the wire and gaps are deliberate; never reuse a skipped number.
		/// </summary>
		UnknownReqRepType = 0,
		Batch = 1, // a batched req contains batchOfRequests field that enumerates the list of requests that are intended to be sent as a batch.
		/// <summary>
		/// Sync behaves as a special batch.
		/// </summary>
		Sync = 2, // a special type of batch req that contains
		FindPlayerToAttack = 3,
		GetCMS = 4,
		EditVillage = 5,
		SaveBattle = 7,
		AttackMe = 8,
		BuyBuilding = 9,
		UpgradeBuilding = 10,
		FinishBuilding = 11, // used to generate a finish building request, user doesn't have the resources to instantly finish
		PayToSkipBuilding = 14, // tells the server user wants to use hards to instantly finish the upgrade
		BuyResource = 15,
		HarvestResource = 16,
		SendChat = 17, // sends an individual chat msg. Will get back an ok and a reqPoll type 'GetChat'
		/// <summary>
		/// Without a timestamp the first chats are returned.
		/// </summary>
		GetChat = 18, // retrieves all the chats where from is less than the epoch from timestamp sent in the msg, and the from user is in the 'clideList', and the chats are less then MAX_CHATS_PER_POLL. If no timestamp is sent, it will send back the the first x chats.
		Poll = 19,
		HarvestStones = 22,
		UpgradeTitan = 23,
		ReconcileAttacks = 24,
		FetchVillageLayout = 25,
		ClaimReward = 26,
		CreateAlliance = 27,
		LeaveAlliance = 29,
		GetAllianceMembers = 30,
		FindAlliance = 31,
		//32 not redundant!
		ChangeRole = 33,
		KickMember = 34,
		SyncAllianceMembership = 35,
		ContributeToAllianceProject = 36,
		GetAllianceProjects = 37,
		StartContest = 38,
		NudgeContest = 39,
		GetWarProgress = 40,
		AttackContestNode = 41,
		ChallengeToContest = 43,
		ClaimChest = 44,
		LeaderboardDashboard = 45,
		/// <summary>
		/// Used only by replay support, not real server traffic.
		/// </summary>
		Replay = 46, // fake requests deriving from FakeWolfServer for supporting replays
		Leaderboard = 47,
		SetPersonalFlag = 48,
		SetAllianceFlag = 49,
		VisitPlayer = 50,
		GetAllianceContestHistory = 51,
		NameVillage = 52,
		PayToSkipContest = 53,
		SelectAdvisor = 54,
		OnlineStatus = 55,
		CompleteQuest = 56,
		RegisterDevice = 57,
		UpdateAllianceSettings = 58,
		RequestMembership = 59,
		ClaimMembership = 60,
		ApproveMembership = 61,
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
		PayToSkipProjectDonation = 85, // NOT the same as PayToSkipContest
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
		UpdateDisabledNotifications = 97, // update list of disabled notification types (array of enum values)
		UpdateSwitches = 98, // update (global) push notification switch and sound & vibration settings
		UpdatePushNotificationTimes = 99,
		UpdateRateGame = 100,
		StartKingdomLeague = 101,
		StartPersonalTournament = 102,
		StartEliteMode = 103,
		ClaimLoginReward = 104,
		StartDailyCampaignBattle = 105,
		PayForCampaignBattle = 106,
		PayForDailyCampaignBattle = 107,
		SaveDailyCampaignBattle = 108,
		StartGuardianMode = 110,
		FindGuardianModePlayersToAttack = 111,
		PayForGuardianModeBattle = 112,
		UpdateFriends = 113,
		/// <summary>
		/// Next free number is 115; 109 is also unused.
		/// </summary>
		HarvestTavern = 114,
	}
}
