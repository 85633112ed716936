/*
 * Declares protobuf-net message contracts for admin responses and for two transfer objects,
 * RestoreReportTO and VillageAttributesTO. Every class implements IExtensible and keeps fields it
 * does not recognise in a private extension object, so they survive a decode and re-encode. Eleven
 * of the twelve response classes carry no fields, while RespSetTimelineStepExpiry carries one
 * required long. The transfer objects expose only optional fields whose backing stores start at
 * the values named in their DefaultValue attributes, so a freshly constructed instance writes none
 * of them. The classes share no state and need no call order; the serializer maps each property to
 * the wire by its ProtoMember tag.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin {
  /// <summary>
  /// With no ProtoMember, an instance encodes to zero bytes unless unknown fields were captured
  /// into its extension object while decoding.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RespSendMessage")]
  public class RespSendMessage : IExtensible
  {
    /// <summary>
    /// Starts null. Extensible.GetExtensionObject creates it only when called with createIfMissing
    /// true, as the serializer does on meeting an undeclared field number; otherwise it returns the
    /// current value, which may still be null.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespSetLeague")]
  public class RespSetLeague : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespSetMaintenance")]
  public class RespSetMaintenance : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespSetTimelineStepExpiry")]
  public class RespSetTimelineStepExpiry : IExtensible
  {
    /// <summary>
    /// Holds 0 until set, and because the member is required that 0 is still sent.
    /// </summary>
    private long _newStartTimestamp;
    
    /// <summary>
    /// IsRequired makes the serializer write tag 1 even when the value is 0, unlike the optional
    /// members further down. TwosComplement writes a plain varint, so a negative timestamp costs
    /// ten bytes.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"newStartTimestamp", DataFormat = DataFormat.TwosComplement)]
    public long newStartTimestamp {
      get { return _newStartTimestamp; }
      set { _newStartTimestamp = value; }
    }
    
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespSetVersions")]
  public class RespSetVersions : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespShareMessage")]
  public class RespShareMessage : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespShiftContestStage")]
  public class RespShiftContestStage : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespSimulateAttack")]
  public class RespSimulateAttack : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespSplitMatchingQueue")]
  public class RespSplitMatchingQueue : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespStartJob")]
  public class RespStartJob : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespStashReward")]
  public class RespStashReward : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [Serializable, ProtoContract(Name=@"RespVerifyAlliance")]
  public class RespVerifyAlliance : IExtensible
  {
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Five optional members under tags 1 to 5. None is written while it holds its initial value, so
  /// an untouched instance encodes empty apart from any captured extension data.
  /// </summary>
  [Serializable, ProtoContract(Name=@"RestoreReportTO")]
  public class RestoreReportTO : IExtensible
  {
    /// <summary>
    /// Starts as the empty string to match its DefaultValue, so an empty clide is left off the wire
    /// and reads back as empty rather than null.
    /// </summary>
    private string _clide = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(1, IsRequired = false, Name=@"clide", DataFormat = DataFormat.Default)]
    public string clide {
      get { return _clide; }
      set { _clide = value; }
    }
    private string _villageName = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"villageName", DataFormat = DataFormat.Default)]
    public string villageName {
      get { return _villageName; }
      set { _villageName = value; }
    }
    /// <summary>
    /// A level of 0 equals the declared default and is not written, so a receiver cannot tell an
    /// explicit 0 from an absent field.
    /// </summary>
    private int _castleLevel = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"castleLevel", DataFormat = DataFormat.TwosComplement)]
    public int castleLevel {
      get { return _castleLevel; }
      set { _castleLevel = value; }
    }
    private string _userName = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(4, IsRequired = false, Name=@"userName", DataFormat = DataFormat.Default)]
    public string userName {
      get { return _userName; }
      set { _userName = value; }
    }
    /// <summary>
    /// Same default rule as castleLevel: a 0 timestamp is omitted and decodes back to 0.
    /// </summary>
    private long _lastOnlineTime = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(5, IsRequired = false, Name=@"lastOnlineTime", DataFormat = DataFormat.TwosComplement)]
    public long lastOnlineTime {
      get { return _lastOnlineTime; }
      set { _lastOnlineTime = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  /// <summary>
  /// Groups seventeen optional members under tags 1 to 17 with no gaps: eight ints, four floats,
  /// four longs and one string. Each defaults to zero or empty and is omitted from the wire at that
  /// value.
  /// </summary>
  [Serializable, ProtoContract(Name=@"VillageAttributesTO")]
  public class VillageAttributesTO : IExtensible
  {
    private int _defensivePower = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(1, IsRequired = false, Name=@"defensivePower", DataFormat = DataFormat.TwosComplement)]
    public int defensivePower {
      get { return _defensivePower; }
      set { _defensivePower = value; }
    }
    private int _defensiveScore = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"defensiveScore", DataFormat = DataFormat.TwosComplement)]
    public int defensiveScore {
      get { return _defensiveScore; }
      set { _defensiveScore = value; }
    }
    /// <summary>
    /// FixedSize gives a float its 32-bit wire form, four bytes whatever the value, because
    /// protobuf has no varint form for floats. Only a value equal to the 0 default is omitted.
    /// </summary>
    private float _squadPower = default(float);
    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(3, IsRequired = false, Name=@"squadPower", DataFormat = DataFormat.FixedSize)]
    public float squadPower {
      get { return _squadPower; }
      set { _squadPower = value; }
    }
    private float _troopPower = default(float);
    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(4, IsRequired = false, Name=@"troopPower", DataFormat = DataFormat.FixedSize)]
    public float troopPower {
      get { return _troopPower; }
      set { _troopPower = value; }
    }
    private float _battleTroopPower = default(float);
    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(5, IsRequired = false, Name=@"battleTroopPower", DataFormat = DataFormat.FixedSize)]
    public float battleTroopPower {
      get { return _battleTroopPower; }
      set { _battleTroopPower = value; }
    }
    private float _titanPower = default(float);
    [global::System.ComponentModel.DefaultValue(default(float))]
    [ProtoMember(6, IsRequired = false, Name=@"titanPower", DataFormat = DataFormat.FixedSize)]
    public float titanPower {
      get { return _titanPower; }
      set { _titanPower = value; }
    }
    private int _castleLevel = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"castleLevel", DataFormat = DataFormat.TwosComplement)]
    public int castleLevel {
      get { return _castleLevel; }
      set { _castleLevel = value; }
    }
    /// <summary>
    /// lastAttacked and nextAttackTime are longs in varint form. A 0 in either is omitted, so a
    /// receiver sees 0 whether the field was never set or was set to 0.
    /// </summary>
    private long _lastAttacked = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(8, IsRequired = false, Name=@"lastAttacked", DataFormat = DataFormat.TwosComplement)]
    public long lastAttacked {
      get { return _lastAttacked; }
      set { _lastAttacked = value; }
    }
    private long _nextAttackTime = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(9, IsRequired = false, Name=@"nextAttackTime", DataFormat = DataFormat.TwosComplement)]
    public long nextAttackTime {
      get { return _nextAttackTime; }
      set { _nextAttackTime = value; }
    }
    private int _goldStorageCap = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(10, IsRequired = false, Name=@"goldStorageCap", DataFormat = DataFormat.TwosComplement)]
    public int goldStorageCap {
      get { return _goldStorageCap; }
      set { _goldStorageCap = value; }
    }
    private int _offensiveRating = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(11, IsRequired = false, Name=@"offensiveRating", DataFormat = DataFormat.TwosComplement)]
    public int offensiveRating {
      get { return _offensiveRating; }
      set { _offensiveRating = value; }
    }
    private int _defensiveRating = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(12, IsRequired = false, Name=@"defensiveRating", DataFormat = DataFormat.TwosComplement)]
    public int defensiveRating {
      get { return _defensiveRating; }
      set { _defensiveRating = value; }
    }
    /// <summary>
    /// Like the string fields of RestoreReportTO, an empty queueName is not written and decodes as
    /// empty.
    /// </summary>
    private string _queueName = "";
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(13, IsRequired = false, Name=@"queueName", DataFormat = DataFormat.Default)]
    public string queueName {
      get { return _queueName; }
      set { _queueName = value; }
    }
    private long _lastIndexedTime = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(14, IsRequired = false, Name=@"lastIndexedTime", DataFormat = DataFormat.TwosComplement)]
    public long lastIndexedTime {
      get { return _lastIndexedTime; }
      set { _lastIndexedTime = value; }
    }
    private int _offensivePower = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(15, IsRequired = false, Name=@"offensivePower", DataFormat = DataFormat.TwosComplement)]
    public int offensivePower {
      get { return _offensivePower; }
      set { _offensivePower = value; }
    }
    /// <summary>
    /// A signed int in TwosComplement, so a negative change such as -5 is sign-extended and encodes
    /// as a ten-byte varint, while +5 takes one byte.
    /// </summary>
    private int _offensivePowerChange = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(16, IsRequired = false, Name=@"offensivePowerChange", DataFormat = DataFormat.TwosComplement)]
    public int offensivePowerChange {
      get { return _offensivePowerChange; }
      set { _offensivePowerChange = value; }
    }
    private long _offensivePowerChangeDate = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(17, IsRequired = false, Name=@"offensivePowerChangeDate", DataFormat = DataFormat.TwosComplement)]
    public long offensivePowerChangeDate {
      get { return _offensivePowerChangeDate; }
      set { _offensivePowerChangeDate = value; }
    }
    /// <summary>
    /// Follows the same IExtensible pattern as the classes above, so fields with tags beyond 17 are
    /// kept here and written back on re-encode.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
