/*
 * Holds the matchmaking settings of the server configuration as a protobuf-net contract, so the
 * whole block can be read from and written to the protobuf wire format by tag number. Each setting
 * is a private field with an initializer plus a public property whose ProtoMember attribute fixes
 * its tag and encoding, and whose DefaultValue attribute matches the initializer. protobuf-net
 * skips writing a value equal to that default, and when the tag is absent on read the initializer
 * value stays. The two lists are filled in place on read, and tags this class does not declare are
 * kept through the extension object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.wolf.serverconfig {
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchMakingConfigTO")]
public class MatchMakingConfigTO : global::ProtoBuf.IExtensible {
        /// <summary>
        /// Initializer and DefaultValue must stay equal: a value equal to the attribute default is
        /// not written, so a reader falls back to its own initializer. Here both are 0, so 0
        /// travels as an absent field.
        /// </summary>
        private uint _defaultMinCycleTimeSecs = default(uint);
/// <summary>
/// TwosComplement writes a plain varint after the key, so with tag 1 a value of 60 goes out as the
/// two bytes 0x08 0x3C, and any value up to 127 fits in one byte.
/// </summary>
[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"defaultMinCycleTimeSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(uint))]
public uint defaultMinCycleTimeSecs { get { return _defaultMinCycleTimeSecs; } set { _defaultMinCycleTimeSecs = value; } }
        private uint _defaultTargetCycleTimeSecs = default(uint);
[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"defaultTargetCycleTimeSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(uint))]
public uint defaultTargetCycleTimeSecs { get { return _defaultTargetCycleTimeSecs; } set { _defaultTargetCycleTimeSecs = value; } }
        private uint _newPlayerShieldSecs = default(uint);
[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"newPlayerShieldSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(uint))]
public uint newPlayerShieldSecs { get { return _newPlayerShieldSecs; } set { _newPlayerShieldSecs = value; } }
        /// <summary>
        /// FixedSize floats always take four bytes after the key, whatever their magnitude, unlike
        /// the varint fields around them.
        /// </summary>
        private float _raidableGoldFromMine = default(float);
[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"raidableGoldFromMine", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float raidableGoldFromMine { get { return _raidableGoldFromMine; } set { _raidableGoldFromMine = value; } }
        private float _raidableGoldFromStorage = default(float);
[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"raidableGoldFromStorage", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue(default(float))]
public float raidableGoldFromStorage { get { return _raidableGoldFromStorage; } set { _raidableGoldFromStorage = value; } }
        /// <summary>
        /// Only true is ever written, since false equals the default and is omitted.
        /// </summary>
        private bool _debugSetEnabled = default(bool);
[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"debugSetEnabled", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue(default(bool))]
public bool debugSetEnabled { get { return _debugSetEnabled; } set { _debugSetEnabled = value; } }
        /// <summary>
        /// Tag numbers are the field's identity on the wire and skip values freely; renumbering or
        /// reusing one would make stored or peer data decode into the wrong property.
        /// </summary>
        private uint _pickAttemptLimit = default(uint);
[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"pickAttemptLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(uint))]
public uint pickAttemptLimit { get { return _pickAttemptLimit; } set { _pickAttemptLimit = value; } }
        /// <summary>
        /// A non-zero default: a payload that never carried tag 18 still yields 1440, while an
        /// explicit 0 differs from the default, so it is written and read back as 0.
        /// </summary>
        private uint _offPowerDelayGainMinutes = 1440;
[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"offPowerDelayGainMinutes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue((uint)1440)]
public uint offPowerDelayGainMinutes { get { return _offPowerDelayGainMinutes; } set { _offPowerDelayGainMinutes = value; } }
        /// <summary>
        /// Both places use (float)0.5, so the default comparison matches exactly and 0.5 is omitted
        /// on write.
        /// </summary>
        private float _offPowerImmediateFactor = (float)0.5;
[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"offPowerImmediateFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue((float)0.5)]
public float offPowerImmediateFactor { get { return _offPowerImmediateFactor; } set { _offPowerImmediateFactor = value; } }
        /// <summary>
        /// The formula text is stored as given; nothing in this class parses or checks it, and an
        /// empty string is left off the wire.
        /// </summary>
        private string _offensivePowerFormula = "";
[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"offensivePowerFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string offensivePowerFormula { get { return _offensivePowerFormula; } set { _offensivePowerFormula = value; } }
        private string _defensivePowerFormula = "";
[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"defensivePowerFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string defensivePowerFormula { get { return _defensivePowerFormula; } set { _defensivePowerFormula = value; } }
        private string _attackResultFormula = "";
[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"attackResultFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string attackResultFormula { get { return _attackResultFormula; } set { _attackResultFormula = value; } }
        /// <summary>
        /// Same pattern as the other non-zero defaults: 1 is omitted on write and restored by the
        /// initializer on read, while 0 is written explicitly.
        /// </summary>
        private uint _pickReindexLimit = 1;
[global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"pickReindexLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue((uint)1)]
public uint pickReindexLimit { get { return _pickReindexLimit; } set { _pickReindexLimit = value; } }
        private string _minimumTimeFormula = "";
[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"minimumTimeFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string minimumTimeFormula { get { return _minimumTimeFormula; } set { _minimumTimeFormula = value; } }
        /// <summary>
        /// The field is readonly and exposed without a setter, so protobuf-net appends each decoded
        /// tag 36 entry to this same list in wire order; it starts empty and is never null.
        /// </summary>
        private readonly List<AttackFrequencyConfigTO> _attackFrequencyConfig = new List<AttackFrequencyConfigTO>();
/// <summary>
/// No IsRequired and no DefaultValue apply to a list: an empty list simply writes no tag 36
/// entries.
/// </summary>
[global::ProtoBuf.ProtoMember(36, Name=@"attackFrequencyConfig", DataFormat = global::ProtoBuf.DataFormat.Default)]
public List<AttackFrequencyConfigTO> attackFrequencyConfig {
    get { return _attackFrequencyConfig; }
  }

        private string _matchingFormula = "";
[global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"matchingFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string matchingFormula { get { return _matchingFormula; } set { _matchingFormula = value; } }
        private string _expectedAttackScore = "";
[global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"expectedAttackScore", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string expectedAttackScore { get { return _expectedAttackScore; } set { _expectedAttackScore = value; } }
        /// <summary>
        /// Default 16 is restored by the initializer whenever tag 41 is absent; any other value,
        /// including 0, is written.
        /// </summary>
        private float _skillTransferK = 16;
[global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"skillTransferK", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue((float)16)]
public float skillTransferK { get { return _skillTransferK; } set { _skillTransferK = value; } }
        private string _offensiveScoreFormula = "";
[global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"offensiveScoreFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string offensiveScoreFormula { get { return _offensiveScoreFormula; } set { _offensiveScoreFormula = value; } }
        private string _defensiveScoreFormula = "";
[global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"defensiveScoreFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string defensiveScoreFormula { get { return _defensiveScoreFormula; } set { _defensiveScoreFormula = value; } }
        private string _honourWinFormula = "";
[global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"honourWinFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string honourWinFormula { get { return _honourWinFormula; } set { _honourWinFormula = value; } }
        private string _honourLossFormula = "";
[global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"honourLossFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("")]
public string honourLossFormula { get { return _honourLossFormula; } set { _honourLossFormula = value; } }
        /// <summary>
        /// ulong values use a varint too, so small values stay short and values near the top of the
        /// range take up to ten bytes.
        /// </summary>
        private ulong _maxNextAttackTimeOnLogin = default(ulong);
[global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"maxNextAttackTimeOnLogin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(ulong))]
public ulong maxNextAttackTimeOnLogin { get { return _maxNextAttackTimeOnLogin; } set { _maxNextAttackTimeOnLogin = value; } }
        private ulong _forceReindexInterval = default(ulong);
[global::ProtoBuf.ProtoMember(49, IsRequired = false, Name=@"forceReindexInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(ulong))]
public ulong forceReindexInterval { get { return _forceReindexInterval; } set { _forceReindexInterval = value; } }
        private ulong _forceReindexWhenNextAttackLateBy = default(ulong);
[global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"forceReindexWhenNextAttackLateBy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
[global::System.ComponentModel.DefaultValue(default(ulong))]
public ulong forceReindexWhenNextAttackLateBy { get { return _forceReindexWhenNextAttackLateBy; } set { _forceReindexWhenNextAttackLateBy = value; } }
        /// <summary>
        /// ZigZag keeps small negatives short: -250 is written as (-250 &lt;&lt; 1) ^ (-250
        /// &gt;&gt; 31) = 499, a two-byte varint, where plain two's complement would need ten bytes
        /// for any negative int.
        /// </summary>
        private int _minOffenseRating = -300;
[global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"minOffenseRating", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
[global::System.ComponentModel.DefaultValue(-300)]
public int minOffenseRating { get { return _minOffenseRating; } set { _minOffenseRating = value; } }
        /// <summary>
        /// The defaults give a symmetric -300 to 300 span for offense and defense; this class
        /// stores each bound as set and does not keep min below max.
        /// </summary>
        private int _maxOffenseRating = 300;
[global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"maxOffenseRating", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
[global::System.ComponentModel.DefaultValue(300)]
public int maxOffenseRating { get { return _maxOffenseRating; } set { _maxOffenseRating = value; } }
        private int _minDefenseRating = -300;
[global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"minDefenseRating", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
[global::System.ComponentModel.DefaultValue(-300)]
public int minDefenseRating { get { return _minDefenseRating; } set { _minDefenseRating = value; } }
        private int _maxDefenseRating = 300;
[global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"maxDefenseRating", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
[global::System.ComponentModel.DefaultValue(300)]
public int maxDefenseRating { get { return _maxDefenseRating; } set { _maxDefenseRating = value; } }
        /// <summary>
        /// (float)0.3 is used in both places, so the default comparison matches bit for bit; a
        /// float that is merely close to 0.3 is still written.
        /// </summary>
        private float _offPowerMaxLag = (float)0.3;
[global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"offPowerMaxLag", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
[global::System.ComponentModel.DefaultValue((float)0.3)]
public float offPowerMaxLag { get { return _offPowerMaxLag; } set { _offPowerMaxLag = value; } }
        /// <summary>
        /// Unlike the other formula strings, this one defaults to non-empty text, so setting it to
        /// an empty string is written explicitly rather than omitted.
        /// </summary>
        private string _honourTransferPowerFormula = "offensivePower";
[global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"honourTransferPowerFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
[global::System.ComponentModel.DefaultValue("offensivePower")]
public string honourTransferPowerFormula { get { return _honourTransferPowerFormula; } set { _honourTransferPowerFormula = value; } }
        /// <summary>
        /// Key-value pairs under tag 99, appended in place on read the same way as
        /// attackFrequencyConfig.
        /// </summary>
        private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
[global::ProtoBuf.ProtoMember(99, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
public List<StringKeyStringValuePair> extensions {
    get { return _extensions; }
  }

  /// <summary>
  /// Stores fields whose tags this contract does not declare, so a message from a sender with more
  /// fields keeps them and writes them back out; the Extensible helper creates the store only when
  /// createIfMissing is true.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
  global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}

}
