/*
 * A request contract with a required int level and optional clide and allianceId strings that
 * default to empty.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetLeague")]
  public class ReqSetLeague : global::ProtoBuf.IExtensible
  {
    public ReqSetLeague() {}
    
    /// <summary>
    /// Required, so it is written even at 0. TwosComplement encodes it as a plain varint, where a
    /// negative value takes ten bytes.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// The class does not check how clide and allianceId are combined; both may be empty or both
    /// filled.
    /// </summary>
    private string _clide = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private string _allianceId = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
