/*
 * A request contract carrying a GameConfigTO and a ServerConfigTO, both optional. Either may be
 * null, and a null member is not written, so a receiver can get one without the other.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqPublishDebugCMS")]
  public class ReqPublishDebugCMS : global::ProtoBuf.IExtensible
  {
    public ReqPublishDebugCMS() {}
    
    /// <summary>
    /// Both members start null and declare DefaultValue(null), so a new instance sends neither
    /// until a config is assigned.
    /// </summary>
    private com.torvinex.wolf.config.GameConfigTO _config = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"config", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.wolf.config.GameConfigTO config
    {
      get { return _config; }
      set { _config = value; }
    }
    private com.torvinex.wolf.serverconfig.ServerConfigTO _serverConfig = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"serverConfig", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.wolf.serverconfig.ServerConfigTO serverConfig
    {
      get { return _serverConfig; }
      set { _serverConfig = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
