/*
 * Pairs a protobuf-net message of three per-node processor counts with a wrapper that ties it to a
 * ServerConfig root. It also defines the string key–value pair used as the extensions entry by
 * these config messages. The wrapper's constructor, or CreateStub, stores the root. When a message
 * is given, the constructor passes it to Populate, which keeps the reference in the public
 * systemConfigTO field for callers to read.
 */
namespace com.torvinex.wolf.serverconfig {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SystemConfigTO")]
  public class SystemConfigTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Each of the three counts starts at 1 and carries DefaultValue 1. A value of 1 is therefore
    /// not written, and a message lacking the field reads back as 1. Zero differs from the default,
    /// so 0 is written and read back as 0.
    /// </summary>
    private uint _numOfPTRewardProcessorsPerNode = 1;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"numOfPTRewardProcessorsPerNode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)1)]
    public uint numOfPTRewardProcessorsPerNode {
      get { return _numOfPTRewardProcessorsPerNode; }
      set { _numOfPTRewardProcessorsPerNode = value; }
    }

    private uint _numOfWarRewardProcessorsPerNode = 1;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"numOfWarRewardProcessorsPerNode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)1)]
    public uint numOfWarRewardProcessorsPerNode {
      get { return _numOfWarRewardProcessorsPerNode; }
      set { _numOfWarRewardProcessorsPerNode = value; }
    }

    private uint _numOfKLRewardProcessorsPerNode = 1;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"numOfKLRewardProcessorsPerNode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)1)]
    public uint numOfKLRewardProcessorsPerNode {
      get { return _numOfKLRewardProcessorsPerNode; }
      set { _numOfKLRewardProcessorsPerNode = value; }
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

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"StringKeyStringValuePair")]
  public class StringKeyStringValuePair : global::ProtoBuf.IExtensible {
    /// <summary>
    /// key has no initializer, so it is null until assigned, and it is marked required. value
    /// starts at its default, is optional, and is left out of the output while it keeps that
    /// default.
    /// </summary>
    private string _key;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key {
      get { return _key; }
      set { _key = value; }
    }

    private string _value = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string value {
      get { return _value; }
      set { _value = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}

namespace com.torvinex.wolf.serverconfig {
  public class SystemConfig {
    private com.torvinex.wolf.serverconfig.ServerConfig root;
    public com.torvinex.wolf.serverconfig.SystemConfigTO systemConfigTO;
    /// <summary>
    /// When systemConfigTO is null, Populate is skipped and the public field stays null, so code
    /// reading a wrapper built without a message must check for null first.
    /// </summary>
    public SystemConfig(com.torvinex.wolf.serverconfig.ServerConfig root,com.torvinex.wolf.serverconfig.SystemConfigTO systemConfigTO) {
      this.root = root;
      if (systemConfigTO != null) {
        this.Populate(systemConfigTO);
      }
    }
    
    /// <summary>
    /// Behaves exactly like the constructor, including the null handling, and offers a static way
    /// to build the wrapper.
    /// </summary>
    public static SystemConfig CreateStub(com.torvinex.wolf.serverconfig.ServerConfig root,com.torvinex.wolf.serverconfig.SystemConfigTO systemConfigTO) {
      return new SystemConfig(root,systemConfigTO);
    }
    
    /// <summary>
    /// Stores the reference without copying the message, so later changes to the passed object show
    /// through this wrapper; a second call swaps in the new message.
    /// </summary>
    public void Populate(com.torvinex.wolf.serverconfig.SystemConfigTO
 systemConfigTO) {
      this.systemConfigTO = systemConfigTO;
    }
  }
}
