/*
 * A protobuf-net message with an optional string at field 1, a required 64-bit integer at field 3
 * and an optional enum at field 4. The class declares no field 2, so a field 2 that arrives is
 * kept in the extension object.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqFindBackups")]
  public class ReqFindBackups : global::ProtoBuf.IExtensible
  {
    public ReqFindBackups() {}
    
    /// <summary>
    /// The initialiser matches the DefaultValue of "", so an empty string is not written, and a
    /// missing field reads back as "" rather than null.
    /// </summary>
    private string _clide = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// Required, so it is written even at zero. As a plain int64 varint, a negative value takes ten
    /// bytes on the wire.
    /// </summary>
    private long _aroundBackupDate;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"aroundBackupDate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long aroundBackupDate
    {
      get { return _aroundBackupDate; }
      set { _aroundBackupDate = value; }
    }
    /// <summary>
    /// Starts at BackupType.Unknown, which is also its DefaultValue, so an unchanged type is not
    /// sent.
    /// </summary>
    private BackupType _backupType = BackupType.Unknown;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"backupType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(BackupType.Unknown)]
    public BackupType backupType
    {
      get { return _backupType; }
      set { _backupType = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
