using System;
using ProtoBuf;
namespace com.torvinex.wolf.config
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlobalsTO")]
	public partial class GlobalsTO : IExtensible
	{
		private IExtension extensionObject;
		
		public GlobalsTO() {}

		/// <summary>
		/// Field numbers are the wire identity of each member. Renaming a field is harmless, but
		/// renumbering or reusing a number breaks data already written. Number 13 is not used in
		/// this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"friendConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public FriendConfigTO friendConfig = null;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guardianMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuardianModeConfigTO guardianMode = null;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deviceConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DeviceConfigTO deviceConfig = null;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"seededGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seededGold = 0;

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"seededPlatinum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seededPlatinum = 0;

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"seededPremium", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seededPremium = 0;

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"seededHonour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seededHonour = 0;

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"seededStones", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int seededStones = 0;

		/// <summary>
		/// Absent on the wire, this field reads as 10. Because DefaultValue is 0, a 0 is not
		/// written out, so after a round trip it reads back as 10. The same applies to every member
		/// whose initializer differs from its DefaultValue.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"networkBatchSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int networkBatchSize = 10;

		/// <summary>
		/// This reads as 3000 when absent; an explicit 0 is not serialized and comes back as 3000.
		/// </summary>
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"networkFlushInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int networkFlushInterval = 3000;

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"networkPollInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int networkPollInterval = 6000;

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"networkConnectInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int networkConnectInterval = 10000;

		/// <summary>
		/// This reads as 3600, which is one hour when absent. With stonesCap at 3 and one stone per
		/// interval, refilling from empty takes 3 × 3600 = 10800 seconds.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"stoneRechargeTimeSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint stoneRechargeTimeSeconds = 3600;

		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"stonesCap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint stonesCap = 3;

		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"defaultTitan", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string defaultTitan = "";

		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"maxPlayerName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxPlayerName = 12;

		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"maxAllianceComment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxAllianceComment = 120;

		/// <summary>
		/// This reads as 600 when absent, which is ten minutes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"resumeRestartAfterSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int resumeRestartAfterSecs = 600;

		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"maxAllianceName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxAllianceName = 16;

		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"adviserTitans", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] adviserTitans = new string[0];

		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"lordChannelRequirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string lordChannelRequirement = "";

		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"lodLowModels", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] lodLowModels = new string[0];

		/// <summary>
		/// FixedSize writes this float as four bytes. It reads as 0.5 when absent, and a stored 0
		/// comes back as 0.5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"lodLowJpgScaling", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float lodLowJpgScaling = (float)0.5;

		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"targetFrameRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint targetFrameRate = 30;

		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"minDiamondConfirmation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint minDiamondConfirmation = 0;

		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"chatBBCodeChannels", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] chatBBCodeChannels = new string[0];

		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"resBarVisibility", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ResBarVisibilityTO[] resBarVisibility = new ResBarVisibilityTO[0];

		/// <summary>
		/// Repeated fields deserialize to an empty array, never null, when nothing is present,
		/// because of the initializer. Code may iterate them without a null check unless they are
		/// set to null in code.
		/// </summary>
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"passableUnityErrorCodes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int[] passableUnityErrorCodes = new int[0];

		[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"ignoredErrorCodes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int[] ignoredErrorCodes = new int[0];

		[global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"forceQuitAfterErrorCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int forceQuitAfterErrorCount = 50;

		[global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"timeSkipWeek", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float timeSkipWeek = 0;

		[global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"timeSkipDay", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float timeSkipDay = 0;

		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"timeSkipHour", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float timeSkipHour = 0;

		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"timeSkipMin", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float timeSkipMin = 0;

		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name=@"timeSkipFreeSecs", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float timeSkipFreeSecs = 0;

		[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"costToBuyGoldBase", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyGoldBase = 0;

		[global::ProtoBuf.ProtoMember(38, IsRequired = false, Name=@"costToBuyGoldCo", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyGoldCo = 0;

		[global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"costToBuyPlatinumBase", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyPlatinumBase = 0;

		[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"costToBuyPlatinumCo", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyPlatinumCo = 0;

		/// <summary>
		/// This reads as 33 when absent; a stored 0 is skipped on write and comes back as 33.
		/// </summary>
		[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"costToBuyAStone", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyAStone = 33;

		[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"buildingStarted", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildingStarted = "";

		[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"buildingFinished", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildingFinished = "";

		[global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"buildingDestroyed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildingDestroyed = "";

		[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"troopDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string troopDamage = "";

		[global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"troopDamagePool", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string troopDamagePool = "";

		[global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"buildingDamage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildingDamage = "";

		[global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"buildingDamagePool", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildingDamagePool = "";

		[global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"buildingDamageMaterial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildingDamageMaterial = "";

		[global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"buildingDamageTextures", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] buildingDamageTextures = new string[0];

		[global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"buildingBaseplates", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BuildingBaseplateTO[] buildingBaseplates = new BuildingBaseplateTO[0];

		[global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"buildingMaterial", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buildingMaterial = "";

		[global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"allianceCreateCost", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ResourceTO allianceCreateCost = null;

		[global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"allianceMaxMembers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint allianceMaxMembers = 0;

		[global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"membershipNotificationShortTTLMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint membershipNotificationShortTTLMins = 0;

		[global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"membershipNotificationLongTTLMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint membershipNotificationLongTTLMins = 0;

		[global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"allianceProjectCompleteNotificationTTLMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint allianceProjectCompleteNotificationTTLMins = 30;

		[global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"allianceCreatorRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string allianceCreatorRole = "";

		[global::ProtoBuf.ProtoMember(59, IsRequired = false, Name=@"allianceDefaultRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string allianceDefaultRole = "";

		[global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"contestStageNotificationTTLMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint contestStageNotificationTTLMins = 30;

		/// <summary>
		/// 10080 minutes is seven days (7 × 24 × 60).
		/// </summary>
		[global::ProtoBuf.ProtoMember(61, IsRequired = false, Name=@"alliancecChatTTLMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint alliancecChatTTLMins = 10080;

		/// <summary>
		/// 600 minutes is ten hours. The value is signed, so a negative offset is representable; as
		/// a TwosComplement varint, a negative value takes ten bytes on the wire.
		/// </summary>
		[global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"dailyLeaderboardStartTimeOffsetMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dailyLeaderboardStartTimeOffsetMins = 600;

		[global::ProtoBuf.ProtoMember(63, IsRequired = false, Name=@"allianceWarMinMembers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint allianceWarMinMembers = 10;

		[global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"allianceInfoChangeNotificationTTLMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint allianceInfoChangeNotificationTTLMins = 30;

		[global::ProtoBuf.ProtoMember(65, IsRequired = false, Name=@"initAdvisorTitanLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int initAdvisorTitanLevel = 10;

		[global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"playerOnlineThresholdSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerOnlineThresholdSecs = 30;

		[global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"playerIdleThresholdMins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerIdleThresholdMins = 15;

		[global::ProtoBuf.ProtoMember(68, IsRequired = false, Name=@"playerLapsedThresholdDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int playerLapsedThresholdDays = 14;

		[global::ProtoBuf.ProtoMember(69, IsRequired = false, Name=@"abTestTrackerName1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string abTestTrackerName1 = "";

		[global::ProtoBuf.ProtoMember(70, IsRequired = false, Name=@"abTestTrackerGroup1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string abTestTrackerGroup1 = "";

		[global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"abTestTrackerName2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string abTestTrackerName2 = "";

		[global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"abTestTrackerGroup2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string abTestTrackerGroup2 = "";

		[global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"abTestTrackerName3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string abTestTrackerName3 = "";

		[global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"abTestTrackerGroup3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string abTestTrackerGroup3 = "";

		[global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"abTestTrackerName4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string abTestTrackerName4 = "";

		[global::ProtoBuf.ProtoMember(76, IsRequired = false, Name=@"abTestTrackerGroup4", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string abTestTrackerGroup4 = "";

		[global::ProtoBuf.ProtoMember(77, IsRequired = false, Name=@"abTestTrackerTutorialGroup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint abTestTrackerTutorialGroup = 0;

		[global::ProtoBuf.ProtoMember(78, IsRequired = false, Name=@"eliteModeHonourThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint eliteModeHonourThreshold = 0;

		[global::ProtoBuf.ProtoMember(79, IsRequired = false, Name=@"gameCenterLoginTimeoutWithoutCintaSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gameCenterLoginTimeoutWithoutCintaSeconds = 120;

		[global::ProtoBuf.ProtoMember(80, IsRequired = false, Name=@"gameCenterLoginTimeoutWithCintaSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint gameCenterLoginTimeoutWithCintaSeconds = 5;

		[global::ProtoBuf.ProtoMember(81, IsRequired = false, Name=@"initialFreeBattleStoneTopups", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int initialFreeBattleStoneTopups = 10;

		[global::ProtoBuf.ProtoMember(82, IsRequired = false, Name=@"battleBtnNeedsUnwrapAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BaseActionTO[] battleBtnNeedsUnwrapAction = new BaseActionTO[0];

		[global::ProtoBuf.ProtoMember(83, IsRequired = false, Name=@"maxSimultaneousTroopUpgrades", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxSimultaneousTroopUpgrades = 0;

		[global::ProtoBuf.ProtoMember(84, IsRequired = false, Name=@"allowSimultaneousBlacksmithAndTroopUpgrades", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool allowSimultaneousBlacksmithAndTroopUpgrades = false;

		[global::ProtoBuf.ProtoMember(85, IsRequired = false, Name=@"troopUpgradeTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool troopUpgradeTimes = false;

		[global::ProtoBuf.ProtoMember(86, IsRequired = false, Name=@"networkRetryCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int networkRetryCount = 0;

		[global::ProtoBuf.ProtoMember(87, IsRequired = false, Name=@"networkRetryWaitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int networkRetryWaitTime = 0;

		/// <summary>
		/// This is one of the few string members whose absent value is not empty: it reads as
		/// "default", matching its DefaultValue, so "default" itself is never written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(88, IsRequired = false, Name=@"iapBundleGroup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("default")]
		public string iapBundleGroup = "default";

		[global::ProtoBuf.ProtoMember(89, IsRequired = false, Name=@"feedbackEmail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] feedbackEmail = new EnvironmentStringTO[0];

		[global::ProtoBuf.ProtoMember(90, IsRequired = false, Name=@"memberLastActivityThresholdsMins", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float[] memberLastActivityThresholdsMins = new float[0];

		[global::ProtoBuf.ProtoMember(91, IsRequired = false, Name=@"projectSelectedPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string projectSelectedPrefab = "";

		[global::ProtoBuf.ProtoMember(92, IsRequired = false, Name=@"feedbackSubject", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] feedbackSubject = new EnvironmentStringTO[0];

		[global::ProtoBuf.ProtoMember(93, IsRequired = false, Name=@"feedbackBody", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] feedbackBody = new EnvironmentStringTO[0];

		[global::ProtoBuf.ProtoMember(94, IsRequired = false, Name=@"warOutpostSelectedPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string warOutpostSelectedPrefab = "";

		[global::ProtoBuf.ProtoMember(95, IsRequired = false, Name=@"preloadAssets", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] preloadAssets = new string[0];

		[global::ProtoBuf.ProtoMember(96, IsRequired = false, Name=@"preloadBuildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] preloadBuildings = new string[0];

		[global::ProtoBuf.ProtoMember(97, IsRequired = false, Name=@"troopDonationReqCooldownSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint troopDonationReqCooldownSeconds = 0;

		[global::ProtoBuf.ProtoMember(98, IsRequired = false, Name=@"troopDonationReqSkipPrice", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ResourceTO troopDonationReqSkipPrice = null;

		[global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"baseRebuildingActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BaseActionTO[] baseRebuildingActions = new BaseActionTO[0];

		[global::ProtoBuf.ProtoMember(100, IsRequired = false, Name=@"lodBlurUnsupportedDevices", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] lodBlurUnsupportedDevices = new string[0];

		[global::ProtoBuf.ProtoMember(101, IsRequired = false, Name=@"lodUltraDevices", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] lodUltraDevices = new string[0];

		[global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"maxChatMessageLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxChatMessageLength = 255;

		[global::ProtoBuf.ProtoMember(103, IsRequired = false, Name=@"maxRequestMembershipCommentLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxRequestMembershipCommentLength = 255;

		[global::ProtoBuf.ProtoMember(104, IsRequired = false, Name=@"maxApproveMembershipCommentLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxApproveMembershipCommentLength = 255;

		[global::ProtoBuf.ProtoMember(105, IsRequired = false, Name=@"maxKickMemberCommentLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxKickMemberCommentLength = 255;

		[global::ProtoBuf.ProtoMember(106, IsRequired = false, Name=@"maxRequestTroopDonationCommentLength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxRequestTroopDonationCommentLength = 255;

		[global::ProtoBuf.ProtoMember(107, IsRequired = false, Name=@"rateGameCastleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rateGameCastleLevel = 0;

		[global::ProtoBuf.ProtoMember(108, IsRequired = false, Name=@"rateGameBattleCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int rateGameBattleCount = 0;

		[global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"rateGameLink", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] rateGameLink = new EnvironmentStringTO[0];

		[global::ProtoBuf.ProtoMember(110, IsRequired = false, Name=@"minPlayerName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint minPlayerName = 2;

		[global::ProtoBuf.ProtoMember(111, IsRequired = false, Name=@"minAllianceName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint minAllianceName = 2;

		[global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"askPushNotificationAttackCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int askPushNotificationAttackCount = 5;

		[global::ProtoBuf.ProtoMember(113, IsRequired = false, Name=@"noahPassActionIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] noahPassActionIds = new EnvironmentStringTO[0];

		/// <summary>
		/// 79200 seconds is 22 hours (22 × 3600). It reads as that when absent, and an explicit 0
		/// comes back as 79200.
		/// </summary>
		[global::ProtoBuf.ProtoMember(114, IsRequired = false, Name=@"dailyRewardPeriod", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dailyRewardPeriod = 79200;

		[global::ProtoBuf.ProtoMember(115, IsRequired = false, Name=@"dailyRewardPeriods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentIntTO[] dailyRewardPeriods = new EnvironmentIntTO[0];

		[global::ProtoBuf.ProtoMember(116, IsRequired = false, Name=@"allianceWarForfeitScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int allianceWarForfeitScore = 1000;

		[global::ProtoBuf.ProtoMember(117, IsRequired = false, Name=@"costToBuyGoldFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyGoldFactor = (float)10.0;

		/// <summary>
		/// This reads as -1.0 when absent, and a stored 0 comes back as -1.0. Its platinum
		/// counterpart reads as 2.0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(118, IsRequired = false, Name=@"costToBuyGoldModifier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyGoldModifier = (float)-1.0;

		[global::ProtoBuf.ProtoMember(119, IsRequired = false, Name=@"costToBuyPlatinumFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyPlatinumFactor = (float)10.0;

		[global::ProtoBuf.ProtoMember(120, IsRequired = false, Name=@"costToBuyPlatinumModifier", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float costToBuyPlatinumModifier = (float)2.0;

		[global::ProtoBuf.ProtoMember(121, IsRequired = false, Name=@"dailyCampaignPeriods", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentIntTO[] dailyCampaignPeriods = new EnvironmentIntTO[0];

		[global::ProtoBuf.ProtoMember(122, IsRequired = false, Name=@"dailyCampaigns", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] dailyCampaigns = new string[0];

		[global::ProtoBuf.ProtoMember(123, IsRequired = false, Name=@"dailyCampaignDefaultWinDifficulty", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		public float[] dailyCampaignDefaultWinDifficulty = new float[0];

		[global::ProtoBuf.ProtoMember(124, IsRequired = false, Name=@"dailyCampaignNodes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint dailyCampaignNodes = 0;

		[global::ProtoBuf.ProtoMember(125, IsRequired = false, Name=@"preTutorialBundles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] preTutorialBundles = new string[0];

		[global::ProtoBuf.ProtoMember(126, IsRequired = false, Name=@"postTutorialBundles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] postTutorialBundles = new string[0];

		[global::ProtoBuf.ProtoMember(127, IsRequired = false, Name=@"termsOfServiceLink", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] termsOfServiceLink = new EnvironmentStringTO[0];

		/// <summary>
		/// Enum values are written as TwosComplement varints, so the numeric value of each
		/// RewardSourceType member is what is persisted. Renumbering the enum changes the meaning
		/// of stored data.
		/// </summary>
		[global::ProtoBuf.ProtoMember(128, IsRequired = false, Name=@"claimGoldInsteadOfStash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(RewardSourceType))]
		public RewardSourceType[] claimGoldInsteadOfStash = new RewardSourceType[0];

		[global::ProtoBuf.ProtoMember(129, IsRequired = false, Name=@"maxMinutesForTimeLimitedBundleNotification", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint maxMinutesForTimeLimitedBundleNotification = 60;

		[global::ProtoBuf.ProtoMember(130, IsRequired = false, Name=@"facebookPermissionString", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string facebookPermissionString = "";

		[global::ProtoBuf.ProtoMember(131, IsRequired = false, Name=@"facebookFriendQueryString", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string facebookFriendQueryString = "";

		[global::ProtoBuf.ProtoMember(132, IsRequired = false, Name=@"tempProjectWarmUpTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentLongTO[] tempProjectWarmUpTime = new EnvironmentLongTO[0];

		[global::ProtoBuf.ProtoMember(133, IsRequired = false, Name=@"tempProjectRampDownTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentLongTO[] tempProjectRampDownTime = new EnvironmentLongTO[0];

		/// <summary>
		/// The high field number keeps free-form key/value pairs apart from the numbered members,
		/// so new numbered fields can be added below it without collision.
		/// </summary>
		[global::ProtoBuf.ProtoMember(200000, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		/// <summary>
		/// protobuf-net stores unknown fields here when reading, so data written with newer field
		/// numbers survives a read/write cycle through this class.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of GotoCampaignAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoCampaignAction")]
	public partial class GotoCampaignAction : BaseAction
	{
		
		/// <summary>
		/// Protected so wrappers are built only through CreateStub; the stub holds the root and the
		/// base record, and the specific record is attached later by Populate.
		/// </summary>
		protected GotoCampaignAction(GameConfig root, BaseActionTO _base) : base(root, _base) {}
		
		public GotoCampaignActionTO gotoCampaignActionTO;
	
	
		public CampaignLevel level
		{
			// Only null skips the lookup, and an absent field reads as the default empty string,
			// so that value still goes to GetCampaignLevelById. The lookup runs on every read and
			// is not cached.
			get { return (gotoCampaignActionTO.level != null ? root.GetCampaignLevelById(gotoCampaignActionTO.level) : null); }
		}

		/// <summary>
		/// This returns an unpopulated wrapper: gotoCampaignActionTO stays null until Populate
		/// runs, and reading level before then throws.
		/// </summary>
		public static GotoCampaignAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new GotoCampaignAction(root,_base);
		}
		

		/// <summary>
		/// The base part is filled first, then the campaign part. That part is applied only when
		/// the base record carries a GotoCampaignAction payload. Otherwise the previously attached
		/// record is kept.
		/// </summary>
		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.GotoCampaignAction != null)
				Populate(_base.GotoCampaignAction);
		}

		public void Populate(GotoCampaignActionTO gotoCampaignActionTO)
		{
			this.gotoCampaignActionTO = gotoCampaignActionTO;
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoCampaignActionTO")]
	public partial class GotoCampaignActionTO : IExtensible
	{
		private IExtension extensionObject;
		
		public GotoCampaignActionTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string level = "";

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of GotoHomeworldAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoHomeworldAction")]
	public partial class GotoHomeworldAction : BaseAction
	{

		protected GotoHomeworldAction(GameConfig root, BaseActionTO _base) : base(root, _base) {}

		public GotoHomeworldActionTO gotoHomeworldActionTO;

		public static GotoHomeworldAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new GotoHomeworldAction(root,_base);
		}


		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.GotoHomeworldAction != null)
				Populate(_base.GotoHomeworldAction);
		}

		public void Populate(GotoHomeworldActionTO gotoHomeworldActionTO)
		{
			this.gotoHomeworldActionTO = gotoHomeworldActionTO;
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoHomeworldActionTO")]
	public partial class GotoHomeworldActionTO : IExtensible
	{
		private IExtension extensionObject;

		public GotoHomeworldActionTO() {}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of GotoShopAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoShopAction")]
	public partial class GotoShopAction : BaseAction
	{
		
		protected GotoShopAction(GameConfig root, BaseActionTO _base) : base(root, _base) {}
		
		public GotoShopActionTO gotoShopActionTO;
	
	
		public ShopCategory shopCategory
		{
			// The lookup runs on every access, and only null skips it. An empty category id still
			// goes to GetShopCategoryById.
			get { return (gotoShopActionTO.shopCategory != null ? root.GetShopCategoryById(gotoShopActionTO.shopCategory) : null); }
		}

		public static GotoShopAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new GotoShopAction(root,_base);
		}
		

		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.GotoShopAction != null)
				Populate(_base.GotoShopAction);
		}

		public void Populate(GotoShopActionTO gotoShopActionTO)
		{
			this.gotoShopActionTO = gotoShopActionTO;
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoShopActionTO")]
	public partial class GotoShopActionTO : IExtensible
	{
		private IExtension extensionObject;
		
		public GotoShopActionTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"shopCategory", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string shopCategory = "";

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of GotoURLAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoURLAction")]
	public partial class GotoURLAction : BaseAction
	{
		
		protected GotoURLAction(GameConfig root, BaseActionTO _base) : base(root, _base) {}
		
		public GotoURLActionTO gotoURLActionTO;

		public EnvironmentString[] url;

		public static GotoURLAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new GotoURLAction(root,_base);
		}
		

		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.GotoURLAction != null)
				Populate(_base.GotoURLAction);
		}

		/// <summary>
		/// Each EnvironmentStringTO is wrapped in a new EnvironmentString in order, so url keeps
		/// the record's order and length. When the record's array is null, url is left as it was
		/// before the call, which is null on a fresh stub.
		/// </summary>
		public void Populate(GotoURLActionTO gotoURLActionTO)
		{
			// The record is stored before the array is rebuilt, so gotoURLActionTO is updated even
			// if wrapping an entry throws.
			this.gotoURLActionTO = gotoURLActionTO;
			
			var urlTOs = gotoURLActionTO.url;
			if(urlTOs != null)
			{
				var count = urlTOs.Length;
				url = new EnvironmentString[count];
				for(int i=0; i<count; i++)
				{
					url[i] = EnvironmentString.CreateAndPopulate(root,urlTOs[i]);
				}
			}
		}

	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoURLActionTO")]
	public partial class GotoURLActionTO : IExtensible
	{
		private IExtension extensionObject;
		
		public GotoURLActionTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"url", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] url = new EnvironmentStringTO[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of GotoWorldMapAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoWorldMapAction")]
	public partial class GotoWorldMapAction : BaseAction
	{

		protected GotoWorldMapAction(GameConfig root, BaseActionTO _base) : base(root, _base) {}

		public GotoWorldMapActionTO gotoWorldMapActionTO;

		public static GotoWorldMapAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new GotoWorldMapAction(root,_base);
		}


		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.GotoWorldMapAction != null)
				Populate(_base.GotoWorldMapAction);
		}

		public void Populate(GotoWorldMapActionTO gotoWorldMapActionTO)
		{
			this.gotoWorldMapActionTO = gotoWorldMapActionTO;
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GotoWorldMapActionTO")]
	public partial class GotoWorldMapActionTO : IExtensible
	{
		private IExtension extensionObject;

		public GotoWorldMapActionTO() {}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of GuardianModeConfig stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuardianModeConfig")]
	public partial class GuardianModeConfig
	{
		
		protected GameConfig root;
		
		/// <summary>
		/// The root is kept so id-valued members can be resolved lazily through GameConfig on each
		/// property read.
		/// </summary>
		protected GuardianModeConfig(GameConfig root, GuardianModeConfigTO guardianModeConfigTO)
		{
			this.root = root;
			this.guardianModeConfigTO = guardianModeConfigTO;
		}
	
		public GuardianModeConfigTO guardianModeConfigTO;
	
		public uint guardianModeHonourThreshold
		{
			// This passes through the raw value, which reads as 5000 when absent. The drop-out
			// threshold reads as 4500 when absent; these are only defaults, and the code does not
			// enforce any ordering between the two.
			get { return guardianModeConfigTO.guardianModeHonourThreshold; }
		}
		
		public uint guardianModeDropOutHonourThreshold
		{
			get { return guardianModeConfigTO.guardianModeDropOutHonourThreshold; }
		}
		
		/// <summary>
		/// This exposes battleTimeSecs, field 8, which reads as 0 when absent.
		/// secondsGivenToResolveBattle, field 3, is a separate value and is not exposed here.
		/// </summary>
		public uint battleTimeSecs
		{
			get { return guardianModeConfigTO.battleTimeSecs; }
		}

		public UnityAsset inviteDialog
		{
			// The dialog ids are resolved on every read; only a null id returns null without
			// calling GetUnityAssetById.
			get { return (guardianModeConfigTO.inviteDialog != null ? root.GetUnityAssetById(guardianModeConfigTO.inviteDialog) : null); }
		}

		public UnityAsset activeDialog
		{
			get { return (guardianModeConfigTO.activeDialog != null ? root.GetUnityAssetById(guardianModeConfigTO.activeDialog) : null); }
		}

		public UnityAsset demotedDialog
		{
			get { return (guardianModeConfigTO.demotedDialog != null ? root.GetUnityAssetById(guardianModeConfigTO.demotedDialog) : null); }
		}

		public RequirementTemplate mapOverlayDisplayReq
		{
			get { return (guardianModeConfigTO.mapOverlayDisplayReq != null ? root.GetRequirementById(guardianModeConfigTO.mapOverlayDisplayReq) : null); }
		}

		public static GuardianModeConfig CreateStub(GameConfig root, GuardianModeConfigTO guardianModeConfigTO)
		{
			return new GuardianModeConfig(root,guardianModeConfigTO);
		}
		
		public void Populate(GuardianModeConfigTO guardianModeConfigTO)
		{
			this.guardianModeConfigTO = guardianModeConfigTO;
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GuardianModeConfigTO")]
	public partial class GuardianModeConfigTO : IExtensible
	{
		private IExtension extensionObject;
		
		public GuardianModeConfigTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guardianModeHonourThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guardianModeHonourThreshold = 5000;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guardianModeDropOutHonourThreshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guardianModeDropOutHonourThreshold = 4500;

		/// <summary>
		/// This reads as 300 when absent, which is five minutes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"secondsGivenToResolveBattle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint secondsGivenToResolveBattle = 300;

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"inviteDialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string inviteDialog = "";

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"activeDialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string activeDialog = "";

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"demotedDialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string demotedDialog = "";

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"mapOverlayDisplayReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mapOverlayDisplayReq = "";

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"battleTimeSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint battleTimeSecs = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of HighlightBuildingAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HighlightBuildingAction")]
	public partial class HighlightBuildingAction : BaseAction
	{
		
		protected HighlightBuildingAction(GameConfig root, BaseActionTO _base) : base(root, _base) {}
		
		public HighlightBuildingActionTO highlightBuildingActionTO;

		private BuildingSelector _selector = null;
	
		public BuildingSelector selector
		{
			get { return _selector; }
		}

		public static HighlightBuildingAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new HighlightBuildingAction(root,_base);
		}
		
		/// <summary>
		/// Unlike CreateStub, this also populates the wrapper, so selector is resolved as soon as
		/// it returns.
		/// </summary>
		public static HighlightBuildingAction CreateAndPopulate(GameConfig root, BaseActionTO _base)
		{
			var highlightBuildingAction = new HighlightBuildingAction(root,_base);
			highlightBuildingAction.Populate(_base);
			return highlightBuildingAction;
		}

		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.HighlightBuildingAction != null)
				Populate(_base.HighlightBuildingAction);
		}

		/// <summary>
		/// A new selector wrapper is created only when the record has one. If the record has none,
		/// an earlier _selector stays in place and is populated again with null.
		/// </summary>
		public void Populate(HighlightBuildingActionTO highlightBuildingActionTO)
		{
			this.highlightBuildingActionTO = highlightBuildingActionTO;
			// The stub is created before it is populated, so the wrapper exists by the time the
			// selector's own Populate runs.
			if (highlightBuildingActionTO.selector != null) _selector = BuildingSelector.CreateStub(root, highlightBuildingActionTO.selector);
			if (_selector != null) _selector.Populate(highlightBuildingActionTO.selector);
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HighlightBuildingActionTO")]
	public partial class HighlightBuildingActionTO : IExtensible
	{
		private IExtension extensionObject;
		
		public HighlightBuildingActionTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"selector", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public BuildingSelectorTO selector = null;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of HighlightUiAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HighlightUiAction")]
	public partial class HighlightUiAction : BaseAction
	{
		
		protected HighlightUiAction(GameConfig root, BaseActionTO _base) : base(root, _base) {}
		
		public HighlightUiActionTO highlightUiActionTO;
	
		public string key
		{
			get { return highlightUiActionTO.key; }
		}

		public static HighlightUiAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new HighlightUiAction(root,_base);
		}
		

		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.HighlightUiAction != null)
				Populate(_base.HighlightUiAction);
		}

		public void Populate(HighlightUiActionTO highlightUiActionTO)
		{
			this.highlightUiActionTO = highlightUiActionTO;
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HighlightUiActionTO")]
	public partial class HighlightUiActionTO : IExtensible
	{
		private IExtension extensionObject;
		
		public HighlightUiActionTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string key = "";

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of HighlightWorldAction stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HighlightWorldAction")]
	public partial class HighlightWorldAction : BaseAction
	{
		
		protected HighlightWorldAction(GameConfig root, BaseActionTO _base) : base(root, _base) {}
		
		public HighlightWorldActionTO highlightWorldActionTO;
	
	
		public float x
		{
			get { return highlightWorldActionTO.x; }
		}
		
		public float y
		{
			get { return highlightWorldActionTO.y; }
		}

		public static HighlightWorldAction CreateStub(GameConfig root, BaseActionTO _base)
		{
			return new HighlightWorldAction(root,_base);
		}

		public override void Populate(BaseActionTO _base) {
			base.Populate(_base);
			if (_base != null && _base.HighlightWorldAction != null)
				Populate(_base.HighlightWorldAction);
		}

		public void Populate(HighlightWorldActionTO highlightWorldActionTO)
		{
			this.highlightWorldActionTO = highlightWorldActionTO;
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HighlightWorldActionTO")]
	public partial class HighlightWorldActionTO : IExtensible
	{
		private IExtension extensionObject;
		
		public HighlightWorldActionTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float x = 0;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
		[global::System.ComponentModel.DefaultValue(default(float))]
		public float y = 0;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copies of these enums stay out; 001's copies are built (one copy per type)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InAppPurchaseBundle")]
	public partial class InAppPurchaseBundle
	{
		
		protected GameConfig root;
		
		protected InAppPurchaseBundle(GameConfig root, InAppPurchaseBundleTO inAppPurchaseBundleTO)
		{
			this.root = root;
			this.inAppPurchaseBundleTO = inAppPurchaseBundleTO;
		}
	
		public InAppPurchaseBundleTO inAppPurchaseBundleTO;
	
	
		public string id
		{
			get { return inAppPurchaseBundleTO.id; }
		}
		
		public string bgFillTintColour
		{
			get { return inAppPurchaseBundleTO.bgFillTintColour; }
		}
		
		public string bgShineTintColour
		{
			get { return inAppPurchaseBundleTO.bgShineTintColour; }
		}
		
		public string bgGradientTintColour
		{
			get { return inAppPurchaseBundleTO.bgGradientTintColour; }
		}
		
		public string description
		{
			get { return inAppPurchaseBundleTO.description; }
		}
	
		public InAppPurchaseSku sku
		{
			// The SKU is looked up by id through the root on every access, not held, so replacing
			// the SKU in GameConfig is seen without repopulating the bundle.
			get { return (inAppPurchaseBundleTO.sku != null ? root.GetInAppPurchaseSkuById(inAppPurchaseBundleTO.sku) : null); }
		}
	
		public RequirementTemplate requirement
		{
			get { return (inAppPurchaseBundleTO.requirement != null ? root.GetRequirementById(inAppPurchaseBundleTO.requirement) : null); }
		}
	
		public ScalingSprite uiImage
		{
			get { return (inAppPurchaseBundleTO.uiImage != null ? root.GetScalingSpriteById(inAppPurchaseBundleTO.uiImage) : null); }
		}
		
		public string infoDescription
		{
			get { return inAppPurchaseBundleTO.infoDescription; }
		}
	
		public UnityAsset shopPrefab
		{
			get { return (inAppPurchaseBundleTO.shopPrefab != null ? root.GetUnityAssetById(inAppPurchaseBundleTO.shopPrefab) : null); }
		}
	
		public ScalingSprite buttonPortrait
		{
			get { return (inAppPurchaseBundleTO.buttonPortrait != null ? root.GetScalingSpriteById(inAppPurchaseBundleTO.buttonPortrait) : null); }
		}
		
		public string dividerText
		{
			get { return inAppPurchaseBundleTO.dividerText; }
		}
		
		public string tipText
		{
			get { return inAppPurchaseBundleTO.tipText; }
		}
		
		public string bundleName
		{
			get { return inAppPurchaseBundleTO.bundleName; }
		}
		
		public string calloutText
		{
			get { return inAppPurchaseBundleTO.calloutText; }
		}

		public InAppPurchaseBundleItem[] items;

		public static InAppPurchaseBundle CreateStub(GameConfig root, InAppPurchaseBundleTO inAppPurchaseBundleTO)
		{
			return new InAppPurchaseBundle(root,inAppPurchaseBundleTO);
		}
		
		/// <summary>
		/// Item ids are resolved at populate time, not lazily like sku or requirement. Every
		/// referenced InAppPurchaseBundleItem must therefore already be registered in the root
		/// before this runs, and a later change to the root is not reflected until Populate is
		/// called again.
		/// </summary>
		public void Populate(InAppPurchaseBundleTO inAppPurchaseBundleTO)
		{
			this.inAppPurchaseBundleTO = inAppPurchaseBundleTO;
			var itemIds = inAppPurchaseBundleTO.items;
			if(itemIds != null)
			{
				var count = itemIds.Length;
				// The array is rebuilt on each call with the record's length and order. Duplicate
				// ids give repeated references to the same item.
				items = new InAppPurchaseBundleItem[count];
				for(int i=0; i<count; i++)
				{
					items[i] = root.GetInAppPurchaseBundleItemById(itemIds[i]);
				}
			}
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InAppPurchaseBundleItem")]
	public partial class InAppPurchaseBundleItem
	{
		
		protected GameConfig root;
		
		protected InAppPurchaseBundleItem(GameConfig root, InAppPurchaseBundleItemTO inAppPurchaseBundleItemTO)
		{
			this.root = root;
			this.inAppPurchaseBundleItemTO = inAppPurchaseBundleItemTO;
		}
	
		public InAppPurchaseBundleItemTO inAppPurchaseBundleItemTO;
	
	
		public string id
		{
			get { return inAppPurchaseBundleItemTO.id; }
		}

		private BaseReward _reward = null;
	
		public BaseReward reward
		{
			get { return _reward; }
		}

		public static InAppPurchaseBundleItem CreateStub(GameConfig root, InAppPurchaseBundleItemTO inAppPurchaseBundleItemTO)
		{
			return new InAppPurchaseBundleItem(root,inAppPurchaseBundleItemTO);
		}
		
		/// <summary>
		/// This builds a new reward wrapper only when the record has a reward. Otherwise a reward
		/// from an earlier Populate is kept and receives a null record.
		/// </summary>
		public void Populate(InAppPurchaseBundleItemTO inAppPurchaseBundleItemTO)
		{
			this.inAppPurchaseBundleItemTO = inAppPurchaseBundleItemTO;
			if (inAppPurchaseBundleItemTO.reward != null) _reward = BaseReward.CreateStub(root, inAppPurchaseBundleItemTO.reward);
			if (_reward != null) _reward.Populate(inAppPurchaseBundleItemTO.reward);
		}
	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InAppPurchaseBundleItemTO")]
	public partial class InAppPurchaseBundleItemTO : IExtensible
	{
		private IExtension extensionObject;
		
		public InAppPurchaseBundleItemTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id = "";
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public BaseRewardTO reward = null;
		
		[global::ProtoBuf.ProtoMember(200000, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InAppPurchaseBundleTO")]
	public partial class InAppPurchaseBundleTO : IExtensible
	{
		private IExtension extensionObject;
		
		public InAppPurchaseBundleTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id = "";
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string description = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sku", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sku = "";
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"requirement", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string requirement = "";
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uiImage", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string uiImage = "";
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"infoDescription", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string infoDescription = "";
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"shopPrefab", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string shopPrefab = "";
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"buttonPortrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string buttonPortrait = "";
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string[] items = new string[0];

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dividerText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string dividerText = "";

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"tipText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string tipText = "";
		
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"bundleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string bundleName = "";
		
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"calloutText", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string calloutText = "";
		
		/// <summary>
		/// Colour defaults are eight hex digits stored as text; they are not parsed in this class.
		/// A colour equal to the default is not serialized.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"bgFillTintColour", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("A2190B51")]
		public string bgFillTintColour = "A2190B51";
		
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"bgShineTintColour", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("7802AAD6")]
		public string bgShineTintColour = "7802AAD6";

		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"bgGradientTintColour", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("6C003344")]
		public string bgGradientTintColour = "6C003344";

		[global::ProtoBuf.ProtoMember(200000, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
	
#if WOLF_011_COPIES // 011's copy of InAppPurchaseSku stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InAppPurchaseSku")]
	public partial class InAppPurchaseSku
	{

		protected GameConfig root;

		protected InAppPurchaseSku(GameConfig root, InAppPurchaseSkuTO inAppPurchaseSkuTO)
		{
			this.root = root;
			this.inAppPurchaseSkuTO = inAppPurchaseSkuTO;
		}

		public InAppPurchaseSkuTO inAppPurchaseSkuTO;

		public string id
		{
			get { return inAppPurchaseSkuTO.id; }
		}
		
		/// <summary>
		/// The value is in US cents, so for example 499 means 4.99. It reads as 0 when absent.
		/// </summary>
		public int nominalUsdCentsValue
		{
			get { return inAppPurchaseSkuTO.nominalUsdCentsValue; }
		}
		
		public string name
		{
			get { return inAppPurchaseSkuTO.name; }
		}

		public EnvironmentString[] googlePlaySku;

		public EnvironmentString[] appStoreSku;

		public static InAppPurchaseSku CreateStub(GameConfig root, InAppPurchaseSkuTO inAppPurchaseSkuTO)
		{
			return new InAppPurchaseSku(root,inAppPurchaseSkuTO);
		}

		/// <summary>
		/// The Google Play and App Store lists are wrapped independently, and each keeps its
		/// record's order. A null list leaves the matching array untouched, which is null on a
		/// fresh stub.
		/// </summary>
		public void Populate(InAppPurchaseSkuTO inAppPurchaseSkuTO)
		{
			this.inAppPurchaseSkuTO = inAppPurchaseSkuTO;
			var remainingSpinsQuestTOArray = inAppPurchaseSkuTO.googlePlaySku;
			if(remainingSpinsQuestTOArray != null)
			{
				var count = remainingSpinsQuestTOArray.Length;
				googlePlaySku = new EnvironmentString[count];
				for(int i=0; i<count; i++)
				{
					googlePlaySku[i] = EnvironmentString.CreateAndPopulate(root, remainingSpinsQuestTOArray[i]);
				}
			}
			
			var secondarySpinsQuestTOArray = inAppPurchaseSkuTO.appStoreSku;
			if(secondarySpinsQuestTOArray != null)
			{
				var count = secondarySpinsQuestTOArray.Length;
				appStoreSku = new EnvironmentString[count];
				for(int i=0; i<count; i++)
				{
					appStoreSku[i] = EnvironmentString.CreateAndPopulate(root, secondarySpinsQuestTOArray[i]);
				}
			}
		}

	}
#endif

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InAppPurchaseSkuTO")]
	public partial class InAppPurchaseSkuTO : IExtensible
	{
		private IExtension extensionObject;
		
		public InAppPurchaseSkuTO() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string id = "";
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"googlePlaySku", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] googlePlaySku = new EnvironmentStringTO[0];

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"appStoreSku", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public EnvironmentStringTO[] appStoreSku = new EnvironmentStringTO[0];
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"nominalUsdCentsValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nominalUsdCentsValue = 0;
		
		[global::ProtoBuf.ProtoMember(200000, IsRequired = false, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public StringKeyStringValuePair[] extensions = new StringKeyStringValuePair[0];

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

#if WOLF_011_COPIES // 011's copy of InAppPurchaseTimeline stays out; 001's copy is built (one copy per class)
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InAppPurchaseTimeline")]
	public partial class InAppPurchaseTimeline
	{
		
		protected GameConfig root;
		
		protected InAppPurchaseTimeline(GameConfig root, InAppPurchaseTimelineTO inAppPurchaseTimelineTO)
		{
			this.root = root;
			this.inAppPurchaseTimelineTO = inAppPurchaseTimelineTO;
		}
	
		public InAppPurchaseTimelineTO inAppPurchaseTimelineTO;
	
	
		public string id
		{
			get { return inAppPurchaseTimelineTO.id; }
		}
		
		/// <summary>
		/// This passes through the record's flag, which is false when absent.
		/// </summary>
		public bool repeatable
		{
			get { return inAppPurchaseTimelineTO.repeatable; }
		}
	
		public RequirementTemplate requirement
		{
			// Unlike steps, the requirement is looked up on every read, and only a null id skips
			// the lookup.
			get { return (inAppPurchaseTimelineTO.requirement != null ? root.GetRequirementById(inAppPurchaseTimelineTO.requirement) : null); }
		}

		public InAppPurchaseTimelineStep[] steps;

		public static InAppPurchaseTimeline CreateStub(GameConfig root, InAppPurchaseTimelineTO inAppPurchaseTimelineTO)
		{
			return new InAppPurchaseTimeline(root,inAppPurchaseTimelineTO);
		}
		
		/// <summary>
		/// Step ids are resolved against the root at populate time, so the timeline steps must be
		/// registered in GameConfig first. The resulting array follows the order of the record's
		/// ids.
		/// </summary>
		public void Populate(InAppPurchaseTimelineTO inAppPurchaseTimelineTO)
		{
			this.inAppPurchaseTimelineTO = inAppPurchaseTimelineTO;
			var stringArray = inAppPurchaseTimelineTO.steps;
			if(stringArray != null)
			{
				var count = stringArray.Length;
				steps = new InAppPurchaseTimelineStep[count];
				for(int i=0; i<count; i++)
				{
					steps[i] = root.GetInAppPurchaseBundleTimelineStepById(stringArray[i]);
				}
			}
		}
	}
#endif
}
