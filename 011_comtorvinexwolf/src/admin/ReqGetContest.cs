/*
 * A protobuf-net message with an optional string at field 1 and an optional enum at field 2. Each
 * starts at its DefaultValue, so a field left unchanged is not sent, and a reader using the same
 * contract sees "" or ContestTypeUnknown for it.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetContest")]
  public class ReqGetContest : global::ProtoBuf.IExtensible
  {
    public ReqGetContest() {}
    
    private string _contestId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string contestId
    {
      get { return _contestId; }
      set { _contestId = value; }
    }
    /// <summary>
    /// The enum comes from the config namespace. TwosComplement writes its integer value as a plain
    /// varint.
    /// </summary>
    private com.torvinex.wolf.config.ContestType _contestType = com.torvinex.wolf.config.ContestType.ContestTypeUnknown;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contestType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(com.torvinex.wolf.config.ContestType.ContestTypeUnknown)]
    public com.torvinex.wolf.config.ContestType contestType
    {
      get { return _contestType; }
      set { _contestType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
