/*
 * A protobuf-net message with no declared fields. Its type alone is the content, and unknown
 * fields received are kept in the extension object.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetMaintenance")]
  public class ReqGetMaintenance : global::ProtoBuf.IExtensible
  {
    public ReqGetMaintenance() {}
    
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
