/*
 * A request contract with an optional backupKey and an optional targetClide, both empty by
 * default; an unset value is not written.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRestoreBackup")]
  public class ReqRestoreBackup : global::ProtoBuf.IExtensible
  {
    public ReqRestoreBackup() {}
    
    private string _backupKey = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"backupKey", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string backupKey
    {
      get { return _backupKey; }
      set { _backupKey = value; }
    }
    private string _targetClide = "";
    /// <summary>
    /// Uses key 3, not 2. The key is what identifies the field on the wire, so it must stay 3 for
    /// both sides to match it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetClide", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string targetClide
    {
      get { return _targetClide; }
      set { _targetClide = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
