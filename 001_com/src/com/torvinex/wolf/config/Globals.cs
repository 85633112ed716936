using System.ComponentModel;
using JsonFx.Json;
using raksha;

namespace com.torvinex.wolf.config {
	/// <summary>
	/// The game's global settings, GameConfig key 101. Keys 1 to 131 are those of the older
	/// GlobalsTO for the fields both have; the fields only this form has take keys from 140 on.
	/// As in the other records, Write leaves out a value equal to its initialiser, and ReadKey
	/// skips keys it does not know. References to other records are kept as ids and resolved
	/// through GameConfig on first read.
	/// </summary>
	public class Globals : RakshaItem {
		[DefaultValue(null)] public FriendConfig friendConfig;
		[DefaultValue(null)] public GuardianModeConfig guardianMode;
		[DefaultValue(null)] public DeviceConfig deviceConfig;
		[DefaultValue(0)] public int seededGold;
		[DefaultValue(0)] public int seededPlatinum;
		[DefaultValue(0)] public int seededPremium;
		[DefaultValue(0)] public int seededHonour;
		[DefaultValue(0)] public int seededStones;
		[DefaultValue(10)] public int networkBatchSize = 10;
		[DefaultValue(3000)] public int networkFlushInterval = 3000;
		[DefaultValue(6000)] public int networkPollInterval = 6000;
		[DefaultValue(10000)] public int networkConnectInterval = 10000;
		[DefaultValue(3600)] public uint stoneRechargeTimeSeconds = 3600;
		[DefaultValue(3)] public uint stonesCap = 3;
		[DefaultValue(12)] public uint maxPlayerName = 12;
		[DefaultValue(120)] public uint maxAllianceComment = 120;
		[DefaultValue(600)] public int resumeRestartAfterSecs = 600;
		[DefaultValue(16)] public uint maxAllianceName = 16;
		public string[] adviserTitans_id = new string[0];
		private TitanTemplate[] _adviserTitans;
		public string[] lodLowModels = new string[0];
		[DefaultValue(30)] public uint targetFrameRate = 30;
		[DefaultValue(0)] public uint minDiamondConfirmation;
		public string[] chatBBCodeChannels = new string[0];
		public ResBarVisibility[] resBarVisibility = new ResBarVisibility[0];
		[DefaultValue(50)] public int forceQuitAfterErrorCount = 50;
		[DefaultValue(0f)] public float timeSkipWeek;
		[DefaultValue(0f)] public float timeSkipDay;
		[DefaultValue(0f)] public float timeSkipHour;
		[DefaultValue(0f)] public float timeSkipMin;
		[DefaultValue(0f)] public float timeSkipFreeSecs;
		[DefaultValue(0f)] public float costToBuyGoldBase;
		[DefaultValue(0f)] public float costToBuyGoldCo;
		[DefaultValue(0f)] public float costToBuyPlatinumBase;
		[DefaultValue(0f)] public float costToBuyPlatinumCo;
		[DefaultValue(33f)] public float costToBuyAStone = 33f;
		[DefaultValue("")] public string buildingStarted_id = string.Empty;
		private UnityAsset _buildingStarted;
		[DefaultValue("")] public string buildingFinished_id = string.Empty;
		private UnityAsset _buildingFinished;
		[DefaultValue("")] public string buildingDestroyed_id = string.Empty;
		private UnityAsset _buildingDestroyed;
		[DefaultValue("")] public string troopDamage_id = string.Empty;
		private UnityAsset _troopDamage;
		[DefaultValue("")] public string troopDamagePool_id = string.Empty;
		private AssetPoolConfig _troopDamagePool;
		[DefaultValue("")] public string buildingDamage_id = string.Empty;
		private UnityAsset _buildingDamage;
		[DefaultValue("")] public string buildingDamagePool_id = string.Empty;
		private AssetPoolConfig _buildingDamagePool;
		public BuildingBaseplate[] buildingBaseplates = new BuildingBaseplate[0];
		[DefaultValue("")] public string buildingMaterial_id = string.Empty;
		private UnityAsset _buildingMaterial;
		[DefaultValue(null)] public Resource allianceCreateCost;
		[DefaultValue(0)] public uint allianceMaxMembers;
		[DefaultValue("")] public string allianceCreatorRole_id = string.Empty;
		private AllianceRole _allianceCreatorRole;
		[DefaultValue("")] public string allianceDefaultRole_id = string.Empty;
		private AllianceRole _allianceDefaultRole;
		[DefaultValue(10)] public uint allianceWarMinMembers = 10;
		[DefaultValue(10)] public int initAdvisorTitanLevel = 10;
		[DefaultValue("")] public string abTestTrackerName1 = string.Empty;
		[DefaultValue("")] public string abTestTrackerGroup1 = string.Empty;
		[DefaultValue("")] public string abTestTrackerName2 = string.Empty;
		[DefaultValue("")] public string abTestTrackerGroup2 = string.Empty;
		[DefaultValue("")] public string abTestTrackerName3 = string.Empty;
		[DefaultValue("")] public string abTestTrackerGroup3 = string.Empty;
		[DefaultValue("")] public string abTestTrackerName4 = string.Empty;
		[DefaultValue("")] public string abTestTrackerGroup4 = string.Empty;
		[DefaultValue(0)] public uint abTestTrackerTutorialGroup;
		[DefaultValue(0)] public uint eliteModeHonourThreshold;
		[DefaultValue(120)] public uint gameCenterLoginTimeoutWithoutCintaSeconds = 120;
		[DefaultValue(5)] public uint gameCenterLoginTimeoutWithCintaSeconds = 5;
		[DefaultValue(10)] public int initialFreeBattleStoneTopups = 10;
		public BaseAction[] battleBtnNeedsUnwrapAction = new BaseAction[0];
		public EnvironmentString[] feedbackEmail = new EnvironmentString[0];
		public float[] memberLastActivityThresholdsMins = new float[0];
		[DefaultValue("")] public string projectSelectedPrefab_id = string.Empty;
		private UnityAsset _projectSelectedPrefab;
		public EnvironmentString[] feedbackSubject = new EnvironmentString[0];
		public EnvironmentString[] feedbackBody = new EnvironmentString[0];
		[DefaultValue("")] public string warOutpostSelectedPrefab_id = string.Empty;
		private UnityAsset _warOutpostSelectedPrefab;
		public string[] preloadAssets_id = new string[0];
		private UnityAsset[] _preloadAssets;
		public string[] preloadBuildings_id = new string[0];
		private BuildingTemplate[] _preloadBuildings;
		[DefaultValue(0)] public uint troopDonationReqCooldownSeconds;
		[DefaultValue(null)] public Resource troopDonationReqSkipPrice;
		public string[] lodBlurUnsupportedDevices = new string[0];
		public string[] lodUltraDevices = new string[0];
		[DefaultValue(255)] public uint maxChatMessageLength = 255;
		[DefaultValue(0)] public int rateGameCastleLevel;
		[DefaultValue(0)] public int rateGameBattleCount;
		public EnvironmentString[] rateGameLink = new EnvironmentString[0];
		[DefaultValue(2)] public uint minPlayerName = 2;
		[DefaultValue(2)] public uint minAllianceName = 2;
		[DefaultValue(79200)] public int dailyRewardPeriod = 79200;
		public EnvironmentInt[] dailyRewardPeriods = new EnvironmentInt[0];
		[DefaultValue(10f)] public float costToBuyGoldFactor = 10f;
		[DefaultValue(-1f)] public float costToBuyGoldModifier = -1f;
		[DefaultValue(10f)] public float costToBuyPlatinumFactor = 10f;
		[DefaultValue(2f)] public float costToBuyPlatinumModifier = 2f;
		public EnvironmentInt[] dailyCampaignPeriods = new EnvironmentInt[0];
		public string[] dailyCampaigns_id = new string[0];
		private DailyCampaign[] _dailyCampaigns;
		[DefaultValue(0)] public uint dailyCampaignNodes;
		public EnvironmentString[] termsOfServiceLink = new EnvironmentString[0];
		public RewardSourceType[] claimGoldInsteadOfStash = new RewardSourceType[0];
		[DefaultValue(60)] public uint maxMinutesForTimeLimitedBundleNotification = 60;
		[DefaultValue("")] public string facebookPermissionString = string.Empty;
		[DefaultValue("")] public string facebookFriendQueryString = string.Empty;
		[DefaultValue(false)] public bool allowChestDialgoCustomBackground;
		[DefaultValue(false)] public bool allowEntityEffectsToUseParentCastingModifier;
		public AndroidPermission[] androidPermissions = new AndroidPermission[0];
		[DefaultValue(false)] public bool astralisTempleEnabled;
		[DefaultValue(null)] public BaseReward astraliteBaseReward;
		[DefaultValue(0)] public uint astraliteCap;
		[DefaultValue(0)] public int battleResultDebugLengthLimit;
		[DefaultValue("")] public string beaconDefaultColour = string.Empty;
		[DefaultValue("")] public string campaignMapUI_id = string.Empty;
		private UnityAsset _campaignMapUI;
		[DefaultValue("")] public string canSkipChestOpeningRequirement_id = string.Empty;
		private RequirementTemplate _canSkipChestOpeningRequirement;
		[DefaultValue(null)] public BaseReward cappedMithrilReward;
		[DefaultValue("")] public string chatRequirement_id = string.Empty;
		private RequirementTemplate _chatRequirement;
		[DefaultValue(false)] public bool clearTheLastFoundTargetWhenSearchingForANewTarget;
		[DefaultValue("")] public string defaultCampaignMapNode_id = string.Empty;
		private UnityAsset _defaultCampaignMapNode;
		[DefaultValue(0)] public int defaultNumberOfPrestigesAllowed;
		[DefaultValue("")] public string defaultTitanSuppressionConfig_id = string.Empty;
		private TitanSuppressionConfig _defaultTitanSuppressionConfig;
		[DefaultValue("")] public string defaultWarMapNode_id = string.Empty;
		private UnityAsset _defaultWarMapNode;
		[DefaultValue(false)] public bool defenseReportingDialogRedesign;
		public string[] disabledSlashCommands = new string[0];
		[DefaultValue(false)] public bool dontAllowRandomNumbersWhilstLoadingTileWorld;
		public string[] dontBatchWallModels = new string[0];
		public DuplicateTitanCurrencyClaimMode[] duplicateTitanCurrencyClaimModes = new DuplicateTitanCurrencyClaimMode[0];
		[DefaultValue(false)] public bool enableGlobalTroopEffectTags;
		[DefaultValue("")] public string freeBattlestoneTopupRequirement_id = string.Empty;
		private RequirementTemplate _freeBattlestoneTopupRequirement;
		[DefaultValue(false)] public bool gearComplicatedSpellFixCodeEnabled;
		[DefaultValue(false)] public bool gearUsesPercentageOfSpellDamageProductionRatherThanAdding;
		[DefaultValue(false)] public bool gearWithSpellDamageProdutionMultiplyAdditiveByGear;
		public string[] latencyRPCNamesToReport = new string[0];
		public EnvironmentSeconds[] liveBundlePopupIntervalSeconds = new EnvironmentSeconds[0];
		[DefaultValue("")] public string liveBundlePopupRequirement_id = string.Empty;
		private RequirementTemplate _liveBundlePopupRequirement;
		[DefaultValue(false)] public bool logBoostsUsedInformation;
		[DefaultValue(false)] public bool logDailyCampaignInformation;
		[DefaultValue(0f)] public float materialMatchBonus;
		[DefaultValue(0)] public int maxActiveTimeLimitedItems;
		[DefaultValue(0)] public uint maxSendRecruitmentMessageLength;
		[DefaultValue(0)] public int minSendDelayAfterResponseMs;
		public string[] mithrilBasePlateLayers_id = new string[0];
		private UnityAsset[] _mithrilBasePlateLayers;
		[DefaultValue(0)] public int mithrilCap;
		[DefaultValue(0)] public int mithrilClearBuyCost;
		public int[] pointsEventBuyMultiples = new int[0];
		public PrestigeForElement[] prestigeForElement = new PrestigeForElement[0];
		public PrestigeDuration[] prestigingDurations = new PrestigeDuration[0];
		public EnvironmentString[] privacyPolicyLink = new EnvironmentString[0];
		[DefaultValue(0)] public int recruitButtonMinCastleLevel;
		public RewardSubscriptionIntervalMapping[] rewardSubscriptionIntervalMappings = new RewardSubscriptionIntervalMapping[0];
		[DefaultValue(false)] public bool searchAllTroopAbilitiesForTarget;
		[DefaultValue(false)] public bool showAllAstraliteOnChests;
		[DefaultValue(false)] public bool showBeastExpiredDialog;
		[DefaultValue(false)] public bool showGdprDialog;
		[DefaultValue(false)] public bool showNextBattleButton;
		[DefaultValue(false)] public bool showQuantityOnAstraliteChests;
		[DefaultValue("")] public string showTitanGearButtonRequirement_id = string.Empty;
		private RequirementTemplate _showTitanGearButtonRequirement;
		[DefaultValue(null)] public IntRange spellLevelRange;
		public RewardSourceType[] stashBattleStonesInsteadOfClaim = new RewardSourceType[0];
		[DefaultValue("")] public string statForResourceDrop_id = string.Empty;
		[DefaultValue(0)] public int timeBeforeInitialVideoAdRequest;
		[DefaultValue(0)] public int timeTilRerequestVideoAdAfterFail;
		[DefaultValue(0)] public int titanBrowseCompactMinTitans;
		[DefaultValue(null)] public BaseReward titanPrestigeResetCost;
		[DefaultValue("")] public string titanRarityForPrestiging_id = string.Empty;
		private Rarity _titanRarityForPrestiging;
		public BattleType[] titanSuppressionBattleModes = new BattleType[0];
		[DefaultValue(false)] public bool uiSafeRegions;
		[DefaultValue(false)] public bool updateTitanGearForDailyCampaigns;
		[DefaultValue("")] public string warMapUI_id = string.Empty;
		private UnityAsset _warMapUI;
		[DefaultValue("start0")] public string startVillage = "start0";
		public TimedThemeGameConfig[] timedThemes = new TimedThemeGameConfig[0];

