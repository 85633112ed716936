/*
 * Carries a single required signed long, offsetMsec, as a protobuf-net message. It is written even
 * when 0. As a plain varint, a negative offset such as -1 takes ten bytes, while small positive
 * ones take one.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqAdjustServerTime")]
  public class ReqAdjustServerTime : global::ProtoBuf.IExtensible {
    private long _offsetMsec;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offsetMsec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long offsetMsec {
      get { return _offsetMsec; }
      set { _offsetMsec = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
