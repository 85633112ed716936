/*
 * A request contract carrying one required queueFrom string under key 1, written even when empty.
 * Fields the contract does not know are kept in extensionObject and written back with the message.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqMergeMatchingQueueUp")]
  public class ReqMergeMatchingQueueUp : global::ProtoBuf.IExtensible
  {
    public ReqMergeMatchingQueueUp() {}
    
    private string _queueFrom;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"queueFrom", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string queueFrom
    {
      get { return _queueFrom; }
      set { _queueFrom = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
