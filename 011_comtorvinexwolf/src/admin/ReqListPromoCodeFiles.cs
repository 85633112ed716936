/*
 * An empty protobuf-net request with no members; any unknown fields that arrive are held in
 * extensionObject so they survive re-serialization.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqListPromoCodeFiles")]
  public class ReqListPromoCodeFiles : global::ProtoBuf.IExtensible
  {
    public ReqListPromoCodeFiles() {}
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