		public Globals() {}
		public Globals(RakshaRoot root) : base(root) {}

		[JsonIgnore]
		public TitanTemplate[] adviserTitans {
			get {
				if (_adviserTitans == null) {
					_adviserTitans = GetDb<GameConfig>().GetTitansList(adviserTitans_id);
				}
				return _adviserTitans;
			}
		}

		[JsonIgnore]
		public UnityAsset buildingStarted {
			get {
				if (_IsPropertyDirty(_buildingStarted, buildingStarted_id)) {
					_buildingStarted = GetDb<GameConfig>().GetUnityAssetById(buildingStarted_id);
				}
				return _buildingStarted;
			}
		}

		[JsonIgnore]
		public UnityAsset buildingFinished {
			get {
				if (_IsPropertyDirty(_buildingFinished, buildingFinished_id)) {
					_buildingFinished = GetDb<GameConfig>().GetUnityAssetById(buildingFinished_id);
				}
				return _buildingFinished;
			}
		}

		[JsonIgnore]
		public UnityAsset buildingDestroyed {
			get {
				if (_IsPropertyDirty(_buildingDestroyed, buildingDestroyed_id)) {
					_buildingDestroyed = GetDb<GameConfig>().GetUnityAssetById(buildingDestroyed_id);
				}
				return _buildingDestroyed;
			}
		}

