/*
 * Reply message without fields of its own; a fresh instance serializes to an empty payload, and
 * unknown incoming fields land in the extension store.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespAttachFacebook")]
  public class RespAttachFacebook : global::ProtoBuf.IExtensible
  {
    public RespAttachFacebook() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
