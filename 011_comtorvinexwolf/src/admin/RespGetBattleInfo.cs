/*
 * Returns a single required BattleInfoTO, nested under tag 1, as a protobuf-net reply.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespGetBattleInfo")]
  public class RespGetBattleInfo : global::ProtoBuf.IExtensible
  {
    public RespGetBattleInfo() {}
    
    /// <summary>
    /// Has no initializer, so the property is null on a freshly constructed reply until a
    /// BattleInfoTO is assigned.
    /// </summary>
    private BattleInfoTO _battleInfo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public BattleInfoTO battleInfo
    {
      get { return _battleInfo; }
      set { _battleInfo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
