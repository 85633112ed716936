/*
 * Holds the game-wide settings read from one GlobalsTO and turns its raw data into config objects
 * bound to the GameConfig root. CreateStub only stores the root and the TO, so the scalar getters
 * work at once while arrays and nested configs stay null until Populate runs. Populate works in
 * two passes: it first creates stubs for nested configs and builds the arrays whose elements are
 * embedded TOs, then fills those stubs and resolves the arrays of id strings through root lookups.
 * Single-id references are never stored; their getters look them up in root on every read.
 */
using com.torvinex.wolf.config;
using System;

namespace com.torvinex.wolf.config
{
	/// <summary>
	/// The configuration of the Globals object.
	/// </summary>
	public class Globals
	{
		/// <summary>
		/// Shared config graph used for every id lookup below and handed to each nested object
		/// created in Populate; it is set once by the constructor.
		/// </summary>
		protected GameConfig root;
		/// <summary>
		/// Source for every pass-through getter. Populate replaces it, so getters read the latest
		/// TO. Because it is public, outside code can swap it too, but the built arrays and nested
		/// configs still reflect the TO last given to Populate.
		/// </summary>
		public GlobalsTO globalsTO;
		// Lazy configs
		private FriendConfig _friendConfig;
		/// <summary>
		/// Nested config objects, including _friendConfig above, start null and are created only
		/// when Populate finds the matching sub-message. The same instance is then returned until
		/// another Populate replaces it; deviceConfig can also be set from outside.
		/// </summary>
		private GuardianModeConfig _guardianMode;
		private DeviceConfig _deviceConfig;
		// General
		public TitanTemplate[] adviserTitans;
		/// <summary>
		/// Arrays built in Populate. Each stays null when the TO has no array for it and becomes
		/// zero-length when the TO holds an empty one; otherwise it has exactly one element per TO
		/// entry, in the same order.
		/// </summary>
		public ResBarVisibility[] resBarVisibility;
		/// <summary>
		/// Filled from id strings via root.GetUnityAssetById in the second pass of Populate, unlike
		/// resBarVisibility and buildingBaseplates, which are built from embedded TOs in the first
		/// pass.
		/// </summary>
		public UnityAsset[] buildingDamageTextures;
		public BuildingBaseplate[] buildingBaseplates;
		// Alliance
		private Resource _allianceCreateCost;
		// Battle
		public BaseAction[] battleBtnNeedsUnwrapAction;
		// Feedback
		public EnvironmentString[] feedbackEmail;
		public EnvironmentString[] feedbackSubject;
		public EnvironmentString[] feedbackBody;
		// Preloading
		public UnityAsset[] preloadAssets;
		/// <summary>
		/// Preload lists are looked up only once, at Populate time, so later reads return whatever
		/// root gave back then rather than a fresh lookup.
		/// </summary>
		public BuildingTemplate[] preloadBuildings;
		// Donation
		private Resource _troopDonationReqSkipPrice;
		// Player restarts
		public BaseAction[] baseRebuildingActions;
		// Rate Game
		public EnvironmentString[] rateGameLink;
		public EnvironmentString[] noahPassActionIds;
		// Daily Rewards
		public EnvironmentInt[] dailyRewardPeriods;
		// Daily Campaigns
		public EnvironmentInt[] dailyCampaignPeriods;
		/// <summary>
		/// Resolved by id through root, while dailyCampaignPeriods above is built from embedded
		/// TOs; both are set only by Populate.
		/// </summary>
		public DailyCampaign[] dailyCampaigns;

		/// <summary>
		/// Resolved by id through root.GetUnityAssetBundleById at the very end of Populate.
		/// </summary>
		public UnityAssetBundle[] preTutorialBundles; 
		public UnityAssetBundle[] postTutorialBundles; 

		public EnvironmentString[] termsOfServiceLink;

