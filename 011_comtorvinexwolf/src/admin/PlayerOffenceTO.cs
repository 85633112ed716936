/*
 * Describes a reported player as a protobuf-net message. It nests two player messages, an enum
 * reason and a repeated list of notification messages. Every field is optional: each starts at the
 * value named in its DefaultValue attribute and is left off the wire while it still holds that
 * value, so a reader gets the same starting values back. The list has no setter and is created
 * once, so deserialization fills the existing list instead of replacing it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PlayerOffenceTO")]
  public class PlayerOffenceTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// A null player is omitted entirely. A set player is written as a length-prefixed nested
    /// message, so all of its own fields travel inside this one.
    /// </summary>
    private global::com.torvinex.wolf.model.PlayerTO _player = null;

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.wolf.model.PlayerTO player {
      get { return _player; }
      set { _player = value; }
    }

    /// <summary>
    /// The enum goes out as its numeric value in a varint. ReportReasonUnknown is the default and
    /// is not written.
    /// </summary>
    private global::com.torvinex.wolf.commands.ReportReason _reason = global::com.torvinex.wolf.commands.ReportReason.ReportReasonUnknown;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::com.torvinex.wolf.commands.ReportReason.ReportReasonUnknown)]
    public global::com.torvinex.wolf.commands.ReportReason reason {
      get { return _reason; }
      set { _reason = value; }
    }

    private int _reportCount = 0;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reportCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reportCount {
      get { return _reportCount; }
      set { _reportCount = value; }
    }

    private string _reportedName = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reportedName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reportedName {
      get { return _reportedName; }
      set { _reportedName = value; }
    }

    /// <summary>
    /// Read-only, so the list is never null. An empty list writes nothing, and each entry is
    /// written as its own field 5 record. Deserializing into an instance that already holds entries
    /// appends to them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.NotificationTO> _reportedMessages = new global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.NotificationTO>();

    [global::ProtoBuf.ProtoMember(5, Name=@"reportedMessages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.torvinex.wolf.commands.NotificationTO> reportedMessages {
      get { return _reportedMessages; }
    }
  
    private long _timestamp = 0L;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long timestamp {
      get { return _timestamp; }
      set { _timestamp = value; }
    }

    private global::com.torvinex.wolf.model.PlayerTO _reportedBy = null;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"reportedBy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public global::com.torvinex.wolf.model.PlayerTO reportedBy {
      get { return _reportedBy; }
      set { _reportedBy = value; }
    }

    /// <summary>
    /// Only true is written; false is the default and stays off the wire.
    /// </summary>
    private bool _closed = false;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"closed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool closed {
      get { return _closed; }
      set { _closed = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
