/*
 * A request contract addressed to one player by the required clide. It carries message content as
 * a messageTemplate string and a custom language key with fallback text, plus two delivery flags
 * for SNS push and in-game sending.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSendMessage")]
  public class ReqSendMessage : global::ProtoBuf.IExtensible
  {
    public ReqSendMessage() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// All optional strings default to empty in both the initializer and the DefaultValue, so unset
    /// ones are not written and read back as empty.
    /// </summary>
    private string _messageTemplate = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"messageTemplate", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string messageTemplate
    {
      get { return _messageTemplate; }
      set { _messageTemplate = value; }
    }
    private string _customLangKey = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"customLangKey", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string customLangKey
    {
      get { return _customLangKey; }
      set { _customLangKey = value; }
    }
    /// <summary>
    /// Sent alongside customLangKey, but the contract does not tie the two together; each is set
    /// and sent on its own.
    /// </summary>
    private string _customLangFallback = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"customLangFallback", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string customLangFallback
    {
      get { return _customLangFallback; }
      set { _customLangFallback = value; }
    }
    private bool _sendSnsPush = false;
    /// <summary>
    /// Keys jump from 4 to 10 here. Wire keys identify fields, so 10 and 11 must stay as they are.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"sendSnsPush", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool sendSnsPush
    {
      get { return _sendSnsPush; }
      set { _sendSnsPush = value; }
    }
    /// <summary>
    /// Both flags default to false, and a false flag is left off the wire; nothing in this class
    /// forces either to be true.
    /// </summary>
    private bool _sendInGame = false;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sendInGame", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(false)]
    public bool sendInGame
    {
      get { return _sendInGame; }
      set { _sendInGame = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
