/*
 * A request contract naming a matching queue by the required queueId, with an optional count.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqPeekMatchingQueue")]
  public class ReqPeekMatchingQueue : global::ProtoBuf.IExtensible
  {
    public ReqPeekMatchingQueue() {}
    
    private string _queueId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"queueId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string queueId
    {
      get { return _queueId; }
      set { _queueId = value; }
    }
    /// <summary>
    /// Defaults to 0 and, when equal to its DefaultValue, is left off the wire. TwosComplement
    /// writes it as a plain varint, so a negative count takes ten bytes.
    /// </summary>
    private int _count = 0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(0)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
