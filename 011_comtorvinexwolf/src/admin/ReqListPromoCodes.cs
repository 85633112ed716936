/*
 * A request contract with one required enum member, redemptionType, whose type is nested in
 * PromoCodeTO. TwosComplement writes the enum's numeric value as a plain varint, and as a required
 * member it is written even at 0.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqListPromoCodes")]
  public class ReqListPromoCodes : global::ProtoBuf.IExtensible
  {
    public ReqListPromoCodes() {}
    
    private PromoCodeTO.RedemptionType _redemptionType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"redemptionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PromoCodeTO.RedemptionType redemptionType
    {
      get { return _redemptionType; }
      set { _redemptionType = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
