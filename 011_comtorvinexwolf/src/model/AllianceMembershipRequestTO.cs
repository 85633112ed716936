/*
 * Wire contract for one membership record between a player and an alliance. It carries the clide
 * and names, a timestamp, a comment, a status from the nested enum, the roles involved, and the
 * alliance's id and name. All thirteen fields are required. The nested AllianceMembershipStatus
 * enum fixes the numeric wire value of each status.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
[Serializable, ProtoContract(Name=@"AllianceMembershipRequestTO")]
public class AllianceMembershipRequestTO : IExtensible
{
  /// <summary>
  /// id, clide and playerName have no initializer and stay null until set; the later string fields
  /// start as empty strings.
  /// </summary>
  private string __id;
  
  [ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = DataFormat.Default)]
  public string id
  {
    get { return __id; }
    set { __id = value; }
  }
  
  private string __clide;
  
  [ProtoMember(2, IsRequired = true, Name=@"clide", DataFormat = DataFormat.Default)]
  public string clide
  {
    get { return __clide; }
    set { __clide = value; }
  }
  
  private string __playerName;
  
  [ProtoMember(3, IsRequired = true, Name=@"playerName", DataFormat = DataFormat.Default)]
  public string playerName
  {
    get { return __playerName; }
    set { __playerName = value; }
  }
  
  private long __timestamp = default(long);
  
  [ProtoMember(4, IsRequired = true, Name=@"timestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long timestamp
  {
    get { return __timestamp; }
    set { __timestamp = value; }
  }
  
  private string __comment = "";
  
  [ProtoMember(5, IsRequired = true, Name=@"comment", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string comment
  {
    get { return __comment; }
    set { __comment = value; }
  }
  
  /// <summary>
  /// Has no initializer and no DefaultValue attribute, so status starts as Unknown, the enum's zero
  /// member. It is still written because the field is required.
  /// </summary>
  private AllianceMembershipRequestTO.AllianceMembershipStatus __status;
  
  [ProtoMember(6, IsRequired = true, Name=@"status", DataFormat = DataFormat.TwosComplement)]
  public AllianceMembershipRequestTO.AllianceMembershipStatus status
  {
    get { return __status; }
    set { __status = value; }
  }
  
  private string __alliancePlayerName = "";
  
  [ProtoMember(7, IsRequired = true, Name=@"alliancePlayerName", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string alliancePlayerName
  {
    get { return __alliancePlayerName; }
    set { __alliancePlayerName = value; }
  }
  
  private string __role = "";
  
  [ProtoMember(8, IsRequired = true, Name=@"role", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string role
  {
    get { return __role; }
    set { __role = value; }
  }
  
  private string __allianceId = "";
  
  [ProtoMember(9, IsRequired = true, Name=@"allianceId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string allianceId
  {
    get { return __allianceId; }
    set { __allianceId = value; }
  }
  
  private string __allianceName = "";
  
  [ProtoMember(10, IsRequired = true, Name=@"allianceName", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string allianceName
  {
    get { return __allianceName; }
    set { __allianceName = value; }
  }
  
  private IExtension extensionObject;

  /// <summary>
  /// Tags 11 to 13 come after extensionObject in declaration order; only the tag numbers set their
  /// place on the wire.
  /// </summary>
  private string __alliancePlayerRole = "";
  
  [ProtoMember(11, IsRequired = true, Name=@"alliancePlayerRole", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string alliancePlayerRole
  {
    get { return __alliancePlayerRole; }
    set { __alliancePlayerRole = value; }
  }
  
  private string __previousRole = "";
  
  [ProtoMember(12, IsRequired = true, Name=@"previousRole", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string previousRole
  {
    get { return __previousRole; }
    set { __previousRole = value; }
  }
  
  /// <summary>
  /// Nested message, null until assigned, so readers must allow for a missing flag.
  /// </summary>
  private com.torvinex.wolf.config.PersonalFlagTO _playerFlag = null;
      
  [ProtoMember(13, IsRequired = true, Name=@"playerFlag", DataFormat = DataFormat.Default)]
  public com.torvinex.wolf.config.PersonalFlagTO playerFlag
  {
    get { return _playerFlag; }
    set { _playerFlag = value; }
  }

    
  /// <summary>
  /// Each member's ProtoEnum Value is its wire number and matches the C# value. No member uses 4,
  /// so the numbers are not contiguous. Existing numbers must not be reused or shifted, because
  /// stored and sent data carry only the number.
  /// </summary>
  public enum AllianceMembershipStatus
  {
    
    /// <summary>
    /// Zero member, so it is what an unset status field holds.
    /// </summary>
    [ProtoEnum(Name=@"Unknown", Value=0)]
    Unknown = 0,
    
    [ProtoEnum(Name=@"Requested", Value=1)]
    Requested = 1,
    
    [ProtoEnum(Name=@"Approved", Value=2)]
    Approved = 2,
    
    [ProtoEnum(Name=@"Joined", Value=3)]
    Joined = 3,
    
    [ProtoEnum(Name=@"Declined", Value=5)]
    Declined = 5,
    
    [ProtoEnum(Name=@"Cancelled", Value=6)]
    Cancelled = 6,
    
    [ProtoEnum(Name=@"Left", Value=7)]
    Left = 7,
    
    [ProtoEnum(Name=@"Invited", Value=8)]
    Invited = 8,
    
    [ProtoEnum(Name=@"RejectedAsFull", Value=9)]
    RejectedAsFull = 9,
    
    [ProtoEnum(Name=@"Kicked", Value=10)]
    Kicked = 10,
    
    /// <summary>
    /// Highest value in the enum; a new member needs a number not already taken.
    /// </summary>
    [ProtoEnum(Name=@"RoleChanged", Value=11)]
    RoleChanged = 11,
  }
  
  /// <summary>
  /// Returns the extension store for fields this contract does not declare, and creates it only
  /// when createIfMissing is true.
  /// </summary>
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
