/*
 * A protobuf-net admin message holding a required alliance id and three optional flags. Each flag
 * defaults to false, and only a true value is written to the wire.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqEditAllianceInfo")]
  public class ReqEditAllianceInfo : global::ProtoBuf.IExtensible
  {
    public ReqEditAllianceInfo() {}
    
    private string _allianceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    /// <summary>
    /// With false as the default, a false whiteListed is omitted and reads back as false, so the
    /// message never sends an explicit false.
    /// </summary>
    private bool _whiteListed = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"whiteListed", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool whiteListed
    {
      get { return _whiteListed; }
      set { _whiteListed = value; }
    }
    /// <summary>
    /// The clearReports flag follows the same rule: written only when true.
    /// </summary>
    private bool _clearReports = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clearReports", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool clearReports
    {
      get { return _clearReports; }
      set { _clearReports = value; }
    }
    /// <summary>
    /// The hidden flag is likewise omitted when false and read as false when absent.
    /// </summary>
    private bool _hidden = false;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"hidden", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool hidden
    {
      get { return _hidden; }
      set { _hidden = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps fields this contract does not declare, so they are preserved across a read and write.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
