/*
 * Describes a file of promo codes as a protobuf-net message. Filename is the only required field;
 * the rest start at zero, empty or an empty list and are written only when they differ. The three
 * timestamps are longs with a default of zero, so a zero timestamp is omitted and read back as
 * zero. The reward id list is created once and filled in place on deserialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PromoCodeFileInfoTO")]
  public class PromoCodeFileInfoTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required and without an initializer, so it starts null until a caller or the deserializer
    /// sets it.
    /// </summary>
    private string _filename;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"filename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string filename {
      get { return _filename; }
      set { _filename = value; }
    }

    private int _quantity = default(int);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quantity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quantity {
      get { return _quantity; }
      set { _quantity = value; }
    }

    private string _description = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description {
      get { return _description; }
      set { _description = value; }
    }

    /// <summary>
    /// TwosComplement stores the long as a raw varint. Zero is the default and is skipped on write,
    /// so an unset timestamp costs no bytes.
    /// </summary>
    private long _createdOnTimestamp = default(long);

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"createdOnTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long createdOnTimestamp {
      get { return _createdOnTimestamp; }
      set { _createdOnTimestamp = value; }
    }

    private long _activeFromTimestamp = default(long);

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"activeFromTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long activeFromTimestamp {
      get { return _activeFromTimestamp; }
      set { _activeFromTimestamp = value; }
    }

    private long _activeUntilTimestamp = default(long);

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"activeUntilTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long activeUntilTimestamp {
      get { return _activeUntilTimestamp; }
      set { _activeUntilTimestamp = value; }
    }

    /// <summary>
    /// Each id is written as its own field 7 string, and an empty list writes nothing. Reading into
    /// an object that already holds ids appends the new ones after them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _rewardIds = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(7, Name=@"rewardIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> rewardIds {
      get { return _rewardIds; }
    }
  
    /// <summary>
    /// An empty group is the default and is omitted; any other value is written as a
    /// length-prefixed string.
    /// </summary>
    private string _group = "";

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string group {
      get { return _group; }
      set { _group = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
