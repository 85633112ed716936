/*
 * Declares no members, so this protobuf-net reply serializes to zero bytes unless unknown fields
 * were stored in its extension object while reading.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespEditAllianceInfo")]
  public class RespEditAllianceInfo : global::ProtoBuf.IExtensible
  {
    public RespEditAllianceInfo() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
