/*
 * A request contract naming a contest. Only contestId is required; contestTemplateId and stageId
 * are optional strings that default to empty.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqNudgeContest")]
  public class ReqNudgeContest : global::ProtoBuf.IExtensible
  {
    public ReqNudgeContest() {}
    
    /// <summary>
    /// Optional strings default to empty in both the initializer and the DefaultValue, so an unset
    /// value is not written and reads back as empty, not null.
    /// </summary>
    private string _contestTemplateId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contestTemplateId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string contestTemplateId
    {
      get { return _contestTemplateId; }
      set { _contestTemplateId = value; }
    }
    private string _stageId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stageId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string stageId
    {
      get { return _stageId; }
      set { _stageId = value; }
    }
    /// <summary>
    /// Required, so it is written even when empty. It has no initializer and starts null, unlike
    /// the two optional strings above.
    /// </summary>
    private string _contestId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contestId
    {
      get { return _contestId; }
      set { _contestId = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