		/// <summary>
		/// Built from embedded EnvironmentLong TOs in the first pass of Populate; the ramp-down
		/// array follows the same rules.
		/// </summary>
		public EnvironmentLong[] tempProjectWarmUpTime;
		public EnvironmentLong[] tempProjectRampDownTime;

		/// <summary>
		/// Protected so that construction goes through CreateStub; nothing beyond the two
		/// references is built here.
		/// </summary>
		protected Globals (GameConfig _root, GlobalsTO _globalsTO)
		{
			root = _root;
			globalsTO = _globalsTO;
		}
		
		/// <summary>
		/// Scalar settings are read straight from the current globalsTO on each access, with no
		/// caching or validation, so they need a non-null TO and reflect whatever Populate last
		/// stored.
		/// </summary>
		public int seededGold
		{
		    get { return globalsTO.seededGold; }
		}
		public int seededPlatinum
		{
		    get { return globalsTO.seededPlatinum; }
		}
		public int seededPremium
		{
		    get { return globalsTO.seededPremium; }
		}
		public int seededHonour
		{
		    get { return globalsTO.seededHonour; }
		}
		public int seededStones
		{
		    get { return globalsTO.seededStones; }
		}
		public int networkBatchSize
		{
		    get { return globalsTO.networkBatchSize; }
		}
		public int networkFlushInterval
		{
		    get { return globalsTO.networkFlushInterval; }
		}
		public int networkPollInterval
		{
		    get { return globalsTO.networkPollInterval; }
		}
		public int networkConnectInterval
		{
		    get { return globalsTO.networkConnectInterval; }
		}
		public uint stoneRechargeTimeSeconds
		{
		    get { return globalsTO.stoneRechargeTimeSeconds; }
		}
		public uint stonesCap
		{
		    get { return globalsTO.stonesCap; }
		}
		public uint maxPlayerName
		{
		    get { return globalsTO.maxPlayerName; }
		}
		public uint maxAllianceComment
		{
		    get { return globalsTO.maxAllianceComment; }
		}
		public int resumeRestartAfterSecs
		{
		    get { return globalsTO.resumeRestartAfterSecs; }
		}
		public uint maxAllianceName
		{
		    get { return globalsTO.maxAllianceName; }
		}
		/// <summary>
		/// Array getters like this hand out the TO's own array, so changing its elements changes
		/// the TO as well.
		/// </summary>
		public string[] lodLowModels
		{
		    get { return globalsTO.lodLowModels; }
		}
		public float lodLowJpgScaling
		{
		    get { return globalsTO.lodLowJpgScaling; }
		}
		public uint targetFrameRate
		{
		    get { return globalsTO.targetFrameRate; }
		}
		public uint minDiamondConfirmation
		{
		    get { return globalsTO.minDiamondConfirmation; }
		}
		public string[] chatBBCodeChannels
		{
		    get { return globalsTO.chatBBCodeChannels; }
		}
		public int[] passableUnityErrorCodes
		{
		    get { return globalsTO.passableUnityErrorCodes; }
		}
		public int[] ignoredErrorCodes
		{
		    get { return globalsTO.ignoredErrorCodes; }
		}
		public int forceQuitAfterErrorCount
		{
		    get { return globalsTO.forceQuitAfterErrorCount; }
		}
		public float timeSkipWeek
		{
		    get { return globalsTO.timeSkipWeek; }
		}
		public float timeSkipDay
		{
		    get { return globalsTO.timeSkipDay; }
		}
		public float timeSkipHour
		{
		    get { return globalsTO.timeSkipHour; }
		}
		public float timeSkipMin
		{
		    get { return globalsTO.timeSkipMin; }
		}
		public float timeSkipFreeSecs
		{
		    get { return globalsTO.timeSkipFreeSecs; }
		}
		/// <summary>
		/// Raw cost coefficients only; no formula in this class combines them.
		/// </summary>
		public float costToBuyGoldBase
		{
		    get { return globalsTO.costToBuyGoldBase; }
		}
		public float costToBuyGoldCo
		{
		    get { return globalsTO.costToBuyGoldCo; }
		}
		public float costToBuyPlatinumBase
		{
		    get { return globalsTO.costToBuyPlatinumBase; }
		}
		public float costToBuyPlatinumCo
		{
		    get { return globalsTO.costToBuyPlatinumCo; }
		}
		public float costToBuyAStone
		{
		    get { return globalsTO.costToBuyAStone; }
		}
		public uint allianceMaxMembers
		{
		    get { return globalsTO.allianceMaxMembers; }
		}
		public uint allianceWarMinMembers
		{
		    get { return globalsTO.allianceWarMinMembers; }
		}
		public int initAdvisorTitanLevel
		{
		    get { return globalsTO.initAdvisorTitanLevel; }
		}
		public string abTestTrackerName1
		{
		    get { return globalsTO.abTestTrackerName1; }
		}
		public string abTestTrackerGroup1
		{
		    get { return globalsTO.abTestTrackerGroup1; }
		}
		public string abTestTrackerName2
		{
		    get { return globalsTO.abTestTrackerName2; }
		}
		public string abTestTrackerGroup2
		{
		    get { return globalsTO.abTestTrackerGroup2; }
		}
		public string abTestTrackerName3
		{
		    get { return globalsTO.abTestTrackerName3; }
		}
		public string abTestTrackerGroup3
		{
		    get { return globalsTO.abTestTrackerGroup3; }
		}
		public string abTestTrackerName4
		{
		    get { return globalsTO.abTestTrackerName4; }
		}
		public string abTestTrackerGroup4
		{
		    get { return globalsTO.abTestTrackerGroup4; }
		}
		public uint abTestTrackerTutorialGroup
		{
		    get { return globalsTO.abTestTrackerTutorialGroup; }
		}
		public uint gameCenterLoginTimeoutWithoutCintaSeconds
		{
		    get { return globalsTO.gameCenterLoginTimeoutWithoutCintaSeconds; }
		}
		public uint gameCenterLoginTimeoutWithCintaSeconds
		{
		    get { return globalsTO.gameCenterLoginTimeoutWithCintaSeconds; }
		}
		public int initialFreeBattleStoneTopups
		{
		    get { return globalsTO.initialFreeBattleStoneTopups; }
		}
		public int networkRetryCount
		{
		    get { return globalsTO.networkRetryCount; }
		}
		public int networkRetryWaitTime
		{
		    get { return globalsTO.networkRetryWaitTime; }
		}
		public float[] memberLastActivityThresholdsMins
		{
		    get { return globalsTO.memberLastActivityThresholdsMins; }
		}
		public uint troopDonationReqCooldownSeconds
		{
		    get { return globalsTO.troopDonationReqCooldownSeconds; }
		}
		public string[] lodBlurUnsupportedDevices
		{
		    get { return globalsTO.lodBlurUnsupportedDevices; }
		}
		public string[] lodUltraDevices
		{
		    get { return globalsTO.lodUltraDevices; }
		}
		public uint maxChatMessageLength
		{
		    get { return globalsTO.maxChatMessageLength; }
		}
		public uint maxRequestMembershipCommentLength
		{
		    get { return globalsTO.maxRequestMembershipCommentLength; }
		}
		public uint maxApproveMembershipCommentLength
		{
		    get { return globalsTO.maxApproveMembershipCommentLength; }
		}
		public uint maxKickMemberCommentLength
		{
		    get { return globalsTO.maxKickMemberCommentLength; }
		}
		public uint maxRequestTroopDonationCommentLength
		{
		    get { return globalsTO.maxRequestTroopDonationCommentLength; }
		}
		public int rateGameCastleLevel
		{
		    get { return globalsTO.rateGameCastleLevel; }
		}
		public int rateGameBattleCount
		{
		    get { return globalsTO.rateGameBattleCount; }
		}
		public uint minPlayerName
		{
		    get { return globalsTO.minPlayerName; }
		}
		public uint minAllianceName
		{
		    get { return globalsTO.minAllianceName; }
		}
		public int dailyRewardPeriod
		{
		    get { return globalsTO.dailyRewardPeriod; }
		}
		public float costToBuyGoldFactor
		{
		    get { return globalsTO.costToBuyGoldFactor; }
		}
		public float costToBuyGoldModifier
		{
		    get { return globalsTO.costToBuyGoldModifier; }
		}
		public float costToBuyPlatinumFactor
		{
		    get { return globalsTO.costToBuyPlatinumFactor; }
		}
		public float costToBuyPlatinumModifier
		{
		    get { return globalsTO.costToBuyPlatinumModifier; }
		}
		public uint dailyCampaignNodes
		{
		    get { return globalsTO.dailyCampaignNodes; }
		}
		public RewardSourceType[] claimGoldInsteadOfStash
		{
		    get { return globalsTO.claimGoldInsteadOfStash; }
		}
		public uint maxMinutesForTimeLimitedBundleNotification
		{
		    get { return globalsTO.maxMinutesForTimeLimitedBundleNotification; }
		}
		public string facebookPermissionString
		{
		    get { return globalsTO.facebookPermissionString; }
		}
		public string facebookFriendQueryString
		{
		    get { return globalsTO.facebookFriendQueryString; }
		}
		/// <summary>
		/// Null until a Populate call sees a friendConfig in its TO, and not cleared by a later
		/// Populate without one.
		/// </summary>
		public FriendConfig friendConfig
		{
		    get { return _friendConfig; }
		}
		public GuardianModeConfig guardianMode
		{
		    get { return _guardianMode; }
		}
		/// <summary>
		/// The only settable member. An assigned value is returned until the next Populate whose TO
		/// carries a deviceConfig, which creates a new object in its place.
		/// </summary>
		public DeviceConfig deviceConfig
		{
		    get { return _deviceConfig; }
		    set { _deviceConfig = value; }
		}
		/// <summary>
		/// Id-based references from here on are looked up in root on every read rather than cached,
		/// so each read costs one lookup. A null id yields null without any lookup.
		/// </summary>
		public RequirementTemplate lordChannelRequirement
		{
		    get { return globalsTO.lordChannelRequirement == null ? null : root.GetRequirementById(globalsTO.lordChannelRequirement); }
		}
		public UnityAsset buildingStarted
		{
		    get { return globalsTO.buildingStarted == null ? null : root.GetUnityAssetById(globalsTO.buildingStarted); }
		}
		public UnityAsset buildingFinished
		{
		    get { return globalsTO.buildingFinished == null ? null : root.GetUnityAssetById(globalsTO.buildingFinished); }
		}
		public UnityAsset buildingDestroyed
		{
		    get { return globalsTO.buildingDestroyed == null ? null : root.GetUnityAssetById(globalsTO.buildingDestroyed); }
		}
		public UnityAsset troopDamage
		{
		    get { return globalsTO.troopDamage == null ? null : root.GetUnityAssetById(globalsTO.troopDamage); }
		}
		public AssetPoolConfig troopDamagePool
		{
		    get { return globalsTO.troopDamagePool == null ? null : root.GetPoolById(globalsTO.troopDamagePool); }
		}
		public UnityAsset buildingDamage
		{
		    get { return globalsTO.buildingDamage == null ? null : root.GetUnityAssetById(globalsTO.buildingDamage); }
		}
		public AssetPoolConfig buildingDamagePool
		{
		    get { return globalsTO.buildingDamagePool == null ? null : root.GetPoolById(globalsTO.buildingDamagePool); }
		}
		public UnityAsset buildingMaterial
		{
		    get { return globalsTO.buildingMaterial == null ? null : root.GetUnityAssetById(globalsTO.buildingMaterial); }
		}
		/// <summary>
		/// Returns the Resource created and filled in Populate, or null if no TO given so far
		/// carried allianceCreateCost.
		/// </summary>
		public Resource allianceCreateCost
		{
		    get { return _allianceCreateCost; }
		}
		public AllianceRole allianceCreatorRole
		{
		    get { return globalsTO.allianceCreatorRole == null ? null : root.GetAllianceRoleConfigById(globalsTO.allianceCreatorRole); }
		}
		public AllianceRole allianceDefaultRole
		{
		    get { return globalsTO.allianceDefaultRole == null ? null : root.GetAllianceRoleConfigById(globalsTO.allianceDefaultRole); }
		}
		public UnityAsset projectSelectedPrefab
		{
		    get { return globalsTO.projectSelectedPrefab == null ? null : root.GetUnityAssetById(globalsTO.projectSelectedPrefab); }
		}
		public UnityAsset warOutpostSelectedPrefab
		{
		    get { return globalsTO.warOutpostSelectedPrefab == null ? null : root.GetUnityAssetById(globalsTO.warOutpostSelectedPrefab); }
		}
		/// <summary>
		/// Same lifecycle as allianceCreateCost: it is created as a stub in pass one, filled in
		/// pass two, and kept when a later TO lacks it.
		/// </summary>
		public Resource troopDonationReqSkipPrice
		{
		    get { return _troopDonationReqSkipPrice; }
		}
		
