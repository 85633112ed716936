/*
 * Reply message with no fields; it carries only the extension store, so any fields a peer sends
 * are kept there rather than dropped.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespAttachDeviceCintaToken")]
  public class RespAttachDeviceCintaToken : global::ProtoBuf.IExtensible
  {
    public RespAttachDeviceCintaToken() {}
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
