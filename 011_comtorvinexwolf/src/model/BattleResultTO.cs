/*
 * Wire contract for the outcome of one battle. It carries ids and names for attacker and defender,
 * timestamps, the replay, the raided target, the win flag and honour changes, destruction figures,
 * perk lists, both alliances, campaign identifiers, a stage and a cost. All thirty-two fields are
 * required, so protobuf-net writes each even at its default, and tags 1 to 32 follow declaration
 * order. The nested messages (replay, raidable, the two alliances and cost) start null, and
 * nothing in this class fills them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
[Serializable, ProtoContract(Name=@"BattleResultTO")]
public class BattleResultTO : IExtensible
{
  /// <summary>
  /// Starts empty rather than null, as do the other string fields here, so string reads never see
  /// null on a fresh object.
  /// </summary>
  private string __battleId = "";
  
  [ProtoMember(1, IsRequired = true, Name=@"battleId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string battleId
  {
    get { return __battleId; }
    set { __battleId = value; }
  }
  
  /// <summary>
  /// Unsigned 64-bit, while snapshotTimestamp below is a signed long; the two are kept apart and
  /// not compared here.
  /// </summary>
  private ulong __timestamp = 0;
  
  [ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(ulong))]
  public ulong timestamp
  {
    get { return __timestamp; }
    set { __timestamp = value; }
  }
  
  private string __defenderClide = "";
  
  [ProtoMember(3, IsRequired = true, Name=@"defenderClide", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string defenderClide
  {
    get { return __defenderClide; }
    set { __defenderClide = value; }
  }
  
  private string __defenderName = "";
  
  [ProtoMember(4, IsRequired = true, Name=@"defenderName", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string defenderName
  {
    get { return __defenderName; }
    set { __defenderName = value; }
  }
  
  /// <summary>
  /// Signed 64-bit; a negative value is written as a 10-byte varint.
  /// </summary>
  private long __snapshotTimestamp = default(long);
  
  [ProtoMember(5, IsRequired = true, Name=@"snapshotTimestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long snapshotTimestamp
  {
    get { return __snapshotTimestamp; }
    set { __snapshotTimestamp = value; }
  }
  
  private IExtension extensionObject;

  /// <summary>
  /// Nested BattleReplayTO, null until assigned, so readers must check for null before reaching
  /// inputs or squads.
  /// </summary>
  private BattleReplayTO _replay = null;
      
  [ProtoMember(6, IsRequired = true, Name=@"replay", DataFormat = DataFormat.Default)]
  public BattleReplayTO replay
  {
    get { return _replay; }
    set { _replay = value; }
  }

  /// <summary>
  /// attackerClide and attackerName mirror the defender pair at tags 3 and 4, and all start empty.
  /// </summary>
  private string __attackerClide = "";
  
  [ProtoMember(7, IsRequired = true, Name=@"attackerClide", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string attackerClide
  {
    get { return __attackerClide; }
    set { __attackerClide = value; }
  }
  
  private string __attackerName = "";
  
  [ProtoMember(8, IsRequired = true, Name=@"attackerName", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string attackerName
  {
    get { return __attackerName; }
    set { __attackerName = value; }
  }
  
  /// <summary>
  /// attackerWon and finished are separate flags; this class does not derive one from the other.
  /// </summary>
  private bool __attackerWon = false;
  
  [ProtoMember(9, IsRequired = true, Name=@"attackerWon", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool attackerWon
  {
    get { return __attackerWon; }
    set { __attackerWon = value; }
  }
  
  /// <summary>
  /// Nested RaidableTO, null until assigned; nothing here links it to defenderClide.
  /// </summary>
  private RaidableTO _raidable = null;
      
  [ProtoMember(10, IsRequired = true, Name=@"raidable", DataFormat = DataFormat.Default)]
  public RaidableTO raidable
  {
    get { return _raidable; }
    set { _raidable = value; }
  }

  /// <summary>
  /// A plain bool starting false; nothing here sets it.
  /// </summary>
  private bool __reconciled = false;
  
  [ProtoMember(11, IsRequired = true, Name=@"reconciled", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool reconciled
  {
    get { return __reconciled; }
    set { __reconciled = value; }
  }
  
  /// <summary>
  /// Signed, so negative changes are allowed. A negative int takes 10 bytes as a varint, while
  /// values 0 to 127 take one byte.
  /// </summary>
  private int __defenderHonourChange = 0;
  
  [ProtoMember(12, IsRequired = true, Name=@"defenderHonourChange", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int defenderHonourChange
  {
    get { return __defenderHonourChange; }
    set { __defenderHonourChange = value; }
  }
  
  /// <summary>
  /// destruction is an int while castleDestruction is a float; this class does not relate the two.
  /// </summary>
  private int __destruction = 0;
  
  [ProtoMember(13, IsRequired = true, Name=@"destruction", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int destruction
  {
    get { return __destruction; }
    set { __destruction = value; }
  }
  
  private int __attackerHonourChange = 0;
  
  [ProtoMember(14, IsRequired = true, Name=@"attackerHonourChange", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int attackerHonourChange
  {
    get { return __attackerHonourChange; }
    set { __attackerHonourChange = value; }
  }
  
  /// <summary>
  /// BTPvP is both the initial value and the DefaultValue, so a result built without setting type
  /// reads as that battle type.
  /// </summary>
  private com.torvinex.wolf.config.BattleType __type = com.torvinex.wolf.config.BattleType.BTPvP;
  
  [ProtoMember(15, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(com.torvinex.wolf.config.BattleType.BTPvP)]
  public com.torvinex.wolf.config.BattleType type
  {
    get { return __type; }
    set { __type = value; }
  }
  
  /// <summary>
  /// Readonly list, so the getter's null branch never runs; each read returns a new array.
  /// </summary>
  private readonly List<string> _defenderPerkIds = new List<string>();
  
  [ProtoMember(16, IsRequired = true, Name=@"defenderPerkIds", DataFormat = DataFormat.Default)]
  public string[] defenderPerkIds
  {
    get
    {
      return _defenderPerkIds == null ? null : _defenderPerkIds.ToArray();
    }
    set
    {
      _defenderPerkIds.Clear();

      if (value != null)
        _defenderPerkIds.AddRange(value);
    }
  }

  /// <summary>
  /// Kept separately from defenderPerkIds; no merging or de-duplication happens here.
  /// </summary>
  private readonly List<string> _attackerPerkIds = new List<string>();
  
  [ProtoMember(17, IsRequired = true, Name=@"attackerPerkIds", DataFormat = DataFormat.Default)]
  public string[] attackerPerkIds
  {
    get
    {
      return _attackerPerkIds == null ? null : _attackerPerkIds.ToArray();
    }
    set
    {
      _attackerPerkIds.Clear();

      if (value != null)
        _attackerPerkIds.AddRange(value);
    }
  }

  private string __contestNodeId = "";
  
  [ProtoMember(18, IsRequired = true, Name=@"contestNodeId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string contestNodeId
  {
    get { return __contestNodeId; }
    set { __contestNodeId = value; }
  }
  
  /// <summary>
  /// Null until assigned, like defenderAlliance; the setter stores the AllianceTO reference it is
  /// given.
  /// </summary>
  private AllianceTO _attackerAlliance = null;
      
  [ProtoMember(19, IsRequired = true, Name=@"attackerAlliance", DataFormat = DataFormat.Default)]
  public AllianceTO attackerAlliance
  {
    get { return _attackerAlliance; }
    set { _attackerAlliance = value; }
  }

  private AllianceTO _defenderAlliance = null;
      
  [ProtoMember(20, IsRequired = true, Name=@"defenderAlliance", DataFormat = DataFormat.Default)]
  public AllianceTO defenderAlliance
  {
    get { return _defenderAlliance; }
    set { _defenderAlliance = value; }
  }

  /// <summary>
  /// campaignId, campaignGroupId, campaignNodeId, contestNodeId and dailyCampaignId are separate
  /// strings, all empty by default; nothing here checks which of them apply to a given type.
  /// </summary>
  private string __campaignId = "";
  
  [ProtoMember(21, IsRequired = true, Name=@"campaignId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string campaignId
  {
    get { return __campaignId; }
    set { __campaignId = value; }
  }
  
  /// <summary>
  /// raidedGoldStorage and raidedGoldMine are separate counts, and this class keeps no total.
  /// </summary>
  private int __raidedGoldStorage = 0;
  
  [ProtoMember(22, IsRequired = true, Name=@"raidedGoldStorage", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int raidedGoldStorage
  {
    get { return __raidedGoldStorage; }
    set { __raidedGoldStorage = value; }
  }
  
  private int __raidedGoldMine = 0;
  
  [ProtoMember(23, IsRequired = true, Name=@"raidedGoldMine", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int raidedGoldMine
  {
    get { return __raidedGoldMine; }
    set { __raidedGoldMine = value; }
  }
  
  private string __campaignGroupId = "";
  
  [ProtoMember(24, IsRequired = true, Name=@"campaignGroupId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string campaignGroupId
  {
    get { return __campaignGroupId; }
    set { __campaignGroupId = value; }
  }
  
  private string __campaignNodeId = "";
  
  [ProtoMember(25, IsRequired = true, Name=@"campaignNodeId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string campaignNodeId
  {
    get { return __campaignNodeId; }
    set { __campaignNodeId = value; }
  }
  
  /// <summary>
  /// A float on tag 26 with FixedSize, so it always costs 4 bytes of payload; 0f is the starting
  /// value.
  /// </summary>
  private float __castleDestruction = 0f;
  
  [ProtoMember(26, IsRequired = true, Name=@"castleDestruction", DataFormat = DataFormat.FixedSize)]
  [System.ComponentModel.DefaultValue(default(float))]
  public float castleDestruction
  {
    get { return __castleDestruction; }
    set { __castleDestruction = value; }
  }
  
  /// <summary>
  /// Plain int starting at 0; no range is enforced here.
  /// </summary>
  private int __battleStage = 0;
  
  [ProtoMember(27, IsRequired = true, Name=@"battleStage", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int battleStage
  {
    get { return __battleStage; }
    set { __battleStage = value; }
  }
  
  /// <summary>
  /// Free-form string, empty by default, carried and written like any other required field.
  /// </summary>
  private string __debugInfo = "";
  
  [ProtoMember(28, IsRequired = true, Name=@"debugInfo", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string debugInfo
  {
    get { return __debugInfo; }
    set { __debugInfo = value; }
  }
  
  /// <summary>
  /// A plain flag, false until set; nothing here makes it depend on battleStage.
  /// </summary>
  private bool __finished = false;
  
  [ProtoMember(29, IsRequired = true, Name=@"finished", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool finished
  {
    get { return __finished; }
    set { __finished = value; }
  }
  
  /// <summary>
  /// Empty string until set; this class does not tie it to attackerWon.
  /// </summary>
  private string __chestWon = "";
  
  [ProtoMember(30, IsRequired = true, Name=@"chestWon", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string chestWon
  {
    get { return __chestWon; }
    set { __chestWon = value; }
  }
  
  private string __dailyCampaignId = "";
  
  [ProtoMember(31, IsRequired = true, Name=@"dailyCampaignId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string dailyCampaignId
  {
    get { return __dailyCampaignId; }
    set { __dailyCampaignId = value; }
  }
  
  /// <summary>
  /// Nested ResourceTO from the config namespace, null until assigned.
  /// </summary>
  private com.torvinex.wolf.config.ResourceTO _cost = null;
      
  [ProtoMember(32, IsRequired = true, Name=@"cost", DataFormat = DataFormat.Default)]
  public com.torvinex.wolf.config.ResourceTO cost
  {
    get { return _cost; }
    set { _cost = value; }
  }

  /// <summary>
  /// Returns the store for fields this contract does not declare, and creates it only when
  /// createIfMissing is true.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
