/*
 * A request contract whose only member is the required string code under key 1. It is written even
 * when empty and starts null until assigned.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSearchPromoCode")]
  public class ReqSearchPromoCode : global::ProtoBuf.IExtensible
  {
    public ReqSearchPromoCode() {}
    
    private string _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