		[JsonIgnore]
		public UnityAsset troopDamage {
			get {
				if (_IsPropertyDirty(_troopDamage, troopDamage_id)) {
					_troopDamage = GetDb<GameConfig>().GetUnityAssetById(troopDamage_id);
				}
				return _troopDamage;
			}
		}

		[JsonIgnore]
		public AssetPoolConfig troopDamagePool {
			get {
				if (_IsPropertyDirty(_troopDamagePool, troopDamagePool_id)) {
					_troopDamagePool = GetDb<GameConfig>().GetPoolById(troopDamagePool_id);
				}
				return _troopDamagePool;
			}
		}

		[JsonIgnore]
		public UnityAsset buildingDamage {
			get {
				if (_IsPropertyDirty(_buildingDamage, buildingDamage_id)) {
					_buildingDamage = GetDb<GameConfig>().GetUnityAssetById(buildingDamage_id);
				}
				return _buildingDamage;
			}
		}

		[JsonIgnore]
		public AssetPoolConfig buildingDamagePool {
			get {
				if (_IsPropertyDirty(_buildingDamagePool, buildingDamagePool_id)) {
					_buildingDamagePool = GetDb<GameConfig>().GetPoolById(buildingDamagePool_id);
				}
				return _buildingDamagePool;
			}
		}

		[JsonIgnore]
		public UnityAsset buildingMaterial {
			get {
				if (_IsPropertyDirty(_buildingMaterial, buildingMaterial_id)) {
					_buildingMaterial = GetDb<GameConfig>().GetUnityAssetById(buildingMaterial_id);
				}
				return _buildingMaterial;
			}
		}

		[JsonIgnore]
		public AllianceRole allianceCreatorRole {
			get {
				if (_IsPropertyDirty(_allianceCreatorRole, allianceCreatorRole_id)) {
					_allianceCreatorRole = GetDb<GameConfig>().GetAllianceRoleConfigById(allianceCreatorRole_id);
				}
				return _allianceCreatorRole;
			}
		}

		[JsonIgnore]
		public AllianceRole allianceDefaultRole {
			get {
				if (_IsPropertyDirty(_allianceDefaultRole, allianceDefaultRole_id)) {
					_allianceDefaultRole = GetDb<GameConfig>().GetAllianceRoleConfigById(allianceDefaultRole_id);
				}
				return _allianceDefaultRole;
			}
		}

		[JsonIgnore]
		public UnityAsset projectSelectedPrefab {
			get {
				if (_IsPropertyDirty(_projectSelectedPrefab, projectSelectedPrefab_id)) {
					_projectSelectedPrefab = GetDb<GameConfig>().GetUnityAssetById(projectSelectedPrefab_id);
				}
				return _projectSelectedPrefab;
			}
		}

		[JsonIgnore]
		public UnityAsset warOutpostSelectedPrefab {
			get {
				if (_IsPropertyDirty(_warOutpostSelectedPrefab, warOutpostSelectedPrefab_id)) {
					_warOutpostSelectedPrefab = GetDb<GameConfig>().GetUnityAssetById(warOutpostSelectedPrefab_id);
				}
				return _warOutpostSelectedPrefab;
			}
		}

		[JsonIgnore]
		public UnityAsset[] preloadAssets {
			get {
				if (_preloadAssets == null) {
					_preloadAssets = GetDb<GameConfig>().GetUnityAssetsList(preloadAssets_id);
				}
				return _preloadAssets;
			}
		}

		[JsonIgnore]
		public BuildingTemplate[] preloadBuildings {
			get {
				if (_preloadBuildings == null) {
					_preloadBuildings = GetDb<GameConfig>().GetBuildingsList(preloadBuildings_id);
				}
				return _preloadBuildings;
			}
		}

		[JsonIgnore]
		public DailyCampaign[] dailyCampaigns {
			get {
				if (_dailyCampaigns == null) {
					_dailyCampaigns = GetDb<GameConfig>().GetDailyCampaignsList(dailyCampaigns_id);
				}
				return _dailyCampaigns;
			}
		}

		[JsonIgnore]
		public UnityAsset campaignMapUI {
			get {
				if (_IsPropertyDirty(_campaignMapUI, campaignMapUI_id)) {
					_campaignMapUI = GetDb<GameConfig>().GetUnityAssetById(campaignMapUI_id);
				}
				return _campaignMapUI;
			}
		}

		[JsonIgnore]
		public RequirementTemplate canSkipChestOpeningRequirement {
			get {
				if (_IsPropertyDirty(_canSkipChestOpeningRequirement, canSkipChestOpeningRequirement_id)) {
					_canSkipChestOpeningRequirement = GetDb<GameConfig>().GetRequirementById(canSkipChestOpeningRequirement_id);
				}
				return _canSkipChestOpeningRequirement;
			}
		}

		[JsonIgnore]
		public RequirementTemplate chatRequirement {
			get {
				if (_IsPropertyDirty(_chatRequirement, chatRequirement_id)) {
					_chatRequirement = GetDb<GameConfig>().GetRequirementById(chatRequirement_id);
				}
				return _chatRequirement;
			}
		}

		[JsonIgnore]
		public UnityAsset defaultCampaignMapNode {
			get {
				if (_IsPropertyDirty(_defaultCampaignMapNode, defaultCampaignMapNode_id)) {
					_defaultCampaignMapNode = GetDb<GameConfig>().GetUnityAssetById(defaultCampaignMapNode_id);
				}
				return _defaultCampaignMapNode;
			}
		}

