/*
 * Login reply with four required fields, numbered 1 to 4: authentication ticket, clide, expiry
 * time and cinta. No member has an initializer, so the strings start null and expiryTime starts at
 * 0 until set or read.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespLogin")]
  public class RespLogin : global::ProtoBuf.IExtensible
  {
    public RespLogin() {}
    
    /// <summary>
    /// Required, so protobuf-net writes this field even when the other members are left at their
    /// defaults.
    /// </summary>
    private string _authenticationTicket;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"authenticationTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string authenticationTicket
    {
      get { return _authenticationTicket; }
      set { _authenticationTicket = value; }
    }
    private string _clide;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// TwosComplement means an ordinary varint, so values under 128 take one byte and negative
    /// values take ten.
    /// </summary>
    private long _expiryTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"expiryTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long expiryTime
    {
      get { return _expiryTime; }
      set { _expiryTime = value; }
    }
    private string _cinta;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
