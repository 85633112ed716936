/*
 * Wraps a single required BattleResultTO as a protobuf-net request and nests it as a sub-message
 * under tag 1, encoded by that type's own contract.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSimulateAttack")]
  public class ReqSimulateAttack : global::ProtoBuf.IExtensible
  {
    public ReqSimulateAttack() {}
    
    /// <summary>
    /// Has no initializer, so a new instance holds null here until a BattleResultTO is assigned.
    /// </summary>
    private com.torvinex.wolf.model.BattleResultTO _battleResult;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.torvinex.wolf.model.BattleResultTO battleResult
    {
      get { return _battleResult; }
      set { _battleResult = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
