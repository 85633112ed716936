/*
 * Reports the outcome of creating a promo code as a required value of the nested enum
 * CreatePromoCodeResult, which protobuf-net serializes as a varint.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespCreatePromoCode")]
  public class RespCreatePromoCode : global::ProtoBuf.IExtensible
  {
    public RespCreatePromoCode() {}
    
    private global::com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::com.torvinex.wolf.admin.RespCreatePromoCode.CreatePromoCodeResult result
    {
      get { return _result; }
      set { _result = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      
	  /// <summary>
	  /// Only Ok = 1 and Duplicate = 2 are declared, with no zero member, so a new reply whose
	  /// result was never set holds the unnamed value 0.
	  /// </summary>
	  [global::ProtoBuf.ProtoContract(Name=@"CreatePromoCodeResult")]
	  public enum CreatePromoCodeResult
	  {
	    
	    [global::ProtoBuf.ProtoEnum(Name=@"Ok", Value=1)]
	    Ok = 1,
	    
	    [global::ProtoBuf.ProtoEnum(Name=@"Duplicate", Value=2)]
	    Duplicate = 2
	  }
	  
  }
  
}