		[JsonIgnore]
		public TitanSuppressionConfig defaultTitanSuppressionConfig {
			get {
				if (_IsPropertyDirty(_defaultTitanSuppressionConfig, defaultTitanSuppressionConfig_id)) {
					_defaultTitanSuppressionConfig = GetDb<GameConfig>().GetTitanSuppressionById(defaultTitanSuppressionConfig_id);
				}
				return _defaultTitanSuppressionConfig;
			}
		}

		[JsonIgnore]
		public UnityAsset defaultWarMapNode {
			get {
				if (_IsPropertyDirty(_defaultWarMapNode, defaultWarMapNode_id)) {
					_defaultWarMapNode = GetDb<GameConfig>().GetUnityAssetById(defaultWarMapNode_id);
				}
				return _defaultWarMapNode;
			}
		}

		[JsonIgnore]
		public RequirementTemplate freeBattlestoneTopupRequirement {
			get {
				if (_IsPropertyDirty(_freeBattlestoneTopupRequirement, freeBattlestoneTopupRequirement_id)) {
					_freeBattlestoneTopupRequirement = GetDb<GameConfig>().GetRequirementById(freeBattlestoneTopupRequirement_id);
				}
				return _freeBattlestoneTopupRequirement;
			}
		}

		[JsonIgnore]
		public RequirementTemplate liveBundlePopupRequirement {
			get {
				if (_IsPropertyDirty(_liveBundlePopupRequirement, liveBundlePopupRequirement_id)) {
					_liveBundlePopupRequirement = GetDb<GameConfig>().GetRequirementById(liveBundlePopupRequirement_id);
				}
				return _liveBundlePopupRequirement;
			}
		}

		[JsonIgnore]
		public UnityAsset[] mithrilBasePlateLayers {
			get {
				if (_mithrilBasePlateLayers == null) {
					_mithrilBasePlateLayers = GetDb<GameConfig>().GetUnityAssetsList(mithrilBasePlateLayers_id);
				}
				return _mithrilBasePlateLayers;
			}
		}

		[JsonIgnore]
		public RequirementTemplate showTitanGearButtonRequirement {
			get {
				if (_IsPropertyDirty(_showTitanGearButtonRequirement, showTitanGearButtonRequirement_id)) {
					_showTitanGearButtonRequirement = GetDb<GameConfig>().GetRequirementById(showTitanGearButtonRequirement_id);
				}
				return _showTitanGearButtonRequirement;
			}
		}

		[JsonIgnore]
		public Rarity titanRarityForPrestiging {
			get {
				if (_IsPropertyDirty(_titanRarityForPrestiging, titanRarityForPrestiging_id)) {
					_titanRarityForPrestiging = GetDb<GameConfig>().GetRarityById(titanRarityForPrestiging_id);
				}
				return _titanRarityForPrestiging;
			}
		}

		[JsonIgnore]
		public UnityAsset warMapUI {
			get {
				if (_IsPropertyDirty(_warMapUI, warMapUI_id)) {
					_warMapUI = GetDb<GameConfig>().GetUnityAssetById(warMapUI_id);
				}
				return _warMapUI;
			}
		}

