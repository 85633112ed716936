/*
 * Reply to an all-in-one login in which four required fields give an authentication ticket, a
 * clide, an expiry time and a cinta, and repeated field 10 lists LoginConflict entries. The first
 * four mirror RespLogin field for field, so numbers 1 to 4 decode the same way in both messages.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespAllInOneLogin")]
  public class RespAllInOneLogin : global::ProtoBuf.IExtensible
  {
    public RespAllInOneLogin() {}
    
    /// <summary>
    /// The required strings have no initializers, so they start null, and they are marked to be
    /// written on every serialize.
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
    /// TwosComplement stores the long as a plain varint, so a negative value takes ten bytes.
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
    
    /// <summary>
    /// Getter-only list that starts empty; deserialization appends conflicts to it, and while it
    /// stays empty field 10 is not written at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.rpc.userservice.LoginConflict> _conflicts = new global::System.Collections.Generic.List<com.torvinex.rpc.userservice.LoginConflict>();
    [global::ProtoBuf.ProtoMember(10, Name=@"conflicts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.rpc.userservice.LoginConflict> conflicts
    {
      get { return _conflicts; }
    }
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
