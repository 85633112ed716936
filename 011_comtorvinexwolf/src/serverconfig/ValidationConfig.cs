/*
 * Carries validation thresholds as a protobuf-net message. It has unsigned tolerances for time and
 * for gold, platinum, premium, token and stones amounts, each with a "hacking" counterpart. It
 * also has three boolean switches, a destruction tolerance and a gold percentage tolerance. Every
 * field defaults to 0 or false and is left out of the output while it holds that default. The
 * ValidationConfig wrapper binds one such message to a ServerConfig root and exposes it through a
 * public field filled by Populate; nothing here checks or applies the values.
 */
namespace com.torvinex.wolf.serverconfig {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ValidationConfigTO")]
  public class ValidationConfigTO : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Field numbers pair each plain tolerance with its hacking counterpart: time 1 and 6, gold 2
    /// and 7, platinum 3 and 8, premium 4 and 9, token 5 and 10, stones 11 and 12. Values are
    /// matched by number, so swapping numbers would make this class read another field's value from
    /// a peer using the current layout.
    /// </summary>
    private uint _timeToleranceSecs = default(uint);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"timeToleranceSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint timeToleranceSecs {
      get { return _timeToleranceSecs; }
      set { _timeToleranceSecs = value; }
    }

    private uint _goldTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goldTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint goldTolerance {
      get { return _goldTolerance; }
      set { _goldTolerance = value; }
    }

    private uint _platinumTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platinumTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint platinumTolerance {
      get { return _platinumTolerance; }
      set { _platinumTolerance = value; }
    }

    private uint _premiumTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"premiumTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint premiumTolerance {
      get { return _premiumTolerance; }
      set { _premiumTolerance = value; }
    }

    private uint _tokenTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"tokenTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint tokenTolerance {
      get { return _tokenTolerance; }
      set { _tokenTolerance = value; }
    }

    private uint _hackingTimeToleranceSecs = default(uint);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"hackingTimeToleranceSecs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hackingTimeToleranceSecs {
      get { return _hackingTimeToleranceSecs; }
      set { _hackingTimeToleranceSecs = value; }
    }

    private uint _hackingGoldTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hackingGoldTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hackingGoldTolerance {
      get { return _hackingGoldTolerance; }
      set { _hackingGoldTolerance = value; }
    }

    private uint _hackingPlatinumTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"hackingPlatinumTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hackingPlatinumTolerance {
      get { return _hackingPlatinumTolerance; }
      set { _hackingPlatinumTolerance = value; }
    }

    private uint _hackingPremiumTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"hackingPremiumTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hackingPremiumTolerance {
      get { return _hackingPremiumTolerance; }
      set { _hackingPremiumTolerance = value; }
    }

    private uint _hackingTokenTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"hackingTokenTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hackingTokenTolerance {
      get { return _hackingTokenTolerance; }
      set { _hackingTokenTolerance = value; }
    }

    /// <summary>
    /// Fields 1 to 15 all fit a one-byte key; for example, stonesTolerance at 11 gives (11 &lt;&lt;
    /// 3) | 0 = 88.
    /// </summary>
    private uint _stonesTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"stonesTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint stonesTolerance {
      get { return _stonesTolerance; }
      set { _stonesTolerance = value; }
    }

    private uint _hackingStonesTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"hackingStonesTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hackingStonesTolerance {
      get { return _hackingStonesTolerance; }
      set { _hackingStonesTolerance = value; }
    }

    /// <summary>
    /// A protobuf bool is a varint of 0 or 1. Because the default is false, only true is written,
    /// and a message lacking field 13 reads as false.
    /// </summary>
    private bool _strictEnvClassifier = default(bool);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"strictEnvClassifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool strictEnvClassifier {
      get { return _strictEnvClassifier; }
      set { _strictEnvClassifier = value; }
    }

    private bool _battleTroopValidation = default(bool);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"battleTroopValidation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool battleTroopValidation {
      get { return _battleTroopValidation; }
      set { _battleTroopValidation = value; }
    }

    private uint _hackingDestructionTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"hackingDestructionTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hackingDestructionTolerance {
      get { return _hackingDestructionTolerance; }
      set { _hackingDestructionTolerance = value; }
    }

    /// <summary>
    /// From field 16 on, keys take two bytes: (16 &lt;&lt; 3) | 0 = 128, one past the single-byte
    /// varint limit of 127.
    /// </summary>
    private bool _hackingBattleCastleDestroyedCheck = default(bool);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"hackingBattleCastleDestroyedCheck", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hackingBattleCastleDestroyedCheck {
      get { return _hackingBattleCastleDestroyedCheck; }
      set { _hackingBattleCastleDestroyedCheck = value; }
    }

    /// <summary>
    /// The property accepts any uint from 0 to 4294967295; no range check is made when it is set.
    /// </summary>
    private uint _hackingBattleGoldPercentageTolerance = default(uint);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"hackingBattleGoldPercentageTolerance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint hackingBattleGoldPercentageTolerance {
      get { return _hackingBattleGoldPercentageTolerance; }
      set { _hackingBattleGoldPercentageTolerance = value; }
    }

    /// <summary>
    /// Keeps fields read from the wire that this class does not declare, through
    /// GetExtensionObject, so they are written out again when the message is reserialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    private readonly global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair> _extensions = new global::System.Collections.Generic.List<global::com.torvinex.wolf.serverconfig.StringKeyStringValuePair>();
    /// <summary>
    /// An empty list writes nothing; each pair is written as its own entry under field 99.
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

namespace com.torvinex.wolf.serverconfig {
  public class ValidationConfig {
    private com.torvinex.wolf.serverconfig.ServerConfig root;
    public com.torvinex.wolf.serverconfig.ValidationConfigTO validationConfigTO;
    /// <summary>
    /// Skips Populate for a null message, which leaves validationConfigTO null; code that reads the
    /// tolerances must handle that case.
    /// </summary>
    public ValidationConfig(com.torvinex.wolf.serverconfig.ServerConfig root,com.torvinex.wolf.serverconfig.ValidationConfigTO validationConfigTO) {
      this.root = root;
      if (validationConfigTO != null) {
        this.Populate(validationConfigTO);
      }
    }
    
    public static ValidationConfig CreateStub(com.torvinex.wolf.serverconfig.ServerConfig root,com.torvinex.wolf.serverconfig.ValidationConfigTO validationConfigTO) {
      return new ValidationConfig(root,validationConfigTO);
    }
    
    public void Populate(com.torvinex.wolf.serverconfig.ValidationConfigTO
 validationConfigTO) {
      // Stores the reference itself, so edits to the passed message are visible through this
      // wrapper.
      this.validationConfigTO = validationConfigTO;
    }
  }
}
