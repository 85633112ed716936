/*
 * Reply message with one optional IdentityTO member, uid, in field 1.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespGetIdentity")]
  public class RespGetIdentity : global::ProtoBuf.IExtensible
  {
    public RespGetIdentity() {}
    
    /// <summary>
    /// It is null by default and marked DefaultValue(null), so a reply with no identity omits field
    /// 1 and reads back with uid null; callers must check it before use.
    /// </summary>
    private com.torvinex.rpc.userservice.IdentityTO _uid = null;
    [global::System.ComponentModel.DefaultValue(null), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public com.torvinex.rpc.userservice.IdentityTO uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
