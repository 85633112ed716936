/*
 * Wire contract for an alliance. It carries id and name, a type, level, honor and wars won,
 * several timestamps, a flag, perk ids and a perk collection, league and member count, and
 * assorted text and visibility fields. All twenty-four fields are required, so protobuf-net writes
 * each one even at its default. Tags run 1 to 24 in declaration order, and the nested AllianceType
 * enum fixes the numeric values of type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
[Serializable, ProtoContract(Name=@"AllianceTO")]
public class AllianceTO : IExtensible
{
  /// <summary>
  /// Starts as an empty string rather than null, so a fresh AllianceTO has a non-null id.
  /// </summary>
  private string __id = "";
  
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string id
  {
    get { return __id; }
    set { __id = value; }
  }
  
  private string __name = "";
  
  [ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string name
  {
    get { return __name; }
    set { __name = value; }
  }
  
  /// <summary>
  /// No initializer, so type starts as Open, the zero member of AllianceType.
  /// </summary>
  private AllianceTO.AllianceType __type;
  
  [ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
  public AllianceTO.AllianceType type
  {
    get { return __type; }
    set { __type = value; }
  }
  
  /// <summary>
  /// nameId is an int separate from the name string; this class does not link them.
  /// </summary>
  private int __nameId = 0;
  
  [ProtoMember(4, IsRequired = true, Name=@"nameId", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int nameId
  {
    get { return __nameId; }
    set { __nameId = value; }
  }
  
  private IExtension extensionObject;

  /// <summary>
  /// Readonly list, so perkIds never reads as null; each read copies it into a new array.
  /// </summary>
  private readonly List<string> _perkIds = new List<string>();
  
  [ProtoMember(5, IsRequired = true, Name=@"perkIds", DataFormat = DataFormat.Default)]
  public string[] perkIds
  {
    get
    {
      return _perkIds == null ? null : _perkIds.ToArray();
    }
    set
    {
      _perkIds.Clear();

      if (value != null)
        _perkIds.AddRange(value);
    }
  }

  private int __level = 0;
  
  [ProtoMember(6, IsRequired = true, Name=@"level", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int level
  {
    get { return __level; }
    set { __level = value; }
  }
  
  /// <summary>
  /// NotVerified is both the initial value and the DefaultValue, so a fresh object reads as not
  /// verified.
  /// </summary>
  private VerificationType __verification = VerificationType.NotVerified;
  
  [ProtoMember(7, IsRequired = true, Name=@"verification", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(VerificationType.NotVerified)]
  public VerificationType verification
  {
    get { return __verification; }
    set { __verification = value; }
  }
  
  private int __honor = 0;
  
  [ProtoMember(8, IsRequired = true, Name=@"honor", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int honor
  {
    get { return __honor; }
    set { __honor = value; }
  }
  
  private int __warsWon = 0;
  
  [ProtoMember(9, IsRequired = true, Name=@"warsWon", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int warsWon
  {
    get { return __warsWon; }
    set { __warsWon = value; }
  }
  
  /// <summary>
  /// Unsigned 64-bit, unlike the signed long timestamps below. TwosComplement writes it as a plain
  /// varint, so a value with the top bit set takes 10 bytes.
  /// </summary>
  private ulong __modifyTime = 0;
  
  [ProtoMember(10, IsRequired = true, Name=@"modifyTime", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(ulong))]
  public ulong modifyTime
  {
    get { return __modifyTime; }
    set { __modifyTime = value; }
  }
  
  /// <summary>
  /// Signed 64-bit; a negative value is written as a 10-byte varint.
  /// </summary>
  private long __creationTimestamp = 0L;
  
  [ProtoMember(11, IsRequired = true, Name=@"creationTimestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long creationTimestamp
  {
    get { return __creationTimestamp; }
    set { __creationTimestamp = value; }
  }
  
  /// <summary>
  /// Nested message, null until assigned; nothing here creates a flag.
  /// </summary>
  private com.torvinex.wolf.config.AllianceFlagTO _flag = null;
      
  [ProtoMember(12, IsRequired = true, Name=@"flag", DataFormat = DataFormat.Default)]
  public com.torvinex.wolf.config.AllianceFlagTO flag
  {
    get { return _flag; }
    set { _flag = value; }
  }

  private int __league = 0;
  
  [ProtoMember(13, IsRequired = true, Name=@"league", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int league
  {
    get { return __league; }
    set { __league = value; }
  }
  
  /// <summary>
  /// Stored as a count only. This contract carries no member list, so nothing here checks the
  /// count.
  /// </summary>
  private int __membersCount = 0;
  
  [ProtoMember(14, IsRequired = true, Name=@"membersCount", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int membersCount
  {
    get { return __membersCount; }
    set { __membersCount = value; }
  }
  
  private int __titanStars = 0;
  
  [ProtoMember(15, IsRequired = true, Name=@"titanStars", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int titanStars
  {
    get { return __titanStars; }
    set { __titanStars = value; }
  }
  
  /// <summary>
  /// Plain bool, false until set, and independent of hidden below.
  /// </summary>
  private bool __whiteListed = false;
  
  [ProtoMember(16, IsRequired = true, Name=@"whiteListed", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool whiteListed
  {
    get { return __whiteListed; }
    set { __whiteListed = value; }
  }
  
  private long __lastRecruitmentTimestamp = 0L;
  
  [ProtoMember(17, IsRequired = true, Name=@"lastRecruitmentTimestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long lastRecruitmentTimestamp
  {
    get { return __lastRecruitmentTimestamp; }
    set { __lastRecruitmentTimestamp = value; }
  }
  
  /// <summary>
  /// Empty string by default and set apart from motdTimestamp; this class does not update the
  /// timestamp when motd changes.
  /// </summary>
  private string __motd = "";
  
  [ProtoMember(18, IsRequired = true, Name=@"motd", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string motd
  {
    get { return __motd; }
    set { __motd = value; }
  }
  
  private long __motdTimestamp = 0L;
  
  [ProtoMember(19, IsRequired = true, Name=@"motdTimestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long motdTimestamp
  {
    get { return __motdTimestamp; }
    set { __motdTimestamp = value; }
  }
  
  /// <summary>
  /// A plain counter that no member of this class increments; it is only stored and written.
  /// </summary>
  private int __offenceReportCount = 0;
  
  [ProtoMember(20, IsRequired = true, Name=@"offenceReportCount", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int offenceReportCount
  {
    get { return __offenceReportCount; }
    set { __offenceReportCount = value; }
  }
  
  /// <summary>
  /// A separate string from motd; both start empty.
  /// </summary>
  private string __moto = "";
  
  [ProtoMember(21, IsRequired = true, Name=@"moto", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string moto
  {
    get { return __moto; }
    set { __moto = value; }
  }
  
  private bool __hidden = default(bool);
  
  [ProtoMember(22, IsRequired = true, Name=@"hidden", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool hidden
  {
    get { return __hidden; }
    set { __hidden = value; }
  }
  
  /// <summary>
  /// Nested PerkCollectionTO, null until assigned, held alongside the perkIds string list; nothing
  /// here keeps the two in step.
  /// </summary>
  private PerkCollectionTO _perks = null;
      
  [ProtoMember(23, IsRequired = true, Name=@"perks", DataFormat = DataFormat.Default)]
  public PerkCollectionTO perks
  {
    get { return _perks; }
    set { _perks = value; }
  }

  /// <summary>
  /// Plain int starting at 0. The type allows negative values, and they are written as 10-byte
  /// varints.
  /// </summary>
  private int __tempFame = 0;
  
  [ProtoMember(24, IsRequired = true, Name=@"tempFame", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int tempFame
  {
    get { return __tempFame; }
    set { __tempFame = value; }
  }
  
    
  /// <summary>
  /// The ProtoEnum values are the wire numbers and match the C# values 0 to 2. Open is 0, so it is
  /// what an unset type holds.
  /// </summary>
  public enum AllianceType
  {
    
    [ProtoEnum(Name=@"Open", Value=0)]
    Open = 0,
    
    [ProtoEnum(Name=@"Closed", Value=1)]
    Closed = 1,
    
    [ProtoEnum(Name=@"ByRequest", Value=2)]
    ByRequest = 2,
  }
  
  /// <summary>
  /// Returns the store for fields this contract does not declare, and creates it only when
  /// createIfMissing is true.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
