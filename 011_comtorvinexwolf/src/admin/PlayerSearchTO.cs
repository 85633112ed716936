/*
 * Holds seven optional player lookup fields as a protobuf-net message: six strings and one
 * integer, all starting at empty or zero. A field is written only when it differs from that
 * starting value. So a search that sets just name sends a single field, and the reader fills the
 * rest from its initializers.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PlayerSearchTO")]
  public class PlayerSearchTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Each initializer must match its DefaultValue. If they differed, a value equal to the
    /// DefaultValue would be skipped on write, and the reader would keep the initializer instead.
    /// </summary>
    private string _clide = "";

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clide {
      get { return _clide; }
      set { _clide = value; }
    }

    private string _name = "";

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    private string _allianceId = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allianceId {
      get { return _allianceId; }
      set { _allianceId = value; }
    }

    private string _allianceRole = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"allianceRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allianceRole {
      get { return _allianceRole; }
      set { _allianceRole = value; }
    }

    private string _allianceName = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"allianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allianceName {
      get { return _allianceName; }
      set { _allianceName = value; }
    }

    private string _uniqueName = "";

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"uniqueName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string uniqueName {
      get { return _uniqueName; }
      set { _uniqueName = value; }
    }

    /// <summary>
    /// A zero level is never sent, so on read a 0 cannot be told apart from a level that was never
    /// set.
    /// </summary>
    private int _castleLevel = default(int);

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"castleLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int castleLevel {
      get { return _castleLevel; }
      set { _castleLevel = value; }
    }

    /// <summary>
    /// Unknown fields from a peer are stored here and written back when this object is serialized
    /// again. The slot is created only when first requested with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
