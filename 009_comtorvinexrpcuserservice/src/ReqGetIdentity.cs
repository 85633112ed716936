/*
 * Request message with a lookup key type, a key string and an optional cinta string; type and key
 * are marked required, and cinta defaults to empty.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetIdentity")]
  public class ReqGetIdentity : global::ProtoBuf.IExtensible
  {
    public ReqGetIdentity() {}
    
    private com.torvinex.rpc.userservice.LookupKeyType _type;
    /// <summary>
    /// Required, so it is written even when it holds UnknownLookupKey; TwosComplement encodes the
    /// enum number as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.rpc.userservice.LookupKeyType type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _key;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// The initializer matches the DefaultValue, so an empty cinta is left off the wire and a
    /// missing one reads back as empty rather than null.
    /// </summary>
    private string _cinta = @"";
    [global::System.ComponentModel.DefaultValue(@""), global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string cinta
    {
      get { return _cinta; }
      set { _cinta = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
