/*
 * An empty protobuf-net request with no members; any unknown fields that arrive are kept in
 * extensionObject and written back out.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetVersions")]
  public class ReqGetVersions : global::ProtoBuf.IExtensible
  {
    public ReqGetVersions() {}
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
