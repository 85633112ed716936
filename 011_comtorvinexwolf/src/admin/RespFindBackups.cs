/*
 * Lists BackupTO records as a repeated field under tag 1 of a protobuf-net reply.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespFindBackups")]
  public class RespFindBackups : global::ProtoBuf.IExtensible
  {
    public RespFindBackups() {}
    
    /// <summary>
    /// The list is created empty with the object and never replaced. Zero backups serialize to
    /// nothing, and decoding adds each backup to this list in the order the entries arrive.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BackupTO> _backups = new global::System.Collections.Generic.List<BackupTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"backups", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BackupTO> backups
    {
      get { return _backups; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
