/*
 * Returns one required BackupTO, nested as a sub-message under tag 1 of a protobuf-net reply. The
 * property has no initializer, so it is null until a value is assigned.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespCreateBackup")]
  public class RespCreateBackup : global::ProtoBuf.IExtensible
  {
    public RespCreateBackup() {}
    
    private BackupTO _backup;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"backup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BackupTO backup
    {
      get { return _backup; }
      set { _backup = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
