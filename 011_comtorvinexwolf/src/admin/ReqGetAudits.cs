/*
 * A protobuf-net message with two optional strings at fields 1 and 2. Either, both or neither may
 * be sent. Both default to "", so an empty value is not written, and a missing field reads back as
 * "".
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetAudits")]
  public class ReqGetAudits : global::ProtoBuf.IExtensible
  {
    public ReqGetAudits() {}
    
    private string _clide = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// Same pattern as clide: setting it to "" has the same effect on the wire as leaving it unset.
    /// </summary>
    private string _allianceId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
