/*
 * A request contract carrying a required name plus an optional BattleResultTO and an optional
 * VillageLayoutTO, each serialized as a nested message.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSaveTestBattle")]
  public class ReqSaveTestBattle : global::ProtoBuf.IExtensible
  {
    public ReqSaveTestBattle() {}
    
    /// <summary>
    /// Required, and it starts null, so assign it before sending.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Both nested members start null and declare DefaultValue(null). A null one is omitted, so a
    /// request may carry the result, the layout, both or neither.
    /// </summary>
    private com.torvinex.wolf.model.BattleResultTO _battleResult = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"battleResult", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.wolf.model.BattleResultTO battleResult
    {
      get { return _battleResult; }
      set { _battleResult = value; }
    }
    private com.torvinex.wolf.config.VillageLayoutTO _villageLayout = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"villageLayout", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.wolf.config.VillageLayoutTO villageLayout
    {
      get { return _villageLayout; }
      set { _villageLayout = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
