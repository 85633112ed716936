/*
 * Describes one battle's outcome and context: attacker and defender identities and alliances,
 * honour changes, destruction, raided resources, campaign and contest ids, costs, rewards and an
 * embedded BattleReplayTO. ReadKey assigns one field per key between 1 and 50 and passes unlisted
 * keys, such as 10, 16 to 19 and 32, to Skip. Write walks the same keys in ascending order,
 * leaving out each field that still holds its default. Nested AllianceTO, RaidableTO,
 * SurvivalEventTO and FeatureConfig objects go through the base class, and enum fields travel as
 * unsigned integers cast back without range checks.
 */
using System;
using System.ComponentModel;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using com.torvinex.wolf.config;
using raksha;
namespace com.torvinex.wolf.model
{
    public class BattleResultTO : ProtoItem
    {
        public BattleResultTO() { }

        /// <summary>
        /// Write leaves key 1 out while this is empty, and a reader then gets string.Empty back
        /// from the initialiser.
        /// </summary>
        [DefaultValueAttribute("")]
        public string battleId = string.Empty;

        /// <summary>
        /// Stored as ulong and read with ReadUlong; only zero is omitted on write.
        /// </summary>
        [DefaultValueAttribute(0f)]
        public ulong timestamp;

        [DefaultValueAttribute("")]
        public string defenderClide = string.Empty;

        [DefaultValueAttribute("")]
        public string defenderName = string.Empty;

        [DefaultValueAttribute(0L)]
        public long snapshotTimestamp;

        /// <summary>
        /// Null until key 6 is read. Write then serialises the whole BattleReplayTO under key 6,
        /// including its own arrays.
        /// </summary>
        [DefaultValueAttribute((object)null)]
        public BattleReplayTO replay;

        [DefaultValueAttribute("")]
        public string attackerClide = string.Empty;

        [DefaultValueAttribute("")]
        public string attackerName = string.Empty;

        [DefaultValueAttribute(false)]
        public bool attackerWon;

        [DefaultValueAttribute((object)null)]
        public RaidableTO raidable;

        [DefaultValueAttribute(false)]
        public bool reconciled;

        /// <summary>
        /// Signed, so negative changes are kept; only exactly 0 is left out of the output.
        /// </summary>
        [DefaultValueAttribute(0)]
        public int defenderHonourChange;

        [DefaultValueAttribute(0)]
        public int destruction;

        [DefaultValueAttribute(0)]
        public int attackerHonourChange;

        /// <summary>
        /// defenderPerkIds and attackerPerkIds start as empty arrays and are written without a
        /// guard under keys 20 and 21.
        /// </summary>
        public string[] defenderPerkIds = new String[0];

        public string[] attackerPerkIds = new String[0];

        [DefaultValueAttribute("")]
        public string contestNodeId = string.Empty;

        /// <summary>
        /// attackerAlliance and defenderAlliance share the AllianceTO type but use separate keys,
        /// 23 and 24, so each is read into its own field.
        /// </summary>
        [DefaultValueAttribute((object)null)]
        public AllianceTO attackerAlliance;

        [DefaultValueAttribute((object)null)]
        public AllianceTO defenderAlliance;

        [DefaultValueAttribute("")]
        public string campaignId = string.Empty;

        [DefaultValueAttribute(0)]
        public int raidedGoldStorage;

        [DefaultValueAttribute(0)]
        public int raidedGoldMine;

        [DefaultValueAttribute("")]
        public string campaignGroupId = string.Empty;

        [DefaultValueAttribute("")]
        public string campaignNodeId = string.Empty;

        /// <summary>
        /// Compared with 0f on write: 0 and -0 both compare equal and are omitted, while NaN
        /// compares unequal and is written.
        /// </summary>
        [DefaultValueAttribute(0f)]
        public float castleDestruction;

        [DefaultValueAttribute(0)]
        public int battleStage;

        [DefaultValueAttribute("")]
        public string debugInfo = string.Empty;

        [DefaultValueAttribute(false)]
        public bool finished;

