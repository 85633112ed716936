/*
 * A protobuf-net admin message with all five fields optional. Strings default to empty, the backup
 * type defaults to PlayerExport and count defaults to 0. A field equal to its default is not
 * written and reads back as that default.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCreateBackup")]
  public class ReqCreateBackup : global::ProtoBuf.IExtensible
  {
    public ReqCreateBackup() {}
    
    /// <summary>
    /// An empty clide is the default, so it is omitted from the wire and indistinguishable from an
    /// unset one.
    /// </summary>
    private string _clide = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private string _tag = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tag", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string tag
    {
      get { return _tag; }
      set { _tag = value; }
    }
    /// <summary>
    /// PlayerExport is both the initializer and the DefaultValue, so a request asking for
    /// PlayerExport sends no field 3 and the reader falls back to the same value.
    /// </summary>
    private BackupType _backupType = BackupType.PlayerExport;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"backupType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(BackupType.PlayerExport)]
    public BackupType backupType
    {
      get { return _backupType; }
      set { _backupType = value; }
    }
    /// <summary>
    /// A count of 0 is the default and is left off the wire.
    /// </summary>
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// Like clide and tag, an empty allianceId is not written.
    /// </summary>
    private string _allianceId = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
