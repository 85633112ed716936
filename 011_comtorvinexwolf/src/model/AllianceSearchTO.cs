/*
 * Wire contract for one search hit: an alliance message plus its position and score, all required.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.model
{
[Serializable, ProtoContract(Name=@"AllianceSearchTO")]
public class AllianceSearchTO : IExtensible
{
  /// <summary>
  /// Null until assigned, so readers must check it before reading alliance fields.
  /// </summary>
  private AllianceTO _alliance = null;
      
  [ProtoMember(1, IsRequired = true, Name=@"alliance", DataFormat = DataFormat.Default)]
  public AllianceTO alliance
  {
    get { return _alliance; }
    set { _alliance = value; }
  }

  /// <summary>
  /// position and score are plain ints written as varints; a negative value takes 10 bytes.
  /// </summary>
  private int __position = 0;
  
  [ProtoMember(2, IsRequired = true, Name=@"position", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int position
  {
    get { return __position; }
    set { __position = value; }
  }
  
  private int __score = 0;
  
  [ProtoMember(3, IsRequired = true, Name=@"score", DataFormat = DataFormat.TwosComplement)]
  [System.ComponentModel.DefaultValue(default(int))]
  public int score
  {
    get { return __score; }
    set { __score = value; }
  }
  
  private IExtension extensionObject;

  IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
}
}
