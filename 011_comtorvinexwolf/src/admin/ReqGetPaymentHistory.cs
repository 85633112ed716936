/*
 * A protobuf-net request whose only member is the required string clide under key 1. Because it is
 * required, it is written even when empty, and incoming fields it does not know are kept in
 * extensionObject.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetPaymentHistory")]
  public class ReqGetPaymentHistory : global::ProtoBuf.IExtensible
  {
    public ReqGetPaymentHistory() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
