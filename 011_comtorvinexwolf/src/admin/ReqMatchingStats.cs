/*
 * An empty protobuf-net request with no members; any unknown fields that arrive are kept in
 * extensionObject and written back out.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMatchingStats")]
  public class ReqMatchingStats : global::ProtoBuf.IExtensible
  {
    public ReqMatchingStats() {}
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
