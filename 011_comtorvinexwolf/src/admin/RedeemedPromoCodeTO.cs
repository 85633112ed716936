/*
 * Records one redemption of a promo code as a protobuf-net message. It holds a timestamp, a
 * rewarded flag, and the full PromoCodeTO nested as field 3. All three fields are required, so
 * false and 0 are still written.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"RedeemedPromoCodeTO")]
  public class RedeemedPromoCodeTO : global::ProtoBuf.IExtensible {
    private long _redeemedTimestamp;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"redeemedTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long redeemedTimestamp {
      get { return _redeemedTimestamp; }
      set { _redeemedTimestamp = value; }
    }

    private bool _rewarded;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool rewarded {
      get { return _rewarded; }
      set { _rewarded = value; }
    }

    /// <summary>
    /// Starts null. When set, the whole promo code, including its reward id list, is written as a
    /// length-prefixed nested message.
    /// </summary>
    private PromoCodeTO _promoCode;

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"promoCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public PromoCodeTO promoCode {
      get { return _promoCode; }
      set { _promoCode = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
