/*
 * A protobuf-net message contract with one required string at field 1 and six optional fields at 2
 * to 7: five bools and a log level. Each property only reads and writes its backing field. The
 * serializer goes by the ProtoMember numbers, so renaming a property keeps the wire format, while
 * changing a number breaks it. Optional fields start at their DefaultValue, and protobuf-net skips
 * a value equal to that default when writing. A false flag and an absent flag therefore read back
 * the same.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEditPlayerInfo")]
  public class ReqEditPlayerInfo : global::ProtoBuf.IExtensible
  {
    public ReqEditPlayerInfo() {}
    
    /// <summary>
    /// Has no initialiser and no DefaultValue, so it starts null. IsRequired marks field 1 as
    /// mandatory instead of a default that can be skipped.
    /// </summary>
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private bool _debug = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"debug", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool debug
    {
      get { return _debug; }
      set { _debug = value; }
    }
    private bool _muted = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"muted", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool muted
    {
      get { return _muted; }
      set { _muted = value; }
    }
    private bool _whiteListed = false;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"whiteListed", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool whiteListed
    {
      get { return _whiteListed; }
      set { _whiteListed = value; }
    }
    private bool _banned = false;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"banned", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool banned
    {
      get { return _banned; }
      set { _banned = value; }
    }
    private bool _clearReports = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"clearReports", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool clearReports
    {
      get { return _clearReports; }
      set { _clearReports = value; }
    }
    /// <summary>
    /// TwosComplement writes the enum's integer value as a plain varint. Log_None is both the
    /// initial value and the DefaultValue, so a level left unchanged is not sent.
    /// </summary>
    private com.torvinex.wolf.model.LogLevel _logLevel = com.torvinex.wolf.model.LogLevel.Log_None;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"logLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(com.torvinex.wolf.model.LogLevel.Log_None)]
    public com.torvinex.wolf.model.LogLevel logLevel
    {
      get { return _logLevel; }
      set { _logLevel = value; }
    }
    /// <summary>
    /// Created only when GetExtensionObject is called with createIfMissing true. It holds fields
    /// the contract does not declare, so they are kept when the message is written out again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
