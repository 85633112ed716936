/*
 * Holds the protobuf-net contract for the ReqCompleteProject message: four numbered fields, each a
 * property over a private backing field. The extension store keeps fields this class does not
 * declare.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  /// <summary>
  /// Admin request that completes an alliance project up to a level. Fields 1 and 2 are left out
  /// when empty; level is always written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCompleteProject")]
  public class ReqCompleteProject : global::ProtoBuf.IExtensible
  {
    public ReqCompleteProject() {}

    /// <summary>
    /// Starts equal to its DefaultValue, so an untouched id is not written.
    /// </summary>
    private string _allianceId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private string _upgradePath = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"upgradePath", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string upgradePath
    {
      get { return _upgradePath; }
      set { _upgradePath = value; }
    }
    private int _level;
    /// <summary>
    /// Written as a varint of the two's complement value, so a negative level takes ten bytes; 0 is
    /// still written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Left out when false, the same as its DefaultValue.
    /// </summary>
    private bool _almostComplete = false;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"almostComplete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(false)]
    public bool almostComplete
    {
      get { return _almostComplete; }
      set { _almostComplete = value; }
    }
    /// <summary>
    /// Filled by protobuf-net with fields it reads but this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
