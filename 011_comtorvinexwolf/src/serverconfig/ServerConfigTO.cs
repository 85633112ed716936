/*
 * Holds the global server configuration as a protobuf-net contract, with each setting stored in a
 * private field and exposed through a property whose ProtoMember tag identifies it on the wire.
 * Scalar and nested-object settings have getters and setters. Every collection is a readonly list
 * with a getter only, so a reader fills the list in place instead of replacing it. Each scalar's
 * DefaultValue attribute repeats its field's initial value: protobuf-net does not write a value
 * equal to that default, and the field initializers restore it when the tag is absent on read.
 * Fields the contract does not declare are kept in the extension object, so they survive a round
 * trip.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
    /// <summary>
    /// Global Server Config
    /// </summary>
    [Serializable]
    [ProtoContract(Name = @"ServerConfigTO")]
    public class ServerConfigTO : IExtensible
    {
        /// <summary>
        /// Holds protobuf fields whose tags no member of this class declares. It stays null until
        /// protobuf-net asks for it with createIfMissing set, and it is reached only through the
        /// explicit IExtensible method at the end of the class.
        /// </summary>
        private IExtension extensionObject;
        /// <summary>
        /// Every initializer below must equal the DefaultValue on its property. A value equal to
        /// the default is not written, so if the two differed, a reader would get the initializer
        /// rather than the value the writer held.
        /// </summary>
        private string _version = "";
        /// <summary>
        /// Per the property's own note, zero switches versioning off. Because zero is also the
        /// default, a config that omits tag 1 leaves village versioning off.
        /// </summary>
        private uint _maxVillageVersions = 0;
        private uint _maxBattleHistoryDays = 0;
        private uint _maxBattleHistoryItems = 0;
        /// <summary>
        /// Nested configuration objects start as null and stay null when their tag is absent. Code
        /// reading validationConfig, matchMakingConfig, warConfig and the other object-typed
        /// settings must therefore allow for null.
        /// </summary>
        private ValidationConfigTO _validationConfig = null;
        private MatchMakingConfigTO _matchMakingConfig = null;
        private uint _maxMembershipNotifications = 0;
        /// <summary>
        /// Non-zero defaults in seconds. For example, 90 for lockContestTTLSecs is a minute and a
        /// half, and 1800 for onlineNotificationsTTLSecs further down is thirty minutes.
        /// </summary>
        private uint _lockContestTTLSecs = 90;
        private uint _pollingOverlapSecs = 10;
        private WarConfigTO _warConfig = null;
        private uint _onlineNotificationsTTLSecs = 1800;
        private uint _allianceChatTTLHours = 48;
        private uint _contestInitialMorale = 3;
        private uint _allianceContestHistoryTTLDays = 30;
        private uint _contestChatTTLHours = 48;
        private string _startVillage = "start0";
        private string _autoCreatedAllianceNamePart = "Kingdom";
        /// <summary>
        /// Declared as ulong, like the other ulong settings, so it can hold values above uint's
        /// 4294967295 limit; the varint encoding still keeps small values short.
        /// </summary>
        private ulong _checkpointInterval = 30000;
        private FeaturesTO _features = null;
        private uint _snsAttackIntervalHours = 8;
        private uint _unclaimedRewardsTTLDays = 90;
        private uint _statsTTLDays = 8;
        private uint _titanXpProbabilityPerStar = 10;
        private uint _titanXpPossibleGainPercentage = 50;
        /// <summary>
        /// Mute defaults are 120 minutes (two hours), 5 messages and 720 minutes (twelve hours).
        /// Each setter stores its value without checking it against the other two.
        /// </summary>
        private uint _autoMutePlayerThresholdMinutes = 120;
        private uint _autoMutePlayerMsgThreshold = 5;
        private uint _autoMutePlayerDurationMinutes = 720;
        private uint _playerReportFrequencyPerPlayerDays = 30;
        private uint _lapsedPlayerDays = 14;
        private SystemConfigTO _systemConfig = null;
        private BattleValidatorConfigTO _battleValidator = null;
        private AllianceRecommendationConfigTO _allianceRecommendationConfig = null;
        private CacheConfigTO _cacheConfig = null;
        private uint _activeBattleTTLMins = 360;
        private bool _clearActiveBattleOnError = true;
        private uint _chatMaxHistory = 40;
        private uint _deleteAboveMaxPerFetchCount = 2;
        private uint _maxAllianceProjectCompleteNotifications = 10;
        /// <summary>
        /// Shares the default 3600000 with the two leaderboard update intervals. For those whose
        /// names end in Ms, that is one hour.
        /// </summary>
        private ulong _claimedRewardsTTL = 3600000;
        private uint _maxRewardFetch = 50;
        private uint _maxAllianceContestHistory = 25;
        private uint _playerContestHistoryTTLDays = 30;
        /// <summary>
        /// The chat-request pair defaults to 3 and 1000. Nothing in this class ties the two
        /// together, so changing one leaves the other as it was.
        /// </summary>
        private uint _maxSendChatRequestRate = 3;
        private ulong _maxSendChatRequestRateTimeMs = 1000;
        private uint _maxPlayerContestHistory = 25;
        private ulong _playerLeaderboardProtectUpdateIntervalMs = 3600000;
        private uint _playerLeaderboardProtectHonourThreshold = 1000;
        private ulong _allianceLeaderboardProtectUpdateIntervalMs = 3600000;
        private uint _allianceLeaderboardProtectHonourThreshold = 13000;
        private CrmConfigTO _crmConfig = null;
        /// <summary>
        /// The collection fields are readonly and created once per instance. protobuf-net adds
        /// decoded elements to these same lists in wire order, so deserializing into an instance
        /// that already holds items appends rather than replaces.
        /// </summary>
        private readonly List<ChestConfigTO> _chests = new List<ChestConfigTO>();
        private readonly List<RewardSetTO> _rewardSets = new List<RewardSetTO>();
        private readonly List<MatchMakingCampaignMatchTO> _campaignMatchMatching = new List<MatchMakingCampaignMatchTO>();
        private readonly List<BattleRewardChestTO> _battleRewardChest = new List<BattleRewardChestTO>();
        private readonly List<ShardConfigTO> _shardConfig = new List<ShardConfigTO>();
        private readonly List<MatchingLookupTO> _matchingLookups = new List<MatchingLookupTO>();
        private readonly List<MatchingOffensiveSkillModifierLookupTO> _matchingOffensiveSkillModifierLookups = new List<MatchingOffensiveSkillModifierLookupTO>();
        private readonly List<MatchingDefensiveSkillModifierLookupTO> _matchingDefensiveSkillModifierLookups = new List<MatchingDefensiveSkillModifierLookupTO>();
        private readonly List<MatchingSkillTransferKLookupTO> _matchingSkillTransferKLookups = new List<MatchingSkillTransferKLookupTO>();
        private readonly List<HonourLookupTO> _honourLookups = new List<HonourLookupTO>();
        private readonly List<PromoCodeRewardTO> _promoCodeRewards = new List<PromoCodeRewardTO>();
        private readonly List<BuildingMigrationTO> _buildingMigrations = new List<BuildingMigrationTO>();
        private readonly List<TroopMigrationTO> _troopMigrations = new List<TroopMigrationTO>();
        private readonly List<CrmGiftRestrictionTO> _crmGiftRestriction = new List<CrmGiftRestrictionTO>();

        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor. The field
        /// initializers run as part of it, which is how omitted scalar fields get their defaults.
        /// </summary>
        public ServerConfigTO()
        {
        }

        /// <summary>
        /// version
        /// </summary>
        [ProtoMember(100, IsRequired = false, Name = @"version", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string version
        {
            // Tag 100 stands well apart from the others. A property's tag, not its name or its
            // position in the class, identifies it on the wire, so a tag must never be renumbered
            // or given to another member.
            get { return _version; }
            set { _version = value; }
        }
        /// <summary>
        /// Number of village versions to keep per player when versioning is enabled. If set to 0, switches versioning off.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"maxVillageVersions", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint maxVillageVersions
        {
            get { return _maxVillageVersions; }
            set { _maxVillageVersions = value; }
        }

        /// <summary>
        /// Number of days of battle history to retain the max
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"maxBattleHistoryDays", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint maxBattleHistoryDays
        {
            get { return _maxBattleHistoryDays; }
            set { _maxBattleHistoryDays = value; }
        }

        /// <summary>
        /// Number of battle history items to support per player. Each of which will save up to 2.2Mb.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"maxBattleHistoryItems", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint maxBattleHistoryItems
        {
            get { return _maxBattleHistoryItems; }
            set { _maxBattleHistoryItems = value; }
        }


        /// <summary>
        /// global server validation configuration
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"validationConfig", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public ValidationConfigTO validationConfig
        {
            get { return _validationConfig; }
            set { _validationConfig = value; }
        }

        /// <summary>
        /// global matchmaking configuration
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"matchMakingConfig", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public MatchMakingConfigTO matchMakingConfig
        {
            get { return _matchMakingConfig; }
            set { _matchMakingConfig = value; }
        }

        /// <summary>
        /// Total number of membership notifications that can be kept for a player
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name = @"maxMembershipNotifications", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint maxMembershipNotifications
        {
            get { return _maxMembershipNotifications; }
            set { _maxMembershipNotifications = value; }
        }

        /// <summary>
        /// Seconds for how long lockContest() will lock an alliance/player contest for
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"lockContestTTLSecs", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(90)]
        public uint lockContestTTLSecs
        {
            get { return _lockContestTTLSecs; }
            set { _lockContestTTLSecs = value; }
        }

        /// <summary>
        /// polling overlap seconds. For starters, let's say this is 10s.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"pollingOverlapSecs", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(10)]
        public uint pollingOverlapSecs
        {
            get { return _pollingOverlapSecs; }
            set { _pollingOverlapSecs = value; }
        }

        /// <summary>
        /// global war configuration
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name = @"warConfig", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public WarConfigTO warConfig
        {
            get { return _warConfig; }
            set { _warConfig = value; }
        }

        /// <summary>
        /// A repeated field in which each ChestConfigTO is encoded as its own length-delimited
        /// entry under tag 10. With no setter, callers change the contents through the returned
        /// list.
        /// </summary>
        [ProtoMember(10, Name = @"chests", DataFormat = DataFormat.Default)]
        public List<ChestConfigTO> chests
        {
            get { return _chests; }
        }
        /// <summary>
        /// Follows the same pattern as chests. The list returned is the one this instance owns, so
        /// edits made through it change the config directly.
        /// </summary>
        [ProtoMember(11, Name = @"rewardSets", DataFormat = DataFormat.Default)]
        public List<RewardSetTO> rewardSets
        {
            get { return _rewardSets; }
        }

        /// <summary>
        /// TTL for mock notifications that search online users
        /// </summary>
        [ProtoMember(12, IsRequired = false, Name = @"onlineNotificationsTTLSecs", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(1800)]
        public uint onlineNotificationsTTLSecs
        {
            get { return _onlineNotificationsTTLSecs; }
            set { _onlineNotificationsTTLSecs = value; }
        }

        /// <summary>
        /// The maximum number of hours alliance chat items should remain in the cache, before being cleaned up.
        /// If the number of items in alliance chat are already over the max, the items will be removed as soon as they've been pulled into a game.
        /// </summary>
        [ProtoMember(13, IsRequired = false, Name = @"allianceChatTTLHours", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(48)]
        public uint allianceChatTTLHours
        {
            // The default of 48 hours is two days. contestChatTTLHours further down has the same
            // default but is set independently.
            get { return _allianceChatTTLHours; }
            set { _allianceChatTTLHours = value; }
        }

        /// <summary>
        /// list of campaign match up tables, one of these tables is used to work out how far ahead campaign should match you (i.e 45 minutes)
        /// </summary>
        [ProtoMember(20, Name = @"campaignMatchMatching", DataFormat = DataFormat.Default)]
        public List<MatchMakingCampaignMatchTO> campaignMatchMatching
        {
            // Declared with tag 20 although it sits between tags 13 and 15 in the class. The order
            // of properties in the source has no effect on the encoding.
            get { return _campaignMatchMatching; }
        }

        /// <summary>
        /// The initial Morale for a shared instance defence
        /// </summary>
        [ProtoMember(15, IsRequired = false, Name = @"contestInitialMorale", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(3)]
        public uint contestInitialMorale
        {
            // A morale of 3 equals the default and is not written, so only a value other than 3
            // appears in a serialized config.
            get { return _contestInitialMorale; }
            set { _contestInitialMorale = value; }
        }

        /// <summary>
        /// Number of days an Alliance Contest History item is valid for.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"allianceContestHistoryTTLDays", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(30)]
        public uint allianceContestHistoryTTLDays
        {
            get { return _allianceContestHistoryTTLDays; }
            set { _allianceContestHistoryTTLDays = value; }
        }

        /// <summary>
        /// The maximum number of hours contest chat items should remain in the cache, before being cleaned up.
        /// If the number of items in contest chat are already over the max, the items will be removed as soon as possible.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name = @"contestChatTTLHours", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(48)]
        public uint contestChatTTLHours
        {
            get { return _contestChatTTLHours; }
            set { _contestChatTTLHours = value; }
        }

        /// <summary>
        /// A tag-40 list declared here. It sits apart from the related matching lookup lists at
        /// tags 41 to 43, which appear further down.
        /// </summary>
        [ProtoMember(40, Name = @"matchingLookups", DataFormat = DataFormat.Default)]
        public List<MatchingLookupTO> matchingLookups
        {
            get { return _matchingLookups; }
        }
        /// <summary>
        /// Defaults to the string start0, as autoCreatedAllianceNamePart defaults to Kingdom. Both
        /// setters accept null, and protobuf-net writes nothing for a null string.
        /// </summary>
        [ProtoMember(19, IsRequired = false, Name = @"startVillage", DataFormat = DataFormat.Default)]
        [DefaultValue("start0")]
        public string startVillage
        {
            get { return _startVillage; }
            set { _startVillage = value; }
        }
        [ProtoMember(21, IsRequired = false, Name = @"autoCreatedAllianceNamePart", DataFormat = DataFormat.Default)]
        [DefaultValue("Kingdom")]
        public string autoCreatedAllianceNamePart
        {
            get { return _autoCreatedAllianceNamePart; }
            set { _autoCreatedAllianceNamePart = value; }
        }
        /// <summary>
        /// Encoded as a varint, so the default 30000 would take three bytes of payload if written.
        /// It is not written while it equals the default.
        /// </summary>
        [ProtoMember(22, IsRequired = false, Name = @"checkpointInterval", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(30000)]
        public ulong checkpointInterval
        {
            get { return _checkpointInterval; }
            set { _checkpointInterval = value; }
        }
        [ProtoMember(23, IsRequired = false, Name = @"features", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public FeaturesTO features
        {
            get { return _features; }
            set { _features = value; }
        }
        [ProtoMember(24, IsRequired = false, Name = @"snsAttackIntervalHours", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(8)]
        public uint snsAttackIntervalHours
        {
            get { return _snsAttackIntervalHours; }
            set { _snsAttackIntervalHours = value; }
        }
        /// <summary>
        /// Unclaimed rewards default to 90 days, against 8 days for statsTTLDays below.
        /// </summary>
        [ProtoMember(26, IsRequired = false, Name = @"unclaimedRewardsTTLDays", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(90)]
        public uint unclaimedRewardsTTLDays
        {
            get { return _unclaimedRewardsTTLDays; }
            set { _unclaimedRewardsTTLDays = value; }
        }
        [ProtoMember(27, IsRequired = false, Name = @"statsTTLDays", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(8)]
        public uint statsTTLDays
        {
            get { return _statsTTLDays; }
            set { _statsTTLDays = value; }
        }
        /// <summary>
        /// titanXpProbabilityPerStar (default 10) and titanXpPossibleGainPercentage (default 50)
        /// are plain integers. This class neither scales nor range-checks them, so the setter
        /// stores a percentage above 100 as given.
        /// </summary>
        [ProtoMember(28, IsRequired = false, Name = @"titanXpProbabilityPerStar", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(10)]
        public uint titanXpProbabilityPerStar
        {
            get { return _titanXpProbabilityPerStar; }
            set { _titanXpProbabilityPerStar = value; }
        }
        [ProtoMember(29, IsRequired = false, Name = @"titanXpPossibleGainPercentage", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(50)]
        public uint titanXpPossibleGainPercentage
        {
            get { return _titanXpPossibleGainPercentage; }
            set { _titanXpPossibleGainPercentage = value; }
        }
        [ProtoMember(30, IsRequired = false, Name = @"autoMutePlayerThresholdMinutes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(120)]
        public uint autoMutePlayerThresholdMinutes
        {
            get { return _autoMutePlayerThresholdMinutes; }
            set { _autoMutePlayerThresholdMinutes = value; }
        }
        [ProtoMember(31, IsRequired = false, Name = @"autoMutePlayerMsgThreshold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(5)]
        public uint autoMutePlayerMsgThreshold
        {
            get { return _autoMutePlayerMsgThreshold; }
            set { _autoMutePlayerMsgThreshold = value; }
        }
        [ProtoMember(32, IsRequired = false, Name = @"autoMutePlayerDurationMinutes", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(720)]
        public uint autoMutePlayerDurationMinutes
        {
            get { return _autoMutePlayerDurationMinutes; }
            set { _autoMutePlayerDurationMinutes = value; }
        }
        /// <summary>
        /// A repeated field like chests. An empty list produces no bytes for tag 33.
        /// </summary>
        [ProtoMember(33, Name = @"battleRewardChest", DataFormat = DataFormat.Default)]
        public List<BattleRewardChestTO> battleRewardChest
        {
            get { return _battleRewardChest; }
        }

        /// <summary>
        /// Defaults are 30 days here and 14 days for lapsedPlayerDays. Setting either to 0 is
        /// accepted, and 0 is written because it differs from the default.
        /// </summary>
        [ProtoMember(34, IsRequired = false, Name = @"playerReportFrequencyPerPlayerDays", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(30)]
        public uint playerReportFrequencyPerPlayerDays
        {
            get { return _playerReportFrequencyPerPlayerDays; }
            set { _playerReportFrequencyPerPlayerDays = value; }
        }
        [ProtoMember(35, IsRequired = false, Name = @"lapsedPlayerDays", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(14)]
        public uint lapsedPlayerDays
        {
            get { return _lapsedPlayerDays; }
            set { _lapsedPlayerDays = value; }
        }
        [ProtoMember(36, IsRequired = false, Name = @"systemConfig", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SystemConfigTO systemConfig
        {
            get { return _systemConfig; }
            set { _systemConfig = value; }
        }
        [ProtoMember(37, IsRequired = false, Name = @"battleValidator", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public BattleValidatorConfigTO battleValidator
        {
            get { return _battleValidator; }
            set { _battleValidator = value; }
        }
        [ProtoMember(38, IsRequired = false, Name = @"allianceRecommendationConfig", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public AllianceRecommendationConfigTO allianceRecommendationConfig
        {
            get { return _allianceRecommendationConfig; }
            set { _allianceRecommendationConfig = value; }
        }
        /// <summary>
        /// Each entry is a ShardConfigTO, the same type that ShardConfig in this namespace wraps
        /// one at a time.
        /// </summary>
        [ProtoMember(39, Name = @"shardConfig", DataFormat = DataFormat.Default)]
        public List<ShardConfigTO> shardConfig
        {
            get { return _shardConfig; }
        }

        /// <summary>
        /// The offensive, defensive and skill-transfer lookup lists use tags 41, 42 and 43 and
        /// follow the same read-only list pattern as the other collections.
        /// </summary>
        [ProtoMember(41, Name = @"matchingOffensiveSkillModifierLookups", DataFormat = DataFormat.Default)]
        public List<MatchingOffensiveSkillModifierLookupTO> matchingOffensiveSkillModifierLookups
        {
            get { return _matchingOffensiveSkillModifierLookups; }
        }

        [ProtoMember(42, Name = @"matchingDefensiveSkillModifierLookups", DataFormat = DataFormat.Default)]
        public List<MatchingDefensiveSkillModifierLookupTO> matchingDefensiveSkillModifierLookups
        {
            get { return _matchingDefensiveSkillModifierLookups; }
        }

        [ProtoMember(43, Name = @"matchingSkillTransferKLookups", DataFormat = DataFormat.Default)]
        public List<MatchingSkillTransferKLookupTO> matchingSkillTransferKLookups
        {
            get { return _matchingSkillTransferKLookups; }
        }
        [ProtoMember(44, IsRequired = false, Name = @"cacheConfig", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CacheConfigTO cacheConfig
        {
            get { return _cacheConfig; }
            set { _cacheConfig = value; }
        }
        [ProtoMember(45, Name = @"honourLookups", DataFormat = DataFormat.Default)]
        public List<HonourLookupTO> honourLookups
        {
            get { return _honourLookups; }
        }
        /// <summary>
        /// A default of 360 minutes is six hours.
        /// </summary>
        [ProtoMember(46, IsRequired = false, Name = @"activeBattleTTLMins", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(360)]
        public uint activeBattleTTLMins
        {
            get { return _activeBattleTTLMins; }
            set { _activeBattleTTLMins = value; }
        }
        /// <summary>
        /// Defaults to true, so only false is ever written under tag 47. A config that omits the
        /// tag reads back as true.
        /// </summary>
        [ProtoMember(47, IsRequired = false, Name = @"clearActiveBattleOnError", DataFormat = DataFormat.Default)]
        [DefaultValue(true)]
        public bool clearActiveBattleOnError
        {
            get { return _clearActiveBattleOnError; }
            set { _clearActiveBattleOnError = value; }
        }
        /// <summary>
        /// Defaults to 40. Like every uint setting here, the setter stores 0 as given, and 0 is
        /// written because it differs from the default.
        /// </summary>
        [ProtoMember(48, IsRequired = false, Name = @"chatMaxHistory", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(40)]
        public uint chatMaxHistory
        {
            get { return _chatMaxHistory; }
            set { _chatMaxHistory = value; }
        }
        [ProtoMember(49, Name = @"promoCodeRewards", DataFormat = DataFormat.Default)]
        public List<PromoCodeRewardTO> promoCodeRewards
        {
            get { return _promoCodeRewards; }
        }
        /// <summary>
        /// Defaults to 2 and is independent of chatMaxHistory as far as this class goes; neither
        /// setter checks the other.
        /// </summary>
        [ProtoMember(50, IsRequired = false, Name = @"deleteAboveMaxPerFetchCount", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(2)]
        public uint deleteAboveMaxPerFetchCount
        {
            get { return _deleteAboveMaxPerFetchCount; }
            set { _deleteAboveMaxPerFetchCount = value; }
        }

        [ProtoMember(51, IsRequired = false, Name = @"maxAllianceProjectCompleteNotifications", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(10)]
        public uint maxAllianceProjectCompleteNotifications
        {
            get { return _maxAllianceProjectCompleteNotifications; }
            set { _maxAllianceProjectCompleteNotifications = value; }
        }

        /// <summary>
        /// The default is 3600000. Unlike the Ms-suffixed intervals further down, the name does not
        /// state the unit.
        /// </summary>
        [ProtoMember(52, IsRequired = false, Name = @"claimedRewardsTTL", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(3600000)]
        public ulong claimedRewardsTTL
        {
            get { return _claimedRewardsTTL; }
            set { _claimedRewardsTTL = value; }
        }
        /// <summary>
        /// maxRewardFetch defaults to 50. maxAllianceContestHistory and maxPlayerContestHistory
        /// both default to 25.
        /// </summary>
        [ProtoMember(53, IsRequired = false, Name = @"maxRewardFetch", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(50)]
        public uint maxRewardFetch
        {
            get { return _maxRewardFetch; }
            set { _maxRewardFetch = value; }
        }
        [ProtoMember(54, IsRequired = false, Name = @"maxAllianceContestHistory", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(25)]
        public uint maxAllianceContestHistory
        {
            get { return _maxAllianceContestHistory; }
            set { _maxAllianceContestHistory = value; }
        }
        /// <summary>
        /// Building and troop migration lists use tags 55 and 56. Elements keep their wire order,
        /// which matters to any reader that applies them in sequence.
        /// </summary>
        [ProtoMember(55, Name = @"buildingMigrations", DataFormat = DataFormat.Default)]
        public List<BuildingMigrationTO> buildingMigrations
        {
            get { return _buildingMigrations; }
        }
        [ProtoMember(56, Name = @"troopMigrations", DataFormat = DataFormat.Default)]
        public List<TroopMigrationTO> troopMigrations
        {
            get { return _troopMigrations; }
        }
        /// <summary>
        /// An incoming field whose tag no member declares, such as 57, is not dropped but kept in
        /// the extension object.
        /// </summary>
        [ProtoMember(58, Name = @"crmGiftRestriction", DataFormat = DataFormat.Default)]
        public List<CrmGiftRestrictionTO> crmGiftRestriction
        {
            get { return _crmGiftRestriction; }
        }
        [ProtoMember(59, IsRequired = false, Name = @"playerContestHistoryTTLDays", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(30)]
        public uint playerContestHistoryTTLDays
        {
            get { return _playerContestHistoryTTLDays; }
            set { _playerContestHistoryTTLDays = value; }
        }
        [ProtoMember(60, IsRequired = false, Name = @"maxSendChatRequestRate", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(3)]
        public uint maxSendChatRequestRate
        {
            get { return _maxSendChatRequestRate; }
            set { _maxSendChatRequestRate = value; }
        }
        [ProtoMember(61, IsRequired = false, Name = @"maxSendChatRequestRateTimeMs", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(1000)]
        public ulong maxSendChatRequestRateTimeMs
        {
            get { return _maxSendChatRequestRateTimeMs; }
            set { _maxSendChatRequestRateTimeMs = value; }
        }
        [ProtoMember(62, IsRequired = false, Name = @"maxPlayerContestHistory", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(25)]
        public uint maxPlayerContestHistory
        {
            get { return _maxPlayerContestHistory; }
            set { _maxPlayerContestHistory = value; }
        }
        /// <summary>
        /// 3600000 ms is one hour. The player and alliance leaderboard settings form matching
        /// pairs, with honour thresholds defaulting to 1000 and 13000.
        /// </summary>
        [ProtoMember(63, IsRequired = false, Name = @"playerLeaderboardProtectUpdateIntervalMs", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(3600000)]
        public ulong playerLeaderboardProtectUpdateIntervalMs
        {
            get { return _playerLeaderboardProtectUpdateIntervalMs; }
            set { _playerLeaderboardProtectUpdateIntervalMs = value; }
        }
        [ProtoMember(64, IsRequired = false, Name = @"playerLeaderboardProtectHonourThreshold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(1000)]
        public uint playerLeaderboardProtectHonourThreshold
        {
            get { return _playerLeaderboardProtectHonourThreshold; }
            set { _playerLeaderboardProtectHonourThreshold = value; }
        }
        [ProtoMember(65, IsRequired = false, Name = @"allianceLeaderboardProtectUpdateIntervalMs", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(3600000)]
        public ulong allianceLeaderboardProtectUpdateIntervalMs
        {
            get { return _allianceLeaderboardProtectUpdateIntervalMs; }
            set { _allianceLeaderboardProtectUpdateIntervalMs = value; }
        }
        [ProtoMember(66, IsRequired = false, Name = @"allianceLeaderboardProtectHonourThreshold", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(13000)]
        public uint allianceLeaderboardProtectHonourThreshold
        {
            get { return _allianceLeaderboardProtectHonourThreshold; }
            set { _allianceLeaderboardProtectHonourThreshold = value; }
        }
        /// <summary>
        /// Apart from version's tag 100, this is the highest tag. A new member needs a tag that no
        /// member here already uses.
        /// </summary>
        [ProtoMember(67, IsRequired = false, Name = @"crmConfig", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public CrmConfigTO crmConfig
        {
            get { return _crmConfig; }
            set { _crmConfig = value; }
        }
        /// <summary>
        /// An explicit interface implementation, callable only through an IExtensible reference.
        /// Extensible.GetExtensionObject creates the backing object when createIfMissing is true;
        /// otherwise it returns the current one, which may be null.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
}
