/*
 * Carries three required strings, allianceId, clide and targetRole, as a protobuf-net message with
 * tags 1 to 3. None has an initializer, so each starts null until set. The role is free text, so
 * this type places no limit on which role names pass through.
 */
using System;
using ProtoBuf;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ReqAdminChangeRole")]
  public class ReqAdminChangeRole : global::ProtoBuf.IExtensible {
    private string _allianceId;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId {
      get { return _allianceId; }
      set { _allianceId = value; }
    }

    private string _clide;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide {
      get { return _clide; }
      set { _clide = value; }
    }

    private string _targetRole;

    /// <summary>
    /// Tag 3 must stay fixed, since only the number identifies the field on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"targetRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetRole {
      get { return _targetRole; }
      set { _targetRole = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