		/// <summary>
		/// Creates the object without building anything; call Populate afterwards before using
		/// arrays or nested configs.
		/// </summary>
		public static Globals CreateStub (GameConfig _root, GlobalsTO _globalsTO)
		{
			return new Globals (_root, _globalsTO);
		}
		/// <summary>
		/// Rebuilds from a TO that may differ from the one given to CreateStub. The argument must
		/// not be null, since it is dereferenced right after being stored.
		/// </summary>
		public void Populate (GlobalsTO globalsTO)
		{
		    // Stored first so that the getters and the second pass below read the new TO; the
		    // parameter shadows the field, hence the this.
		    this.globalsTO = globalsTO;
		    // Lazy configs
		    if (globalsTO.friendConfig != null) _friendConfig = FriendConfig.CreateStub (root, globalsTO.friendConfig);
		    // Pass one only creates stubs from the TO's sub-messages. Their Populate calls come
		    // after all embedded arrays are built, so any new nested config needs both steps to
		    // end up filled.
		    if (globalsTO.guardianMode != null) _guardianMode = GuardianModeConfig.CreateStub (root, globalsTO.guardianMode);
		    if (globalsTO.deviceConfig != null) _deviceConfig = DeviceConfig.CreateStub (root, globalsTO.deviceConfig);
		    // General
		    var resBarVisibilityTOs = globalsTO.resBarVisibility;
		    // Embedded arrays are rebuilt in full: a new array replaces the old field, with one
		    // CreateAndPopulate per TO entry. A null TO array skips the block and leaves the
		    // previous value in place; for example, a second Populate without resBarVisibility
		    // keeps the first call's array.
		    if (resBarVisibilityTOs != null) {
		        int resBarVisibilityCount = resBarVisibilityTOs.Length;
		        resBarVisibility = new ResBarVisibility[resBarVisibilityCount];
		        for (int i = 0; i < resBarVisibilityCount; i++) {
		            resBarVisibility[i] = ResBarVisibility.CreateAndPopulate (root, resBarVisibilityTOs[i]);
		        }
		    }
		    var buildingBaseplateTOs = globalsTO.buildingBaseplates;
		    if (buildingBaseplateTOs != null) {
		        int buildingBaseplateCount = buildingBaseplateTOs.Length;
		        buildingBaseplates = new BuildingBaseplate[buildingBaseplateCount];
		        for (int i = 0; i < buildingBaseplateCount; i++) {
		            buildingBaseplates[i] = BuildingBaseplate.CreateAndPopulate (root, buildingBaseplateTOs[i]);
		        }
		    }
		    // Alliance
		    if (globalsTO.allianceCreateCost != null) _allianceCreateCost = Resource.CreateStub (root, globalsTO.allianceCreateCost);
		    // Battle
		    var battleBtnNeedsUnwrapActionTOs = globalsTO.battleBtnNeedsUnwrapAction;
		    if (battleBtnNeedsUnwrapActionTOs != null) {
		        int battleBtnNeedsUnwrapActionCount = battleBtnNeedsUnwrapActionTOs.Length;
		        battleBtnNeedsUnwrapAction = new BaseAction[battleBtnNeedsUnwrapActionCount];
		        for (int i = 0; i < battleBtnNeedsUnwrapActionCount; i++) {
		            // Action arrays take the same embedded path: one BaseAction.CreateAndPopulate
		            // per entry, with the root passed on to each.
		            battleBtnNeedsUnwrapAction[i] = BaseAction.CreateAndPopulate (root, battleBtnNeedsUnwrapActionTOs[i]);
		        }
		    }
		    // Feedback
		    var feedbackEmailTOs = globalsTO.feedbackEmail;
		    // The three feedback arrays and the link arrays below are each built independently, so
		    // one being null does not affect the others.
		    if (feedbackEmailTOs != null) {
		        int feedbackEmailCount = feedbackEmailTOs.Length;
		        feedbackEmail = new EnvironmentString[feedbackEmailCount];
		        for (int i = 0; i < feedbackEmailCount; i++) {
		            feedbackEmail[i] = EnvironmentString.CreateAndPopulate (root, feedbackEmailTOs[i]);
		        }
		    }
		    var feedbackSubjectTOs = globalsTO.feedbackSubject;
		    if (feedbackSubjectTOs != null) {
		        int feedbackSubjectCount = feedbackSubjectTOs.Length;
		        feedbackSubject = new EnvironmentString[feedbackSubjectCount];
		        for (int i = 0; i < feedbackSubjectCount; i++) {
		            feedbackSubject[i] = EnvironmentString.CreateAndPopulate (root, feedbackSubjectTOs[i]);
		        }
		    }
		    var feedbackBodyTOs = globalsTO.feedbackBody;
		    if (feedbackBodyTOs != null) {
		        int feedbackBodyCount = feedbackBodyTOs.Length;
		        feedbackBody = new EnvironmentString[feedbackBodyCount];
		        for (int i = 0; i < feedbackBodyCount; i++) {
		            feedbackBody[i] = EnvironmentString.CreateAndPopulate (root, feedbackBodyTOs[i]);
		        }
		    }
		    // Donation
		    if (globalsTO.troopDonationReqSkipPrice != null) _troopDonationReqSkipPrice = Resource.CreateStub (root, globalsTO.troopDonationReqSkipPrice);
		    // Player restarts
		    var baseRebuildingActionTOs = globalsTO.baseRebuildingActions;
		    if (baseRebuildingActionTOs != null) {
		        int baseRebuildingActionCount = baseRebuildingActionTOs.Length;
		        baseRebuildingActions = new BaseAction[baseRebuildingActionCount];
		        for (int i = 0; i < baseRebuildingActionCount; i++) {
		            baseRebuildingActions[i] = BaseAction.CreateAndPopulate (root, baseRebuildingActionTOs[i]);
		        }
		    }
		    // Rate Game
		    var rateGameLinkTOs = globalsTO.rateGameLink;
		    if (rateGameLinkTOs != null) {
		        int rateGameLinkCount = rateGameLinkTOs.Length;
		        rateGameLink = new EnvironmentString[rateGameLinkCount];
		        for (int i = 0; i < rateGameLinkCount; i++) {
		            rateGameLink[i] = EnvironmentString.CreateAndPopulate (root, rateGameLinkTOs[i]);
		        }
		    }
		    var noahPassActionIdTOs = globalsTO.noahPassActionIds;
		    if (noahPassActionIdTOs != null) {
		        int noahPassActionIdCount = noahPassActionIdTOs.Length;
		        noahPassActionIds = new EnvironmentString[noahPassActionIdCount];
		        for (int i = 0; i < noahPassActionIdCount; i++) {
		            noahPassActionIds[i] = EnvironmentString.CreateAndPopulate (root, noahPassActionIdTOs[i]);
		        }
			}
		    // Daily Rewards
		    var dailyRewardPeriodTOs = globalsTO.dailyRewardPeriods;
		    // Daily reward and campaign periods are EnvironmentInt objects built from embedded
		    // TOs; the campaigns themselves are resolved by id only in the second pass.
		    if (dailyRewardPeriodTOs != null) {
		        int dailyRewardPeriodCount = dailyRewardPeriodTOs.Length;
		        dailyRewardPeriods = new EnvironmentInt[dailyRewardPeriodCount];
		        for (int i = 0; i < dailyRewardPeriodCount; i++) {
		            dailyRewardPeriods[i] = EnvironmentInt.CreateAndPopulate (root, dailyRewardPeriodTOs[i]);
		        }
		    }
		    // Daily Campaigns
		    var dailyCampaignPeriodTOs = globalsTO.dailyCampaignPeriods;
		    if (dailyCampaignPeriodTOs != null) {
		        int dailyCampaignPeriodCount = dailyCampaignPeriodTOs.Length;
		        dailyCampaignPeriods = new EnvironmentInt[dailyCampaignPeriodCount];
		        for (int i = 0; i < dailyCampaignPeriodCount; i++) {
		            dailyCampaignPeriods[i] = EnvironmentInt.CreateAndPopulate (root, dailyCampaignPeriodTOs[i]);
		        }
		    }

		    // Same embedded build with shorter local names: tos is the TO array and toso is its
		    // length.
		    var tos = globalsTO.termsOfServiceLink;
			if (tos != null) {
				int toso = tos.Length;
				termsOfServiceLink = new EnvironmentString[toso];
				for (int i = 0; i < toso; i++) {
					termsOfServiceLink[i] = EnvironmentString.CreateAndPopulate (root, tos[i]);
				}
			}

			// The EnvironmentLong arrays close pass one; everything after them works on stubs and
			// root lookups.
			var tempProjectWarmUpTimeTOs = globalsTO.tempProjectWarmUpTime;
			if(tempProjectWarmUpTimeTOs != null) {
				int tempProjectWarmUpTimeCount = tempProjectWarmUpTimeTOs.Length;
				tempProjectWarmUpTime = new EnvironmentLong[tempProjectWarmUpTimeCount];
				for(int i = 0; i<tempProjectWarmUpTimeCount; i++) {
					tempProjectWarmUpTime[i] = EnvironmentLong.CreateAndPopulate(root, tempProjectWarmUpTimeTOs[i]);
				}
			}

			var tempProjectRampDownTimeTOs = globalsTO.tempProjectRampDownTime;
			if(tempProjectRampDownTimeTOs != null) {
				int tempProjectRampDownTimeCount = tempProjectRampDownTimeTOs.Length;
				tempProjectRampDownTime = new EnvironmentLong[tempProjectRampDownTimeCount];
				for(int i = 0; i<tempProjectRampDownTimeCount; i++) {
					tempProjectRampDownTime[i] = EnvironmentLong.CreateAndPopulate(root, tempProjectRampDownTimeTOs[i]);
				}
			}
		    
		    // Pass two begins: each non-null stub is filled from the matching sub-message of the
		    // TO stored above.
		    if (_friendConfig != null) _friendConfig.Populate (globalsTO.friendConfig);
		    if (_guardianMode != null) _guardianMode.Populate (globalsTO.guardianMode);
		    if (_deviceConfig != null) _deviceConfig.Populate (globalsTO.deviceConfig);
		    // Id arrays are resolved with one lookup per id, keeping length and order. For
		    // example, two titan ids give a two-element array whose element i is
		    // root.GetTitanById(id i). Whatever a lookup returns is stored without a check.
		    var adviserTitanIds = globalsTO.adviserTitans;
		    if (adviserTitanIds != null) {
		        int adviserTitanCount = adviserTitanIds.Length;
		        adviserTitans = new TitanTemplate[adviserTitanCount];
		        for (int i = 0; i < adviserTitanCount; i++) {
		            adviserTitans[i] = root.GetTitanById (adviserTitanIds[i]);
		        }
		    }
		    var buildingDamageTextureIds = globalsTO.buildingDamageTextures;
		    if (buildingDamageTextureIds != null) {
		        int buildingDamageTextureCount = buildingDamageTextureIds.Length;
		        buildingDamageTextures = new UnityAsset[buildingDamageTextureCount];
		        for (int i = 0; i < buildingDamageTextureCount; i++) {
		            buildingDamageTextures[i] = root.GetUnityAssetById (buildingDamageTextureIds[i]);
		        }
		    }
		    // Filled here rather than where its stub was created, in the Alliance step of pass
		    // one.
		    if (_allianceCreateCost != null) _allianceCreateCost.Populate (globalsTO.allianceCreateCost);
		    var preloadAssetIds = globalsTO.preloadAssets;
		    if (preloadAssetIds != null) {
		        int preloadAssetCount = preloadAssetIds.Length;
		        preloadAssets = new UnityAsset[preloadAssetCount];
		        for (int i = 0; i < preloadAssetCount; i++) {
		            preloadAssets[i] = root.GetUnityAssetById (preloadAssetIds[i]);
		        }
		    }
		    // Building templates come from root.GetBuildingById, following the same null and empty
		    // rules as the asset list above.
		    var preloadBuildingIds = globalsTO.preloadBuildings;
		    if (preloadBuildingIds != null) {
		        int preloadBuildingCount = preloadBuildingIds.Length;
		        preloadBuildings = new BuildingTemplate[preloadBuildingCount];
		        for (int i = 0; i < preloadBuildingCount; i++) {
		            preloadBuildings[i] = root.GetBuildingById (preloadBuildingIds[i]);
		        }
		    }
		    if (_troopDonationReqSkipPrice != null) _troopDonationReqSkipPrice.Populate (globalsTO.troopDonationReqSkipPrice);
		    // Campaign ids resolve through root.GetDailyCampaignById, separately from the period
		    // array built in pass one.
		    var dailyCampaignIds = globalsTO.dailyCampaigns;
		    if (dailyCampaignIds != null) {
		        int dailyCampaignCount = dailyCampaignIds.Length;
		        dailyCampaigns = new DailyCampaign[dailyCampaignCount];
		        for (int i = 0; i < dailyCampaignCount; i++) {
		            dailyCampaigns[i] = root.GetDailyCampaignById (dailyCampaignIds[i]);
		        }
			}
			
			// The tutorial bundle lists end the method. Both resolve ids through
			// root.GetUnityAssetBundleById and follow the same null and empty rules as the other
			// id arrays.
			var preTutorialBundleIds = globalsTO.preTutorialBundles;
			if (preTutorialBundleIds != null) {
				int preTutorialBundleCount = preTutorialBundleIds.Length;
				preTutorialBundles = new UnityAssetBundle[preTutorialBundleCount];
				for (int i = 0; i < preTutorialBundleCount; i++) {
					preTutorialBundles[i] = root.GetUnityAssetBundleById (preTutorialBundleIds[i]);
				}
			}
			
			var postTutorialBundleIds = globalsTO.postTutorialBundles;
			if (postTutorialBundleIds != null) {
				int postTutorialBundleCount = postTutorialBundleIds.Length;
				postTutorialBundles = new UnityAssetBundle[postTutorialBundleCount];
				for (int i = 0; i < postTutorialBundleCount; i++) {
					postTutorialBundles[i] = root.GetUnityAssetBundleById (postTutorialBundleIds[i]);
				}
			}
		}
	}
}
