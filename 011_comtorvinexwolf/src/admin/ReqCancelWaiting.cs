/*
 * Carries two optional ids, participantId and contestId, as a protobuf-net message. Each starts as
 * an empty string and is written only when non-empty. So a request naming just the contest sends
 * field 2 alone, and the reader leaves participantId empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqCancelWaiting")]
  public class ReqCancelWaiting : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The matching initializer and DefaultValue keep an empty id empty after a round trip.
    /// </summary>
    private string _participantId = "";

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"participantId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string participantId {
      get { return _participantId; }
      set { _participantId = value; }
    }

    private string _contestId = "";

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
