/*
 * A request contract giving an alliance id and a new name for it, both required, plus an optional
 * clearReports flag.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRenameAlliance")]
  public class ReqRenameAlliance : global::ProtoBuf.IExtensible
  {
    public ReqRenameAlliance() {}
    
    /// <summary>
    /// Both required strings start null; assign them before sending.
    /// </summary>
    private string _allianceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private string _newName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"newName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string newName
    {
      get { return _newName; }
      set { _newName = value; }
    }
    /// <summary>
    /// Defaults to false in both the initializer and the DefaultValue, so a false flag is left off
    /// the wire, and a receiver that sees no key 3 reads false.
    /// </summary>
    private bool _clearReports = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clearReports", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool clearReports
    {
      get { return _clearReports; }
      set { _clearReports = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
