/*
 * A protobuf-net message with no declared fields, so only its type carries meaning. Any field
 * received is kept in the extension object.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetAllPerks")]
  public class ReqGetAllPerks : global::ProtoBuf.IExtensible
  {
    public ReqGetAllPerks() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
