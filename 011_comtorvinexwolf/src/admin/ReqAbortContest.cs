/*
 * Carries a single optional contestId as a protobuf-net message. It starts empty and an empty id
 * is not written, so an unset request serializes to no fields at all, apart from any stored
 * unknown fields.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqAbortContest")]
  public class ReqAbortContest : global::ProtoBuf.IExtensible {
    private string _contestId = "";

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string contestId {
      get { return _contestId; }
      set { _contestId = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
