/*
 * A request contract that names a player by clide and carries a reward object and a pvpMapLocation
 * string; only clide is required.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGiveReward")]
  public class ReqGiveReward : global::ProtoBuf.IExtensible
  {
    public ReqGiveReward() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// Null by default, and a null reward is not written at all.
    /// </summary>
    private com.torvinex.wolf.config.BaseRewardTO _reward = null;
    /// <summary>
    /// Field keys jump from 1 to 3. Keys are what go on the wire, so each must stay as it is for
    /// senders and receivers to agree.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.wolf.config.BaseRewardTO reward
    {
      get { return _reward; }
      set { _reward = value; }
    }
    private string _pvpMapLocation = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"pvpMapLocation", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string pvpMapLocation
    {
      get { return _pvpMapLocation; }
      set { _pvpMapLocation = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
