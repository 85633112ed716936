/*
 * An empty protobuf-net request with no members of its own; any fields that arrive are held in
 * extensionObject so they survive re-serialization.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetRecentContests")]
  public class ReqGetRecentContests : global::ProtoBuf.IExtensible
  {
    public ReqGetRecentContests() {}
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
