/*
 * Carries an alliance id and a list of perk ids as a protobuf-net message. The alliance id is
 * required and starts null, while the perk ids form a repeated field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqAddPerks")]
  public class ReqAddPerks : global::ProtoBuf.IExtensible {
    private string _allianceId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId {
      get { return _allianceId; }
      set { _allianceId = value; }
    }

    /// <summary>
    /// Read-only and created up front, so it is never null. Each id is written as one field 2
    /// entry, and reading into a list that already has entries appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _perkIds = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(2, Name=@"perkIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> perkIds {
      get { return _perkIds; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