        /// <summary>
        /// Unlike the other enums here, this field has an explicit initialiser. A fresh instance
        /// and one read without key 35 both hold BTPvP, which is the value Write omits.
        /// </summary>
        [DefaultValueAttribute(global::com.torvinex.wolf.config.BattleType.BTPvP)]
        public BattleType type = global::com.torvinex.wolf.config.BattleType.BTPvP;

        [DefaultValueAttribute("")]
        public string defunctChestWon = string.Empty;

        [DefaultValueAttribute("")]
        public string dailyCampaignId = string.Empty;

        /// <summary>
        /// cost and bonusResources both hold Resource elements. ReadObjects for keys 38 and 39
        /// replaces each array, and Write skips them only when null.
        /// </summary>
        public Resource[] cost = new Resource[0];

        public Resource[] bonusResources = new Resource[0];

        /// <summary>
        /// Written under key 40 on every call, even when empty.
        /// </summary>
        public String[] chestsWon = new String[0];

        /// <summary>
        /// No initialiser, so it starts as default(ContestType). Write omits it only when it equals
        /// ContestTypeUnknown.
        /// </summary>
        [DefaultValueAttribute(global::com.torvinex.wolf.config.ContestType.ContestTypeUnknown)]
        public ContestType contestType;

        [DefaultValueAttribute(0)]
        public int timeTaken;

        [DefaultValueAttribute(0f)]
        public ulong finishedTimestamp;

        [DefaultValueAttribute("")]
        public string survivalEventId = string.Empty;

        public ResourceFromEventTO[] defenderWinResourcesFromEvents = new ResourceFromEventTO[0];

        public ResourceFromEventTO[] attackerWinResourcesFromEvents = new ResourceFromEventTO[0];

        [DefaultValueAttribute((object)null)]
        public SurvivalEventTO attackerSurvivalEvent;

        [DefaultValueAttribute(0)]
        public int attackerCastleLevel;

        /// <summary>
        /// Comes from the liveconfig namespace; null means key 49 is left out.
        /// </summary>
        [DefaultValueAttribute((object)null)]
        public FeatureConfig liveFeatureFlags;

        /// <summary>
        /// Omitted on write when UnknownPlatform, and read through the same UInt32-to-Int32 cast as
        /// the other enums.
        /// </summary>
        [DefaultValueAttribute(global::com.torvinex.wolf.config.DevicePlatform.UnknownPlatform)]
        public DevicePlatform platform;

