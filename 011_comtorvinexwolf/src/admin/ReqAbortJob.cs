/*
 * Carries one required id as a protobuf-net message under tag 1. The id starts null, and unknown
 * fields from a peer are kept in the extension slot for re-serialization.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqAbortJob")]
  public class ReqAbortJob : global::ProtoBuf.IExtensible {
    private string _id;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
