/*
 * Carries one required allianceId as a protobuf-net message under tag 1. It starts null, and
 * fields this type does not know are kept in the extension slot and written back when the message
 * is serialized again.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqAdminStartKingdomLeague")]
  public class ReqAdminStartKingdomLeague : global::ProtoBuf.IExtensible {
    private string _allianceId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId {
      get { return _allianceId; }
      set { _allianceId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
