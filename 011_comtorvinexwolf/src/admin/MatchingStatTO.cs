/*
 * Holds four integer counters as a protobuf-net message. The two interval fields are required and
 * written even when zero. Wins and losses are optional and left off the wire at zero, so a reader
 * sees zero either way.
 */
using System;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MatchingStatTO")]
  public class MatchingStatTO : global::ProtoBuf.IExtensible {
    private int _offensivePowerInterval;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"offensivePowerInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int offensivePowerInterval {
      get { return _offensivePowerInterval; }
      set { _offensivePowerInterval = value; }
    }

    private int _defensivePowerInterval;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"defensivePowerInterval", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int defensivePowerInterval {
      get { return _defensivePowerInterval; }
      set { _defensivePowerInterval = value; }
    }

    /// <summary>
    /// Written only when non-zero. For example, wins 0 and losses 3 sends just field 4, and the
    /// reader's initializer supplies 0 for field 3.
    /// </summary>
    private int _wins = default(int);

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int wins {
      get { return _wins; }
      set { _wins = value; }
    }

    private int _losses = default(int);

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"losses", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int losses {
      get { return _losses; }
      set { _losses = value; }
    }

    /// <summary>
    /// Holds unknown fields read from a newer peer. It stays null until an extension is requested
    /// with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
