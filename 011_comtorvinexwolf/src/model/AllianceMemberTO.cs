/*
 * Wire contract for one alliance member, carrying the clide and name strings, a role, honor, a
 * stats list, a flag message, and joinDate and roleDate. All eight fields are required, so each is
 * written even when it holds its default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
[Serializable, ProtoContract(Name=@"AllianceMemberTO")]
public class AllianceMemberTO : IExtensible
{
  /// <summary>
  /// clide and name have no initializer, so both are null until set, while role starts as an empty
  /// string.
  /// </summary>
  private string __clide;
  
  [ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = DataFormat.Default)]
  public string clide
  {
    get { return __clide; }
    set { __clide = value; }
  }
  
  private string __name;
  
  [ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = DataFormat.Default)]
  public string name
  {
    get { return __name; }
    set { __name = value; }
  }
  
  private string __role = "";
  
  [ProtoMember(3, IsRequired = true, Name=@"role", DataFormat = DataFormat.Default)]
  [System.ComponentModel.DefaultValue("")]
  public string role
  {
    get { return __role; }
    set { __role = value; }
  }
  
  private int __honor = 0;
  
  [ProtoMember(4, IsRequired = true, Name=@"honor", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int honor
  {
    get { return __honor; }
    set { __honor = value; }
  }
  
  /// <summary>
  /// Readonly and initialized, so the getter's null branch never runs; each read returns a new
  /// array copy.
  /// </summary>
  private readonly List<StatsByTimeTO> _stats = new List<StatsByTimeTO>();
  
  [ProtoMember(5, IsRequired = true, Name=@"stats", DataFormat = DataFormat.Default)]
  public StatsByTimeTO[] stats
  {
    get
    {
      return _stats == null ? null : _stats.ToArray();
    }
    set
    {
      _stats.Clear();

      if (value != null)
        _stats.AddRange(value);
    }
  }

  private IExtension extensionObject;

  /// <summary>
  /// Nested message, null until assigned. Nothing here creates one, so readers of flag must handle
  /// null.
  /// </summary>
  private com.torvinex.wolf.config.PersonalFlagTO _flag = null;
      
  [ProtoMember(6, IsRequired = true, Name=@"flag", DataFormat = DataFormat.Default)]
  public com.torvinex.wolf.config.PersonalFlagTO flag
  {
    get { return _flag; }
    set { _flag = value; }
  }

  /// <summary>
  /// joinDate and roleDate are separate signed 64-bit values, and this class keeps no ordering
  /// between them.
  /// </summary>
  private long __joinDate = 0;
  
  [ProtoMember(7, IsRequired = true, Name=@"joinDate", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long joinDate
  {
    get { return __joinDate; }
    set { __joinDate = value; }
  }
  
  private long __roleDate = 0;
  
  [ProtoMember(8, IsRequired = true, Name=@"roleDate", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(long))]
  public long roleDate
  {
    get { return __roleDate; }
    set { __roleDate = value; }
  }
  
  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
