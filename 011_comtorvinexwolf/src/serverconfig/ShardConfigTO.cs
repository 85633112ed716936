/*
 * Holds one shard's settings as a protobuf-net message: an identifier, a language code, a country
 * code, a chat shard prefix and a chat shard count, plus free-form string pairs under field 99.
 * Every scalar starts at its declared default. protobuf-net leaves out any value still equal to
 * that default when writing, so a receiver cannot tell an unset field from one set to its default.
 */
namespace com.torvinex.wolf.serverconfig {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ShardConfigTO")]
  public class ShardConfigTO : global::ProtoBuf.IExtensible {
    private string _id = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private string _languageCode = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"languageCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string languageCode {
      get { return _languageCode; }
      set { _languageCode = value; }
    }

    private string _countryCode = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"countryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string countryCode {
      get { return _countryCode; }
      set { _countryCode = value; }
    }

    private string _chatShardPrefix = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chatShardPrefix", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string chatShardPrefix {
      get { return _chatShardPrefix; }
      set { _chatShardPrefix = value; }
    }

    /// <summary>
    /// chatShards is a uint written as a varint, so it cannot be negative; 0 is both the default
    /// and what a message without field 5 yields.
    /// </summary>
    private uint _chatShards = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"chatShards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint chatShards {
      get { return _chatShards; }
      set { _chatShards = value; }
    }

    /// <summary>
    /// Holds fields that protobuf-net reads but this class does not declare. GetExtensionObject
    /// below creates this store on demand, so those fields survive a read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> _extensions = new global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
    /// <summary>
    /// Field 99 needs a two-byte key: (99 &lt;&lt; 3) | 2 = 794, above the one-byte limit of 127.
    /// The property has no setter, so deserialization adds entries to the list created here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(99, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> extensions {
      get { return _extensions; }
    }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
}
