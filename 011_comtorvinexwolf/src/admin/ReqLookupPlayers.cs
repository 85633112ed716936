/*
 * A request contract holding one optional searchTerm string under key 1.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLookupPlayers")]
  public class ReqLookupPlayers : global::ProtoBuf.IExtensible
  {
    public ReqLookupPlayers() {}
    
    /// <summary>
    /// Both the initializer and the DefaultValue use the empty string, so an empty term is left off
    /// the wire and reads back as empty rather than null.
    /// </summary>
    private string _searchTerm = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"searchTerm", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
    public string searchTerm
    {
      get { return _searchTerm; }
      set { _searchTerm = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
