/*
 * Describes one troop migration entry as a protobuf-net message: a required id and old troop, an
 * optional new troop, and a version string with its own default. Its extension pairs sit under
 * field 10 rather than the 99 used by the other config messages. The TroopMigration wrapper links
 * such a message to a ServerConfig root and exposes it through a public field that Populate sets.
 */
namespace com.torvinex.wolf.serverconfig {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TroopMigrationTO")]
  public class TroopMigrationTO : global::ProtoBuf.IExtensible {
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// A message without field 2 reads back as this default string. protobuf-net skips writing
    /// version while it equals that string, so setting it back to the default looks the same to a
    /// receiver as never setting it.
    /// </summary>
    private string _version = "0.16.0-eo";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("0.16.0-eo")]
    public string version {
      get { return _version; }
      set { _version = value; }
    }

    /// <summary>
    /// oldTroop is required and has no initializer, so it is null until assigned. newTroop starts
    /// at its default and is left out of the output until it differs from it.
    /// </summary>
    private string _oldTroop;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"oldTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string oldTroop {
      get { return _oldTroop; }
      set { _oldTroop = value; }
    }

    private string _newTroop = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newTroop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string newTroop {
      get { return _newTroop; }
      set { _newTroop = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> _extensions = new global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
    /// <summary>
    /// Field 10 keeps the key to one byte: (10 &lt;&lt; 3) | 2 = 82, under 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions {
      get { return _extensions; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace com.torvinex.wolf.serverconfig {
  public class TroopMigration {
    private com.torvinex.wolf.serverconfig.ServerConfig root;
    public com.torvinex.wolf.serverconfig.TroopMigrationTO troopMigrationTO;
    /// <summary>
    /// A null message leaves troopMigrationTO null; only a non-null message goes through Populate.
    /// </summary>
    public TroopMigration(com.torvinex.wolf.serverconfig.ServerConfig root,com.torvinex.wolf.serverconfig.TroopMigrationTO troopMigrationTO) {
      this.root = root;
      if (troopMigrationTO != null) {
        this.Populate(troopMigrationTO);
      }
    }
    
    public static TroopMigration CreateStub(com.torvinex.wolf.serverconfig.ServerConfig root,com.torvinex.wolf.serverconfig.TroopMigrationTO troopMigrationTO) {
      return new TroopMigration(root,troopMigrationTO);
    }
    
    public void Populate(com.torvinex.wolf.serverconfig.TroopMigrationTO
 troopMigrationTO) {
      this.troopMigrationTO = troopMigrationTO;
    }
  }
}
