/*
 * A request contract with separate maintenance flags for Android and iOS plus a softConnections
 * count, all optional.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetMaintenance")]
  public class ReqSetMaintenance : global::ProtoBuf.IExtensible
  {
    public ReqSetMaintenance() {}
    
    /// <summary>
    /// Each flag defaults to false in both the initializer and the DefaultValue. A false flag is
    /// omitted, so a request that sets nothing reads back as false for both platforms.
    /// </summary>
    private bool _androidMaintenance = false;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"androidMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool androidMaintenance
    {
      get { return _androidMaintenance; }
      set { _androidMaintenance = value; }
    }
    private bool _iosMaintenance = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iosMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool iosMaintenance
    {
      get { return _iosMaintenance; }
      set { _iosMaintenance = value; }
    }
    /// <summary>
    /// Defaults to 0, which is then left off the wire. TwosComplement writes it as a plain varint,
    /// so negative values cost ten bytes.
    /// </summary>
    private int _softConnections = 0;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"softConnections", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int softConnections
    {
      get { return _softConnections; }
      set { _softConnections = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
