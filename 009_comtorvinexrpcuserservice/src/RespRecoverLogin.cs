/*
 * Reply message carrying an optional cinta string in field 1, plus an extension store for unknown
 * fields.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespRecoverLogin")]
  public class RespRecoverLogin : global::ProtoBuf.IExtensible
  {
    public RespRecoverLogin() {}
    
    /// <summary>
    /// It is initialized to empty and marked with the same DefaultValue, so an empty cinta is
    /// skipped on write and comes back as empty on read.
    /// </summary>
    private string _cinta = @"";
    [global::System.ComponentModel.DefaultValue(@""), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
