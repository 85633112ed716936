/*
 * Acknowledges with a protobuf-net reply that declares no fields, so its encoded form is empty
 * apart from any unknown fields kept in the extension object.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespAbortContest")]
  public class RespAbortContest : global::ProtoBuf.IExtensible
  {
    public RespAbortContest() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
