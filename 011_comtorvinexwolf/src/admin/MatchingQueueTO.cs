/*
 * Carries one matching queue's figures as a protobuf-net message with eight numbered fields. The
 * first six are required and always written. Strategy and available are optional and left off the
 * wire while they equal their defaults. Each property is a plain get/set over a private field, so
 * the class has no logic beyond its contract attributes. Fields this type does not know are kept
 * in the extension slot, so they survive a read followed by a write.
 */
using System;
using System.Linq;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MatchingQueueTO")]
  public class MatchingQueueTO : global::ProtoBuf.IExtensible {
    private string _id;

    /// <summary>
    /// Only the tag number goes on the wire, and the Name is used for schema output. Renaming the
    /// property keeps the wire format, but changing the 1 breaks it for existing data and peers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private string _name;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    private int _from;

    /// <summary>
    /// TwosComplement writes a plain varint, so a value like 300 takes two bytes but any negative
    /// value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int from {
      get { return _from; }
      set { _from = value; }
    }

    private int _until;

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"until", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int until {
      get { return _until; }
      set { _until = value; }
    }

    private int _activeSize;

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"activeSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activeSize {
      get { return _activeSize; }
      set { _activeSize = value; }
    }

    private long _waitTime;

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"waitTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long waitTime {
      get { return _waitTime; }
      set { _waitTime = value; }
    }

    /// <summary>
    /// The initializer and the DefaultValue must stay equal. A value equal to the DefaultValue is
    /// not written, and the reader then keeps its initializer, so a mismatch would change the value
    /// in transit.
    /// </summary>
    private string _strategy = "";

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strategy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string strategy {
      get { return _strategy; }
      set { _strategy = value; }
    }

    private int _available = 0;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"available", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int available {
      get { return _available; }
      set { _available = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