		protected override void ReadKey(int _key, ProtoInput _input) {
			switch (_key) {
				case 1: friendConfig = (FriendConfig)_input.ReadObject(typeof(FriendConfig)); break;
				case 2: guardianMode = (GuardianModeConfig)_input.ReadObject(typeof(GuardianModeConfig)); break;
				case 3: deviceConfig = (DeviceConfig)_input.ReadObject(typeof(DeviceConfig)); break;
				case 4: seededGold = _input.ReadIntZ(); break;
				case 5: seededPlatinum = _input.ReadIntZ(); break;
				case 6: seededPremium = _input.ReadIntZ(); break;
				case 7: seededHonour = _input.ReadIntZ(); break;
				case 8: seededStones = _input.ReadIntZ(); break;
				case 9: networkBatchSize = _input.ReadIntZ(); break;
				case 10: networkFlushInterval = _input.ReadIntZ(); break;
				case 11: networkPollInterval = _input.ReadIntZ(); break;
				case 12: networkConnectInterval = _input.ReadIntZ(); break;
				case 14: stoneRechargeTimeSeconds = _input.ReadUint(); break;
				case 15: stonesCap = _input.ReadUint(); break;
				case 17: maxPlayerName = _input.ReadUint(); break;
				case 18: maxAllianceComment = _input.ReadUint(); break;
				case 19: resumeRestartAfterSecs = _input.ReadIntZ(); break;
				case 20: maxAllianceName = _input.ReadUint(); break;
				case 21: adviserTitans_id = _input.ReadStrings(); _adviserTitans = null; break;
				case 23: lodLowModels = _input.ReadStrings(); break;
				case 25: targetFrameRate = _input.ReadUint(); break;
				case 26: minDiamondConfirmation = _input.ReadUint(); break;
				case 27: chatBBCodeChannels = _input.ReadStrings(); break;
				case 28: resBarVisibility = (ResBarVisibility[])_input.ReadObjects(typeof(ResBarVisibility)); break;
				case 31: forceQuitAfterErrorCount = _input.ReadIntZ(); break;
				case 32: timeSkipWeek = _input.ReadFloat(); break;
				case 33: timeSkipDay = _input.ReadFloat(); break;
				case 34: timeSkipHour = _input.ReadFloat(); break;
				case 35: timeSkipMin = _input.ReadFloat(); break;
				case 36: timeSkipFreeSecs = _input.ReadFloat(); break;
				case 37: costToBuyGoldBase = _input.ReadFloat(); break;
				case 38: costToBuyGoldCo = _input.ReadFloat(); break;
				case 39: costToBuyPlatinumBase = _input.ReadFloat(); break;
				case 40: costToBuyPlatinumCo = _input.ReadFloat(); break;
				case 41: costToBuyAStone = _input.ReadFloat(); break;
				case 42: buildingStarted_id = _input.ReadString(); break;
				case 43: buildingFinished_id = _input.ReadString(); break;
				case 44: buildingDestroyed_id = _input.ReadString(); break;
				case 45: troopDamage_id = _input.ReadString(); break;
				case 46: troopDamagePool_id = _input.ReadString(); break;
				case 47: buildingDamage_id = _input.ReadString(); break;
				case 48: buildingDamagePool_id = _input.ReadString(); break;
				case 51: buildingBaseplates = (BuildingBaseplate[])_input.ReadObjects(typeof(BuildingBaseplate)); break;
				case 52: buildingMaterial_id = _input.ReadString(); break;
				case 53: allianceCreateCost = (Resource)_input.ReadObject(typeof(Resource)); break;
				case 54: allianceMaxMembers = _input.ReadUint(); break;
				case 58: allianceCreatorRole_id = _input.ReadString(); break;
				case 59: allianceDefaultRole_id = _input.ReadString(); break;
				case 63: allianceWarMinMembers = _input.ReadUint(); break;
				case 65: initAdvisorTitanLevel = _input.ReadIntZ(); break;
				case 69: abTestTrackerName1 = _input.ReadString(); break;
				case 70: abTestTrackerGroup1 = _input.ReadString(); break;
				case 71: abTestTrackerName2 = _input.ReadString(); break;
				case 72: abTestTrackerGroup2 = _input.ReadString(); break;
				case 73: abTestTrackerName3 = _input.ReadString(); break;
				case 74: abTestTrackerGroup3 = _input.ReadString(); break;
				case 75: abTestTrackerName4 = _input.ReadString(); break;
				case 76: abTestTrackerGroup4 = _input.ReadString(); break;
				case 77: abTestTrackerTutorialGroup = _input.ReadUint(); break;
				case 78: eliteModeHonourThreshold = _input.ReadUint(); break;
				case 79: gameCenterLoginTimeoutWithoutCintaSeconds = _input.ReadUint(); break;
				case 80: gameCenterLoginTimeoutWithCintaSeconds = _input.ReadUint(); break;
				case 81: initialFreeBattleStoneTopups = _input.ReadIntZ(); break;
				case 82: battleBtnNeedsUnwrapAction = (BaseAction[])_input.ReadObjects(typeof(BaseAction), BaseAction.ReadAndCreate); break;
				case 89: feedbackEmail = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString)); break;
				case 90: memberLastActivityThresholdsMins = _input.ReadFloats(); break;
				case 91: projectSelectedPrefab_id = _input.ReadString(); break;
				case 92: feedbackSubject = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString)); break;
				case 93: feedbackBody = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString)); break;
				case 94: warOutpostSelectedPrefab_id = _input.ReadString(); break;
				case 95: preloadAssets_id = _input.ReadStrings(); _preloadAssets = null; break;
				case 96: preloadBuildings_id = _input.ReadStrings(); _preloadBuildings = null; break;
				case 97: troopDonationReqCooldownSeconds = _input.ReadUint(); break;
				case 98: troopDonationReqSkipPrice = (Resource)_input.ReadObject(typeof(Resource)); break;
				case 100: lodBlurUnsupportedDevices = _input.ReadStrings(); break;
				case 101: lodUltraDevices = _input.ReadStrings(); break;
				case 102: maxChatMessageLength = _input.ReadUint(); break;
				case 107: rateGameCastleLevel = _input.ReadIntZ(); break;
				case 108: rateGameBattleCount = _input.ReadIntZ(); break;
				case 109: rateGameLink = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString)); break;
				case 110: minPlayerName = _input.ReadUint(); break;
				case 111: minAllianceName = _input.ReadUint(); break;
				case 114: dailyRewardPeriod = _input.ReadIntZ(); break;
				case 115: dailyRewardPeriods = (EnvironmentInt[])_input.ReadObjects(typeof(EnvironmentInt)); break;
				case 117: costToBuyGoldFactor = _input.ReadFloat(); break;
				case 118: costToBuyGoldModifier = _input.ReadFloat(); break;
				case 119: costToBuyPlatinumFactor = _input.ReadFloat(); break;
				case 120: costToBuyPlatinumModifier = _input.ReadFloat(); break;
				case 121: dailyCampaignPeriods = (EnvironmentInt[])_input.ReadObjects(typeof(EnvironmentInt)); break;
				case 122: dailyCampaigns_id = _input.ReadStrings(); _dailyCampaigns = null; break;
				case 124: dailyCampaignNodes = _input.ReadUint(); break;
				case 127: termsOfServiceLink = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString)); break;
				case 128:
					uint[] valclaimGoldInsteadOfStash = _input.ReadUints();
					claimGoldInsteadOfStash = new RewardSourceType[valclaimGoldInsteadOfStash.Length];
					for (int i = 0; i < valclaimGoldInsteadOfStash.Length; i++) claimGoldInsteadOfStash[i] = (RewardSourceType)(int)valclaimGoldInsteadOfStash[i];
					break;
				case 129: maxMinutesForTimeLimitedBundleNotification = _input.ReadUint(); break;
				case 130: facebookPermissionString = _input.ReadString(); break;
				case 131: facebookFriendQueryString = _input.ReadString(); break;
				case 140: allowChestDialgoCustomBackground = _input.ReadBool(); break;
				case 141: allowEntityEffectsToUseParentCastingModifier = _input.ReadBool(); break;
				case 142: androidPermissions = (AndroidPermission[])_input.ReadObjects(typeof(AndroidPermission)); break;
				case 143: astralisTempleEnabled = _input.ReadBool(); break;
				case 144: astraliteBaseReward = BaseReward.ReadAndCreate(_input); break;
				case 145: astraliteCap = _input.ReadUint(); break;
				case 146: battleResultDebugLengthLimit = _input.ReadIntZ(); break;
				case 147: beaconDefaultColour = _input.ReadString(); break;
				case 148: campaignMapUI_id = _input.ReadString(); break;
				case 149: canSkipChestOpeningRequirement_id = _input.ReadString(); break;
				case 150: cappedMithrilReward = BaseReward.ReadAndCreate(_input); break;
				case 151: chatRequirement_id = _input.ReadString(); break;
				case 152: clearTheLastFoundTargetWhenSearchingForANewTarget = _input.ReadBool(); break;
				case 153: defaultCampaignMapNode_id = _input.ReadString(); break;
				case 154: defaultNumberOfPrestigesAllowed = _input.ReadIntZ(); break;
				case 155: defaultTitanSuppressionConfig_id = _input.ReadString(); break;
				case 156: defaultWarMapNode_id = _input.ReadString(); break;
				case 157: defenseReportingDialogRedesign = _input.ReadBool(); break;
				case 158: disabledSlashCommands = _input.ReadStrings(); break;
				case 159: dontAllowRandomNumbersWhilstLoadingTileWorld = _input.ReadBool(); break;
				case 160: dontBatchWallModels = _input.ReadStrings(); break;
				case 161: duplicateTitanCurrencyClaimModes = (DuplicateTitanCurrencyClaimMode[])_input.ReadObjects(typeof(DuplicateTitanCurrencyClaimMode)); break;
				case 162: enableGlobalTroopEffectTags = _input.ReadBool(); break;
				case 163: freeBattlestoneTopupRequirement_id = _input.ReadString(); break;
				case 164: gearComplicatedSpellFixCodeEnabled = _input.ReadBool(); break;
				case 165: gearUsesPercentageOfSpellDamageProductionRatherThanAdding = _input.ReadBool(); break;
				case 166: gearWithSpellDamageProdutionMultiplyAdditiveByGear = _input.ReadBool(); break;
				case 167: latencyRPCNamesToReport = _input.ReadStrings(); break;
				case 168: liveBundlePopupIntervalSeconds = (EnvironmentSeconds[])_input.ReadObjects(typeof(EnvironmentSeconds)); break;
				case 169: liveBundlePopupRequirement_id = _input.ReadString(); break;
				case 170: logBoostsUsedInformation = _input.ReadBool(); break;
				case 171: logDailyCampaignInformation = _input.ReadBool(); break;
				case 172: materialMatchBonus = _input.ReadFloat(); break;
				case 173: maxActiveTimeLimitedItems = _input.ReadIntZ(); break;
				case 174: maxSendRecruitmentMessageLength = _input.ReadUint(); break;
				case 175: minSendDelayAfterResponseMs = _input.ReadIntZ(); break;
				case 176: mithrilBasePlateLayers_id = _input.ReadStrings(); _mithrilBasePlateLayers = null; break;
				case 177: mithrilCap = _input.ReadIntZ(); break;
				case 178: mithrilClearBuyCost = _input.ReadIntZ(); break;
				case 179: pointsEventBuyMultiples = _input.ReadIntsZ(); break;
				case 180: prestigeForElement = (PrestigeForElement[])_input.ReadObjects(typeof(PrestigeForElement)); break;
				case 181: prestigingDurations = (PrestigeDuration[])_input.ReadObjects(typeof(PrestigeDuration)); break;
				case 182: privacyPolicyLink = (EnvironmentString[])_input.ReadObjects(typeof(EnvironmentString)); break;
				case 183: recruitButtonMinCastleLevel = _input.ReadIntZ(); break;
				case 184: rewardSubscriptionIntervalMappings = (RewardSubscriptionIntervalMapping[])_input.ReadObjects(typeof(RewardSubscriptionIntervalMapping)); break;
				case 185: searchAllTroopAbilitiesForTarget = _input.ReadBool(); break;
				case 186: showAllAstraliteOnChests = _input.ReadBool(); break;
				case 187: showBeastExpiredDialog = _input.ReadBool(); break;
				case 188: showGdprDialog = _input.ReadBool(); break;
				case 189: showNextBattleButton = _input.ReadBool(); break;
				case 190: showQuantityOnAstraliteChests = _input.ReadBool(); break;
				case 191: showTitanGearButtonRequirement_id = _input.ReadString(); break;
				case 192: spellLevelRange = (IntRange)_input.ReadObject(typeof(IntRange)); break;
				case 193:
					uint[] valstashBattleStonesInsteadOfClaim = _input.ReadUints();
					stashBattleStonesInsteadOfClaim = new RewardSourceType[valstashBattleStonesInsteadOfClaim.Length];
					for (int i = 0; i < valstashBattleStonesInsteadOfClaim.Length; i++) stashBattleStonesInsteadOfClaim[i] = (RewardSourceType)(int)valstashBattleStonesInsteadOfClaim[i];
					break;
				case 194: statForResourceDrop_id = _input.ReadString(); break;
				case 195: timeBeforeInitialVideoAdRequest = _input.ReadIntZ(); break;
				case 196: timeTilRerequestVideoAdAfterFail = _input.ReadIntZ(); break;
				case 197: titanBrowseCompactMinTitans = _input.ReadIntZ(); break;
				case 198: titanPrestigeResetCost = BaseReward.ReadAndCreate(_input); break;
				case 199: titanRarityForPrestiging_id = _input.ReadString(); break;
				case 200:
					uint[] valtitanSuppressionBattleModes = _input.ReadUints();
					titanSuppressionBattleModes = new BattleType[valtitanSuppressionBattleModes.Length];
					for (int i = 0; i < valtitanSuppressionBattleModes.Length; i++) titanSuppressionBattleModes[i] = (BattleType)(int)valtitanSuppressionBattleModes[i];
					break;
				case 201: uiSafeRegions = _input.ReadBool(); break;
				case 202: updateTitanGearForDailyCampaigns = _input.ReadBool(); break;
				case 203: warMapUI_id = _input.ReadString(); break;
				case 204: startVillage = _input.ReadString(); break;
				case 205: timedThemes = (TimedThemeGameConfig[])_input.ReadObjects(typeof(TimedThemeGameConfig)); break;
				default: _input.Skip(); break;
			}
		}

		public override void Write(ProtoOutput _output) {
			if (friendConfig != null) _output.Write(1, friendConfig);
			if (guardianMode != null) _output.Write(2, guardianMode);
			if (deviceConfig != null) _output.Write(3, deviceConfig);
			if (seededGold != 0) _output.WriteZ(4, seededGold);
			if (seededPlatinum != 0) _output.WriteZ(5, seededPlatinum);
			if (seededPremium != 0) _output.WriteZ(6, seededPremium);
			if (seededHonour != 0) _output.WriteZ(7, seededHonour);
			if (seededStones != 0) _output.WriteZ(8, seededStones);
			if (networkBatchSize != 10) _output.WriteZ(9, networkBatchSize);
			if (networkFlushInterval != 3000) _output.WriteZ(10, networkFlushInterval);
			if (networkPollInterval != 6000) _output.WriteZ(11, networkPollInterval);
			if (networkConnectInterval != 10000) _output.WriteZ(12, networkConnectInterval);
			if (stoneRechargeTimeSeconds != 3600) _output.Write(14, stoneRechargeTimeSeconds);
			if (stonesCap != 3) _output.Write(15, stonesCap);
			if (maxPlayerName != 12) _output.Write(17, maxPlayerName);
			if (maxAllianceComment != 120) _output.Write(18, maxAllianceComment);
			if (resumeRestartAfterSecs != 600) _output.WriteZ(19, resumeRestartAfterSecs);
			if (maxAllianceName != 16) _output.Write(20, maxAllianceName);
			if (adviserTitans_id != null && adviserTitans_id.Length > 0) _output.Write(21, adviserTitans_id);
			if (lodLowModels != null && lodLowModels.Length > 0) _output.Write(23, lodLowModels);
			if (targetFrameRate != 30) _output.Write(25, targetFrameRate);
			if (minDiamondConfirmation != 0) _output.Write(26, minDiamondConfirmation);
			if (chatBBCodeChannels != null && chatBBCodeChannels.Length > 0) _output.Write(27, chatBBCodeChannels);
			if (resBarVisibility != null) _output.Write(28, resBarVisibility);
			if (forceQuitAfterErrorCount != 50) _output.WriteZ(31, forceQuitAfterErrorCount);
			if (timeSkipWeek != 0f) _output.Write(32, timeSkipWeek);
			if (timeSkipDay != 0f) _output.Write(33, timeSkipDay);
			if (timeSkipHour != 0f) _output.Write(34, timeSkipHour);
			if (timeSkipMin != 0f) _output.Write(35, timeSkipMin);
			if (timeSkipFreeSecs != 0f) _output.Write(36, timeSkipFreeSecs);
			if (costToBuyGoldBase != 0f) _output.Write(37, costToBuyGoldBase);
			if (costToBuyGoldCo != 0f) _output.Write(38, costToBuyGoldCo);
			if (costToBuyPlatinumBase != 0f) _output.Write(39, costToBuyPlatinumBase);
			if (costToBuyPlatinumCo != 0f) _output.Write(40, costToBuyPlatinumCo);
			if (costToBuyAStone != 33f) _output.Write(41, costToBuyAStone);
			if (!string.IsNullOrEmpty(buildingStarted_id)) _output.Write(42, buildingStarted_id);
			if (!string.IsNullOrEmpty(buildingFinished_id)) _output.Write(43, buildingFinished_id);
			if (!string.IsNullOrEmpty(buildingDestroyed_id)) _output.Write(44, buildingDestroyed_id);
			if (!string.IsNullOrEmpty(troopDamage_id)) _output.Write(45, troopDamage_id);
			if (!string.IsNullOrEmpty(troopDamagePool_id)) _output.Write(46, troopDamagePool_id);
			if (!string.IsNullOrEmpty(buildingDamage_id)) _output.Write(47, buildingDamage_id);
			if (!string.IsNullOrEmpty(buildingDamagePool_id)) _output.Write(48, buildingDamagePool_id);
			if (buildingBaseplates != null) _output.Write(51, buildingBaseplates);
			if (!string.IsNullOrEmpty(buildingMaterial_id)) _output.Write(52, buildingMaterial_id);
			if (allianceCreateCost != null) _output.Write(53, allianceCreateCost);
			if (allianceMaxMembers != 0) _output.Write(54, allianceMaxMembers);
			if (!string.IsNullOrEmpty(allianceCreatorRole_id)) _output.Write(58, allianceCreatorRole_id);
			if (!string.IsNullOrEmpty(allianceDefaultRole_id)) _output.Write(59, allianceDefaultRole_id);
			if (allianceWarMinMembers != 10) _output.Write(63, allianceWarMinMembers);
			if (initAdvisorTitanLevel != 10) _output.WriteZ(65, initAdvisorTitanLevel);
			if (!string.IsNullOrEmpty(abTestTrackerName1)) _output.Write(69, abTestTrackerName1);
			if (!string.IsNullOrEmpty(abTestTrackerGroup1)) _output.Write(70, abTestTrackerGroup1);
			if (!string.IsNullOrEmpty(abTestTrackerName2)) _output.Write(71, abTestTrackerName2);
			if (!string.IsNullOrEmpty(abTestTrackerGroup2)) _output.Write(72, abTestTrackerGroup2);
			if (!string.IsNullOrEmpty(abTestTrackerName3)) _output.Write(73, abTestTrackerName3);
			if (!string.IsNullOrEmpty(abTestTrackerGroup3)) _output.Write(74, abTestTrackerGroup3);
			if (!string.IsNullOrEmpty(abTestTrackerName4)) _output.Write(75, abTestTrackerName4);
			if (!string.IsNullOrEmpty(abTestTrackerGroup4)) _output.Write(76, abTestTrackerGroup4);
			if (abTestTrackerTutorialGroup != 0) _output.Write(77, abTestTrackerTutorialGroup);
			if (eliteModeHonourThreshold != 0) _output.Write(78, eliteModeHonourThreshold);
			if (gameCenterLoginTimeoutWithoutCintaSeconds != 120) _output.Write(79, gameCenterLoginTimeoutWithoutCintaSeconds);
			if (gameCenterLoginTimeoutWithCintaSeconds != 5) _output.Write(80, gameCenterLoginTimeoutWithCintaSeconds);
			if (initialFreeBattleStoneTopups != 10) _output.WriteZ(81, initialFreeBattleStoneTopups);
			if (battleBtnNeedsUnwrapAction != null) _output.Write(82, battleBtnNeedsUnwrapAction);
			if (feedbackEmail != null) _output.Write(89, feedbackEmail);
			if (memberLastActivityThresholdsMins != null && memberLastActivityThresholdsMins.Length > 0) _output.Write(90, memberLastActivityThresholdsMins);
			if (!string.IsNullOrEmpty(projectSelectedPrefab_id)) _output.Write(91, projectSelectedPrefab_id);
			if (feedbackSubject != null) _output.Write(92, feedbackSubject);
			if (feedbackBody != null) _output.Write(93, feedbackBody);
			if (!string.IsNullOrEmpty(warOutpostSelectedPrefab_id)) _output.Write(94, warOutpostSelectedPrefab_id);
			if (preloadAssets_id != null && preloadAssets_id.Length > 0) _output.Write(95, preloadAssets_id);
			if (preloadBuildings_id != null && preloadBuildings_id.Length > 0) _output.Write(96, preloadBuildings_id);
			if (troopDonationReqCooldownSeconds != 0) _output.Write(97, troopDonationReqCooldownSeconds);
			if (troopDonationReqSkipPrice != null) _output.Write(98, troopDonationReqSkipPrice);
			if (lodBlurUnsupportedDevices != null && lodBlurUnsupportedDevices.Length > 0) _output.Write(100, lodBlurUnsupportedDevices);
			if (lodUltraDevices != null && lodUltraDevices.Length > 0) _output.Write(101, lodUltraDevices);
			if (maxChatMessageLength != 255) _output.Write(102, maxChatMessageLength);
			if (rateGameCastleLevel != 0) _output.WriteZ(107, rateGameCastleLevel);
			if (rateGameBattleCount != 0) _output.WriteZ(108, rateGameBattleCount);
			if (rateGameLink != null) _output.Write(109, rateGameLink);
			if (minPlayerName != 2) _output.Write(110, minPlayerName);
			if (minAllianceName != 2) _output.Write(111, minAllianceName);
			if (dailyRewardPeriod != 79200) _output.WriteZ(114, dailyRewardPeriod);
			if (dailyRewardPeriods != null) _output.Write(115, dailyRewardPeriods);
			if (costToBuyGoldFactor != 10f) _output.Write(117, costToBuyGoldFactor);
			if (costToBuyGoldModifier != -1f) _output.Write(118, costToBuyGoldModifier);
			if (costToBuyPlatinumFactor != 10f) _output.Write(119, costToBuyPlatinumFactor);
			if (costToBuyPlatinumModifier != 2f) _output.Write(120, costToBuyPlatinumModifier);
			if (dailyCampaignPeriods != null) _output.Write(121, dailyCampaignPeriods);
			if (dailyCampaigns_id != null && dailyCampaigns_id.Length > 0) _output.Write(122, dailyCampaigns_id);
			if (dailyCampaignNodes != 0) _output.Write(124, dailyCampaignNodes);
			if (termsOfServiceLink != null) _output.Write(127, termsOfServiceLink);
			if (claimGoldInsteadOfStash != null) foreach (RewardSourceType value in claimGoldInsteadOfStash) _output.Write(128, (uint)(int)value);
			if (maxMinutesForTimeLimitedBundleNotification != 60) _output.Write(129, maxMinutesForTimeLimitedBundleNotification);
			if (!string.IsNullOrEmpty(facebookPermissionString)) _output.Write(130, facebookPermissionString);
			if (!string.IsNullOrEmpty(facebookFriendQueryString)) _output.Write(131, facebookFriendQueryString);
			if (allowChestDialgoCustomBackground) _output.Write(140, allowChestDialgoCustomBackground);
			if (allowEntityEffectsToUseParentCastingModifier) _output.Write(141, allowEntityEffectsToUseParentCastingModifier);
			if (androidPermissions != null) _output.Write(142, androidPermissions);
			if (astralisTempleEnabled) _output.Write(143, astralisTempleEnabled);
			if (astraliteBaseReward != null) _output.Write(144, astraliteBaseReward);
			if (astraliteCap != 0) _output.Write(145, astraliteCap);
			if (battleResultDebugLengthLimit != 0) _output.WriteZ(146, battleResultDebugLengthLimit);
			if (!string.IsNullOrEmpty(beaconDefaultColour)) _output.Write(147, beaconDefaultColour);
			if (!string.IsNullOrEmpty(campaignMapUI_id)) _output.Write(148, campaignMapUI_id);
			if (!string.IsNullOrEmpty(canSkipChestOpeningRequirement_id)) _output.Write(149, canSkipChestOpeningRequirement_id);
			if (cappedMithrilReward != null) _output.Write(150, cappedMithrilReward);
			if (!string.IsNullOrEmpty(chatRequirement_id)) _output.Write(151, chatRequirement_id);
			if (clearTheLastFoundTargetWhenSearchingForANewTarget) _output.Write(152, clearTheLastFoundTargetWhenSearchingForANewTarget);
			if (!string.IsNullOrEmpty(defaultCampaignMapNode_id)) _output.Write(153, defaultCampaignMapNode_id);
			if (defaultNumberOfPrestigesAllowed != 0) _output.WriteZ(154, defaultNumberOfPrestigesAllowed);
			if (!string.IsNullOrEmpty(defaultTitanSuppressionConfig_id)) _output.Write(155, defaultTitanSuppressionConfig_id);
			if (!string.IsNullOrEmpty(defaultWarMapNode_id)) _output.Write(156, defaultWarMapNode_id);
			if (defenseReportingDialogRedesign) _output.Write(157, defenseReportingDialogRedesign);
			if (disabledSlashCommands != null && disabledSlashCommands.Length > 0) _output.Write(158, disabledSlashCommands);
			if (dontAllowRandomNumbersWhilstLoadingTileWorld) _output.Write(159, dontAllowRandomNumbersWhilstLoadingTileWorld);
			if (dontBatchWallModels != null && dontBatchWallModels.Length > 0) _output.Write(160, dontBatchWallModels);
			if (duplicateTitanCurrencyClaimModes != null) _output.Write(161, duplicateTitanCurrencyClaimModes);
			if (enableGlobalTroopEffectTags) _output.Write(162, enableGlobalTroopEffectTags);
			if (!string.IsNullOrEmpty(freeBattlestoneTopupRequirement_id)) _output.Write(163, freeBattlestoneTopupRequirement_id);
			if (gearComplicatedSpellFixCodeEnabled) _output.Write(164, gearComplicatedSpellFixCodeEnabled);
			if (gearUsesPercentageOfSpellDamageProductionRatherThanAdding) _output.Write(165, gearUsesPercentageOfSpellDamageProductionRatherThanAdding);
			if (gearWithSpellDamageProdutionMultiplyAdditiveByGear) _output.Write(166, gearWithSpellDamageProdutionMultiplyAdditiveByGear);
			if (latencyRPCNamesToReport != null && latencyRPCNamesToReport.Length > 0) _output.Write(167, latencyRPCNamesToReport);
			if (liveBundlePopupIntervalSeconds != null) _output.Write(168, liveBundlePopupIntervalSeconds);
			if (!string.IsNullOrEmpty(liveBundlePopupRequirement_id)) _output.Write(169, liveBundlePopupRequirement_id);
			if (logBoostsUsedInformation) _output.Write(170, logBoostsUsedInformation);
			if (logDailyCampaignInformation) _output.Write(171, logDailyCampaignInformation);
			if (materialMatchBonus != 0f) _output.Write(172, materialMatchBonus);
			if (maxActiveTimeLimitedItems != 0) _output.WriteZ(173, maxActiveTimeLimitedItems);
			if (maxSendRecruitmentMessageLength != 0) _output.Write(174, maxSendRecruitmentMessageLength);
			if (minSendDelayAfterResponseMs != 0) _output.WriteZ(175, minSendDelayAfterResponseMs);
			if (mithrilBasePlateLayers_id != null && mithrilBasePlateLayers_id.Length > 0) _output.Write(176, mithrilBasePlateLayers_id);
			if (mithrilCap != 0) _output.WriteZ(177, mithrilCap);
			if (mithrilClearBuyCost != 0) _output.WriteZ(178, mithrilClearBuyCost);
			if (pointsEventBuyMultiples != null && pointsEventBuyMultiples.Length > 0) _output.WriteZ(179, pointsEventBuyMultiples);
			if (prestigeForElement != null) _output.Write(180, prestigeForElement);
			if (prestigingDurations != null) _output.Write(181, prestigingDurations);
			if (privacyPolicyLink != null) _output.Write(182, privacyPolicyLink);
			if (recruitButtonMinCastleLevel != 0) _output.WriteZ(183, recruitButtonMinCastleLevel);
			if (rewardSubscriptionIntervalMappings != null) _output.Write(184, rewardSubscriptionIntervalMappings);
			if (searchAllTroopAbilitiesForTarget) _output.Write(185, searchAllTroopAbilitiesForTarget);
			if (showAllAstraliteOnChests) _output.Write(186, showAllAstraliteOnChests);
			if (showBeastExpiredDialog) _output.Write(187, showBeastExpiredDialog);
			if (showGdprDialog) _output.Write(188, showGdprDialog);
			if (showNextBattleButton) _output.Write(189, showNextBattleButton);
			if (showQuantityOnAstraliteChests) _output.Write(190, showQuantityOnAstraliteChests);
			if (!string.IsNullOrEmpty(showTitanGearButtonRequirement_id)) _output.Write(191, showTitanGearButtonRequirement_id);
			if (spellLevelRange != null) _output.Write(192, spellLevelRange);
			if (stashBattleStonesInsteadOfClaim != null) foreach (RewardSourceType value in stashBattleStonesInsteadOfClaim) _output.Write(193, (uint)(int)value);
			if (!string.IsNullOrEmpty(statForResourceDrop_id)) _output.Write(194, statForResourceDrop_id);
			if (timeBeforeInitialVideoAdRequest != 0) _output.WriteZ(195, timeBeforeInitialVideoAdRequest);
			if (timeTilRerequestVideoAdAfterFail != 0) _output.WriteZ(196, timeTilRerequestVideoAdAfterFail);
			if (titanBrowseCompactMinTitans != 0) _output.WriteZ(197, titanBrowseCompactMinTitans);
			if (titanPrestigeResetCost != null) _output.Write(198, titanPrestigeResetCost);
			if (!string.IsNullOrEmpty(titanRarityForPrestiging_id)) _output.Write(199, titanRarityForPrestiging_id);
			if (titanSuppressionBattleModes != null) foreach (BattleType value in titanSuppressionBattleModes) _output.Write(200, (uint)(int)value);
			if (uiSafeRegions) _output.Write(201, uiSafeRegions);
			if (updateTitanGearForDailyCampaigns) _output.Write(202, updateTitanGearForDailyCampaigns);
			if (!string.IsNullOrEmpty(warMapUI_id)) _output.Write(203, warMapUI_id);
			if (startVillage != "start0") _output.Write(204, startVillage);
			if (timedThemes != null) _output.Write(205, timedThemes);
		}
	}
}
