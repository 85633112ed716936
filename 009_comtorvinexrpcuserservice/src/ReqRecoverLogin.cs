/*
 * Request message carrying a single required recovery code string as field 1, plus an extension
 * store for unknown fields.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRecoverLogin")]
  public class ReqRecoverLogin : global::ProtoBuf.IExtensible
  {
    public ReqRecoverLogin() {}
    
    /// <summary>
    /// It has no initializer, so it stays null until set, unlike the optional strings in ReqLogin,
    /// which start empty.
    /// </summary>
    private string _recoveryCode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"recoveryCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string recoveryCode
    {
      get { return _recoveryCode; }
      set { _recoveryCode = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
