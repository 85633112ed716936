/*
 * A request contract with two optional strings, offensiveSkill and defensiveSkill. Neither is
 * required, so a request may carry one, both or none.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqResetPlayerSkill")]
  public class ReqResetPlayerSkill : global::ProtoBuf.IExtensible
  {
    public ReqResetPlayerSkill() {}
    
    /// <summary>
    /// Each defaults to empty in both the initializer and the DefaultValue, so an empty skill is
    /// left off the wire and reads back as empty rather than null.
    /// </summary>
    private string _offensiveSkill = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"offensiveSkill", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string offensiveSkill
    {
      get { return _offensiveSkill; }
      set { _offensiveSkill = value; }
    }
    private string _defensiveSkill = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"defensiveSkill", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string defensiveSkill
    {
      get { return _defensiveSkill; }
      set { _defensiveSkill = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
