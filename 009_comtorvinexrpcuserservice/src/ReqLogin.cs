/*
 * Login request in which a lookup key type and key identify the account, optional strings add a
 * code, cinta, device model, device name, os and name, and a flag asks for the account to be
 * created when none exists. Only key is marked required. Every other member has a DefaultValue
 * matching its initializer, so protobuf-net omits it while unchanged. Field numbers run 1, 2, then
 * 4 to 10.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLogin")]
  public class ReqLogin : global::ProtoBuf.IExtensible
  {
    public ReqLogin() {}
    
    /// <summary>
    /// Not required, unlike ReqGetIdentity.type, so when left at UnknownLookupKey it is not
    /// written, and a message without field 1 reads back as UnknownLookupKey.
    /// </summary>
    private com.torvinex.rpc.userservice.LookupKeyType _type = com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey;
    [global::System.ComponentModel.DefaultValue(com.torvinex.rpc.userservice.LookupKeyType.UnknownLookupKey), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.rpc.userservice.LookupKeyType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Required field 2, so it is written on every serialize.
    /// </summary>
    private string _key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// Tag 3 is not bound to any property here, so a field 3 arriving on the wire goes to the
    /// extension store instead.
    /// </summary>
    private string _code = @"";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string code
    {
      get { return _code; }
      set { _code = value; }
    }
    private string _cinta = @"";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string cinta
    {
      get { return _cinta; }
      set { _cinta = value; }
    }
    private string _deviceModel = @"";
    [global::System.ComponentModel.DefaultValue(@""), global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceModel
    {
      get { return _deviceModel; }
      set { _deviceModel = value; }
    }
    private string _deviceName = @"";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"deviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string deviceName
    {
      get { return _deviceName; }
      set { _deviceName = value; }
    }
    private string _os = @"";
    [global::System.ComponentModel.DefaultValue(@""), global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string os
    {
      get { return _os; }
      set { _os = value; }
    }
    private string _name = @"";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(@"")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Because false is the default, only true is written; a message with createIfNotExist set to
    /// true carries field 10, and one with false carries none.
    /// </summary>
    private bool _createIfNotExist = false;
    [global::System.ComponentModel.DefaultValue(false), global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"createIfNotExist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool createIfNotExist
    {
      get { return _createIfNotExist; }
      set { _createIfNotExist = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
