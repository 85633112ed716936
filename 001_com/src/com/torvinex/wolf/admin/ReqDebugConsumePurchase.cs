/*
 * Holds the protobuf-net contract for the ReqDebugConsumePurchase message: a store type and two
 * optional strings under field numbers 1 to 3, each a property over a private backing field, plus
 * an extension store for undeclared fields.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  /// <summary>
  /// Admin request that consumes a purchase bundle for a player without a store receipt. The store
  /// type is always written; bundle id and clide when set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDebugConsumePurchase")]
  public class ReqDebugConsumePurchase : global::ProtoBuf.IExtensible
  {
    public ReqDebugConsumePurchase() {}

    private com.torvinex.wolf.commands.StoreType _storeType;
    /// <summary>
    /// Required, so it is written even when never set, as the enum's zero value, encoded as a
    /// varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"storeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.wolf.commands.StoreType storeType
    {
      get { return _storeType; }
      set { _storeType = value; }
    }
    private string _bundleId = "";
    /// <summary>
    /// Starts at "", equal to its DefaultValue, so an unset bundle id adds no bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bundleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bundleId
    {
      get { return _bundleId; }
      set { _bundleId = value; }
    }
    private string _clide = "";
    /// <summary>
    /// Like bundleId, left out while equal to "".
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// Filled with wire fields this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
