/*
 * Carries war settings as a protobuf-net message: a points formula string, a maximum node count
 * for the war map, points for the king, and two float split values, plus extension pairs under
 * field 99. The WarConfig wrapper ties one message to a ServerConfig root and exposes it through a
 * public field that Populate sets. Nothing in this code parses the formula or checks the splits.
 */
namespace com.torvinex.wolf.serverconfig {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"WarConfigTO")]
  public class WarConfigTO : global::ProtoBuf.IExtensible {
    private string _pointsFormula = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pointsFormula", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string pointsFormula {
      get { return _pointsFormula; }
      set { _pointsFormula = value; }
    }

    /// <summary>
    /// maxNodesWarMap defaults to 0, which is also what a message without field 2 yields, so a
    /// receiver cannot tell an unset cap from a cap of 0.
    /// </summary>
    private uint _maxNodesWarMap = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"maxNodesWarMap", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint maxNodesWarMap {
      get { return _maxNodesWarMap; }
      set { _maxNodesWarMap = value; }
    }

    private uint _pointsForKing = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"pointsForKing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint pointsForKing {
      get { return _pointsForKing; }
      set { _pointsForKing = value; }
    }

    /// <summary>
    /// FixedSize writes each float as 4 bytes (wire type 5), whatever its magnitude. Zero is the
    /// default and is left out. Nothing here requires easySplit and mediumSplit to lie in any range
    /// or to sum to any total.
    /// </summary>
    private float _easySplit = default(float);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"easySplit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float easySplit {
      get { return _easySplit; }
      set { _easySplit = value; }
    }

    private float _mediumSplit = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"mediumSplit", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float mediumSplit {
      get { return _mediumSplit; }
      set { _mediumSplit = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> _extensions = new global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
    [global::ProtoBuf.ProtoMember(99, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions {
      get { return _extensions; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace com.torvinex.wolf.serverconfig {
  public class WarConfig {
    private com.torvinex.wolf.serverconfig.ServerConfig root;
    public com.torvinex.wolf.serverconfig.WarConfigTO warConfigTO;
    /// <summary>
    /// A null message leaves warConfigTO null; otherwise Populate stores it.
    /// </summary>
    public WarConfig(com.torvinex.wolf.serverconfig.ServerConfig root,com.torvinex.wolf.serverconfig.WarConfigTO warConfigTO) {
      this.root = root;
      if (warConfigTO != null) {
        this.Populate(warConfigTO);
      }
    }
    
    public static WarConfig CreateStub(com.torvinex.wolf.serverconfig.ServerConfig root,com.torvinex.wolf.serverconfig.WarConfigTO warConfigTO) {
      return new WarConfig(root,warConfigTO);
    }
    
    /// <summary>
    /// Keeps the passed reference, so the wrapper and the caller share one message object.
    /// </summary>
    public void Populate(com.torvinex.wolf.serverconfig.WarConfigTO
 warConfigTO) {
      this.warConfigTO = warConfigTO;
    }
  }
}