        /// <summary>
        /// Each case uses the reader for its field's type: ReadString, ReadInt, ReadLong,
        /// ReadUlong, ReadBool, ReadFloat, ReadObject, ReadObjects or ReadStrings. Enum keys 35, 41
        /// and 50 go through ReadUint and an Int32 cast, so wire value 0 under key 35 becomes
        /// (BattleType)0. Keys without a case are passed to Skip.
        /// </summary>
        protected override void ReadKey(int _key, ProtoInput _input)
        {
            switch (_key)
            {
                case 1: { battleId = _input.ReadString(); break; }
                case 2: { timestamp = _input.ReadUlong(); break; }
                case 3: { defenderClide = _input.ReadString(); break; }
                case 4: { defenderName = _input.ReadString(); break; }
                case 5: { snapshotTimestamp = _input.ReadLong(); break; }
                case 6: { replay = (BattleReplayTO)_input.ReadObject(typeof(BattleReplayTO)); break; }
                case 7: { attackerClide = _input.ReadString(); break; }
                case 8: { attackerName = _input.ReadString(); break; }
                case 9: { attackerWon = _input.ReadBool(); break; }
                // Jumps from key 9 to 11, so an input field with key 10 falls to Skip.
                case 11: { raidable = (RaidableTO)_input.ReadObject(typeof(RaidableTO)); break; }
                case 12: { reconciled = _input.ReadBool(); break; }
                case 13: { defenderHonourChange = _input.ReadInt(); break; }
                case 14: { destruction = _input.ReadInt(); break; }
                case 15: { attackerHonourChange = _input.ReadInt(); break; }
                case 20: { defenderPerkIds = _input.ReadStrings(); break; }
                case 21: { attackerPerkIds = _input.ReadStrings(); break; }
                case 22: { contestNodeId = _input.ReadString(); break; }
                case 23: { attackerAlliance = (AllianceTO)_input.ReadObject(typeof(AllianceTO)); break; }
                case 24: { defenderAlliance = (AllianceTO)_input.ReadObject(typeof(AllianceTO)); break; }
                case 25: { campaignId = _input.ReadString(); break; }
                case 26: { raidedGoldStorage = _input.ReadInt(); break; }
                case 27: { raidedGoldMine = _input.ReadInt(); break; }
                case 28: { campaignGroupId = _input.ReadString(); break; }
                case 29: { campaignNodeId = _input.ReadString(); break; }
                case 30: { castleDestruction = _input.ReadFloat(); break; }
                case 31: { battleStage = _input.ReadInt(); break; }
                // Key 32 has no case and is skipped; debugInfo uses 33.
                case 33: { debugInfo = _input.ReadString(); break; }
                case 34: { finished = _input.ReadBool(); break; }
                case 35: { type = (BattleType)(Int32)_input.ReadUint(); break; }
                case 36: { defunctChestWon = _input.ReadString(); break; }
                case 37: { dailyCampaignId = _input.ReadString(); break; }
                // The cast requires ReadObjects to return a Resource[]; any other array type
                // throws InvalidCastException.
                case 38: { cost = (Resource[])_input.ReadObjects(typeof(Resource)); break; }
                case 39: { bonusResources = (Resource[])_input.ReadObjects(typeof(Resource)); break; }
                case 40: { chestsWon = _input.ReadStrings(); break; }
                case 41: { contestType = (ContestType)(Int32)_input.ReadUint(); break; }
                case 42: { timeTaken = _input.ReadInt(); break; }
                case 43: { finishedTimestamp = _input.ReadUlong(); break; }
                case 44: { survivalEventId = _input.ReadString(); break; }
                case 45: { defenderWinResourcesFromEvents = (ResourceFromEventTO[])_input.ReadObjects(typeof(ResourceFromEventTO)); break; }
                case 46: { attackerWinResourcesFromEvents = (ResourceFromEventTO[])_input.ReadObjects(typeof(ResourceFromEventTO)); break; }
                case 47: { attackerSurvivalEvent = (SurvivalEventTO)_input.ReadObject(typeof(SurvivalEventTO)); break; }
                case 48: { attackerCastleLevel = _input.ReadInt(); break; }
                case 49: { liveFeatureFlags = (FeatureConfig)_input.ReadObject(typeof(FeatureConfig)); break; }
                case 50: { platform = (DevicePlatform)(Int32)_input.ReadUint(); break; }
                default: { _input.Skip(); break; }

            }
        }
        /// <summary>
        /// Writes fields in the same ascending key order ReadKey handles them, each guarded by a
        /// default check. For example, a result with attackerWon true, destruction 75 and
        /// everything else at its default writes key 9 as true and key 14 as 75. It also writes
        /// keys 20, 21 and 40, which have no guard.
        /// </summary>
        public override void Write(ProtoOutput _output)
        {
            if (!string.IsNullOrEmpty(battleId))
            {
                _output.Write(1, battleId);
            }
            if (timestamp != 0ul)
            {
                _output.Write(2, timestamp);
            }
            if (!string.IsNullOrEmpty(defenderClide))
            {
                _output.Write(3, defenderClide);
            }
            if (!string.IsNullOrEmpty(defenderName))
            {
                _output.Write(4, defenderName);
            }
            if (snapshotTimestamp != 0L)
            {
                _output.Write(5, snapshotTimestamp);
            }
            if (replay != null)
            {
                _output.Write(6, replay);
            }
            if (!string.IsNullOrEmpty(attackerClide))
            {
                _output.Write(7, attackerClide);
            }
            if (!string.IsNullOrEmpty(attackerName))
            {
                _output.Write(8, attackerName);
            }
            if (attackerWon != false)
            {
                _output.Write(9, attackerWon);
            }
            if (raidable != null)
            {
                _output.Write(11, raidable);
            }
            if (reconciled != false)
            {
                _output.Write(12, reconciled);
            }
            if (defenderHonourChange != 0)
            {
                _output.Write(13, defenderHonourChange);
            }
            if (destruction != 0)
            {
                _output.Write(14, destruction);
            }
            if (attackerHonourChange != 0)
            {
                _output.Write(15, attackerHonourChange);
            }
            _output.Write(20, defenderPerkIds);
            _output.Write(21, attackerPerkIds);
            if (!string.IsNullOrEmpty(contestNodeId))
            {
                _output.Write(22, contestNodeId);
            }
            if (attackerAlliance != null)
            {
                _output.Write(23, attackerAlliance);
            }
            if (defenderAlliance != null)
            {
                _output.Write(24, defenderAlliance);
            }
            if (!string.IsNullOrEmpty(campaignId))
            {
                _output.Write(25, campaignId);
            }
            if (raidedGoldStorage != 0)
            {
                _output.Write(26, raidedGoldStorage);
            }
            if (raidedGoldMine != 0)
            {
                _output.Write(27, raidedGoldMine);
            }
            if (!string.IsNullOrEmpty(campaignGroupId))
            {
                _output.Write(28, campaignGroupId);
            }
            if (!string.IsNullOrEmpty(campaignNodeId))
            {
                _output.Write(29, campaignNodeId);
            }
            if (castleDestruction != 0f)
            {
                _output.Write(30, castleDestruction);
            }
            if (battleStage != 0)
            {
                _output.Write(31, battleStage);
            }
            if (!string.IsNullOrEmpty(debugInfo))
            {
                _output.Write(33, debugInfo);
            }
            if (finished != false)
            {
                _output.Write(34, finished);
            }
            // Cast to UInt32 on the way out, the inverse of the Int32 cast in ReadKey.
            if (type != global::com.torvinex.wolf.config.BattleType.BTPvP)
            {
                _output.Write(35, (UInt32)type);
            }
            if (!string.IsNullOrEmpty(defunctChestWon))
            {
                _output.Write(36, defunctChestWon);
            }
            if (!string.IsNullOrEmpty(dailyCampaignId))
            {
                _output.Write(37, dailyCampaignId);
            }
            if (cost != null)
            {
                _output.Write(38, cost);
            }
            if (bonusResources != null)
            {
                _output.Write(39, bonusResources);
            }
            _output.Write(40, chestsWon);
            if (contestType != global::com.torvinex.wolf.config.ContestType.ContestTypeUnknown)
            {
                _output.Write(41, (UInt32)contestType);
            }
            if (timeTaken != 0)
            {
                _output.Write(42, timeTaken);
            }
            if (finishedTimestamp != 0ul)
            {
                _output.Write(43, finishedTimestamp);
            }
            if (!string.IsNullOrEmpty(survivalEventId))
            {
                _output.Write(44, survivalEventId);
            }
            if (defenderWinResourcesFromEvents != null)
            {
                _output.Write(45, defenderWinResourcesFromEvents);
            }
            if (attackerWinResourcesFromEvents != null)
            {
                _output.Write(46, attackerWinResourcesFromEvents);
            }
            if (attackerSurvivalEvent != null)
            {
                _output.Write(47, attackerSurvivalEvent);
            }
            if (attackerCastleLevel != 0)
            {
                _output.Write(48, attackerCastleLevel);
            }
            if (liveFeatureFlags != null)
            {
                _output.Write(49, liveFeatureFlags);
            }
            // Written last, so when present key 50 is the highest key in the output.
            if (platform != global::com.torvinex.wolf.config.DevicePlatform.UnknownPlatform)
            {
                _output.Write(50, (UInt32)platform);
            }
        }
    }
}
