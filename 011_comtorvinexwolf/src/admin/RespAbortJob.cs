/*
 * Serves as a field-less protobuf-net reply. It serializes to zero bytes unless unknown fields
 * were captured during reading and are written back.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespAbortJob")]
  public class RespAbortJob : global::ProtoBuf.IExtensible
  {
    public RespAbortJob() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
