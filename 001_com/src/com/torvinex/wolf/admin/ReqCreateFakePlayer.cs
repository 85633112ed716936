/*
 * Holds the protobuf-net contract for the ReqCreateFakePlayer message: one optional field, number
 * 1, that carries the player as a nested PlayerTO message.
 */
using System;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  /// <summary>
  /// Admin request that creates a player from the given profile and village.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqCreateFakePlayer")]
  public class ReqCreateFakePlayer : global::ProtoBuf.IExtensible
  {
    public ReqCreateFakePlayer() {}

    /// <summary>
    /// Null by default, and a null player writes no field 1 at all.
    /// </summary>
    private com.torvinex.wolf.model.PlayerTO _player = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.wolf.model.PlayerTO player
    {
      get { return _player; }
      set { _player = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that this class does not declare.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
