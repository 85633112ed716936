/*
 * An empty protobuf-net request with no members of its own; any fields that arrive are held in
 * extensionObject so they survive re-serialization.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReconfigureMatchingQueues")]
  public class ReqReconfigureMatchingQueues : global::ProtoBuf.IExtensible
  {
    public ReqReconfigureMatchingQueues() {}
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
