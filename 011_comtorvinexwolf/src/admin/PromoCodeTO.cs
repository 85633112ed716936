/*
 * Describes one promo code as a protobuf-net message with a nested RedemptionType enum. Code,
 * description, redemption type and both active timestamps are required and always written. Reward
 * ids form a repeated field. The redemption count, exhausted flag, redeemer and group are optional
 * and are dropped while at their defaults. RedeemedPromoCodeTO nests this same type, so changing a
 * tag here also changes that message's contents.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.wolf.admin {
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PromoCodeTO")]
  public class PromoCodeTO : global::ProtoBuf.IExtensible {
    private string _code;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string code {
      get { return _code; }
      set { _code = value; }
    }

    private string _description;

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string description {
      get { return _description; }
      set { _description = value; }
    }

    /// <summary>
    /// Wire values come from each ProtoEnum Value, 1 to 3, and no member has the value 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RedemptionType")]
    public enum RedemptionType
    {
      
      [global::ProtoBuf.ProtoEnum(Name=@"MultiUse", Value=1)]
      MultiUse = 1,
      
      [global::ProtoBuf.ProtoEnum(Name=@"SingleUse", Value=2)]
      SingleUse = 2,
      
      [global::ProtoBuf.ProtoEnum(Name=@"SingleGroupUse", Value=3)]
      SingleGroupUse = 3
    }
    /// <summary>
    /// The field starts at 0, which is none of the three named values. A fresh instance therefore
    /// carries no valid redemption type until one is assigned, and as a required member the field
    /// is always written.
    /// </summary>
    private PromoCodeTO.RedemptionType _redemptionType;

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"redemptionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PromoCodeTO.RedemptionType redemptionType {
      get { return _redemptionType; }
      set { _redemptionType = value; }
    }

    /// <summary>
    /// Created once and never replaced. Deserialization adds entries to this list, so an empty list
    /// sends nothing and a reused instance keeps its earlier ids.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _rewardIds = new global::System.Collections.Generic.List<string>();

    [global::ProtoBuf.ProtoMember(4, Name=@"rewardIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> rewardIds {
      get { return _rewardIds; }
    }
  
    private long _activeFromTimestamp;

    /// <summary>
    /// Required, so the value is written even when it is 0. Both timestamps are plain varints.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"activeFromTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long activeFromTimestamp {
      get { return _activeFromTimestamp; }
      set { _activeFromTimestamp = value; }
    }

    private long _activeUntilTimestamp;

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"activeUntilTimestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long activeUntilTimestamp {
      get { return _activeUntilTimestamp; }
      set { _activeUntilTimestamp = value; }
    }

    private int _timesRedeemed = default(int);

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"timesRedeemed", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int timesRedeemed {
      get { return _timesRedeemed; }
      set { _timesRedeemed = value; }
    }

    /// <summary>
    /// False is the default and is not written; only a true flag reaches the wire.
    /// </summary>
    private bool _exhausted = default(bool);

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"exhausted", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool exhausted {
      get { return _exhausted; }
      set { _exhausted = value; }
    }

    /// <summary>
    /// An empty string is the default, so an unset redeemer adds nothing to the message.
    /// </summary>
    private string _redeemerClide = "";

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"redeemerClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string redeemerClide {
      get { return _redeemerClide; }
      set { _redeemerClide = value; }
    }

    private string _group = "";

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"group", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
