/*
 * Wire contract for one player's donation state on an alliance project: clide, donated amount, two
 * signed timestamps, the project template id, an inCooldown flag and the player name. All seven
 * fields are required.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
[Serializable, ProtoContract(Name=@"AllianceProjectDonationTO")]
public class AllianceProjectDonationTO : IExtensible
{
  /// <summary>
  /// No initializer, so clide is null until set; playerName and projectTemplateId start empty.
  /// </summary>
  private string __clide;
  
  [ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = DataFormat.Default)]
  public string clide
  {
    get { return __clide; }
    set { __clide = value; }
  }
  
  /// <summary>
  /// Has no initializer or DefaultValue attribute. It starts at 0 and, being required, is always
  /// written.
  /// </summary>
  private int __donated;
  
  [ProtoMember(2, IsRequired = true, Name=@"donated", DataFormat = DataFormat.TwosComplement)]
  public int donated
  {
    get { return __donated; }
    set { __donated = value; }
  }
  
  private long __lastDonationTimestamp = 0L;
  
  [ProtoMember(3, IsRequired = true, Name=@"lastDonationTimestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long lastDonationTimestamp
  {
    get { return __lastDonationTimestamp; }
    set { __lastDonationTimestamp = value; }
  }
  
  private IExtension extensionObject;

  /// <summary>
  /// Stored apart from inCooldown; this class does not derive either from the other or from
  /// lastDonationTimestamp.
  /// </summary>
  private long __cooldownTimestamp = 0L;
  
  [ProtoMember(4, IsRequired = true, Name=@"cooldownTimestamp", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long cooldownTimestamp
  {
    get { return __cooldownTimestamp; }
    set { __cooldownTimestamp = value; }
  }
  
  /// <summary>
  /// Declared after extensionObject but placed on the wire by tag 5, like every field; declaration
  /// order does not matter.
  /// </summary>
  private string __projectTemplateId = "";
  
  [ProtoMember(5, IsRequired = true, Name=@"projectTemplateId", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string projectTemplateId
  {
    get { return __projectTemplateId; }
    set { __projectTemplateId = value; }
  }
  
  private bool __inCooldown = false;
  
  [ProtoMember(6, IsRequired = true, Name=@"inCooldown", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue(default(bool))]
  public bool inCooldown
  {
    get { return __inCooldown; }
    set { __inCooldown = value; }
  }
  
  private string __playerName = "";
  
  [ProtoMember(7, IsRequired = true, Name=@"playerName", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string playerName
  {
    get { return __playerName; }
    set { __playerName = value; }
  }
  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
