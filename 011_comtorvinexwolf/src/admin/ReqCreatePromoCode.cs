/*
 * A protobuf-net admin message holding one optional promo code as a nested message.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCreatePromoCode")]
  public class ReqCreatePromoCode : global::ProtoBuf.IExtensible
  {
    public ReqCreatePromoCode() {}
    
    /// <summary>
    /// A null promo code is the default, so nothing is written for field 1 and the reader leaves it
    /// null.
    /// </summary>
    private PromoCodeTO _promoCode = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"promoCode", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public PromoCodeTO promoCode
    {
      get { return _promoCode; }
      set { _promoCode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
