/*
 * Pairs a LoginBy value with a clide string. Both are required and written in every message, and
 * neither has an initializer, so type starts at the enum's zero value and clide at null until set.
 */
using System;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LoginConflict")]
  public class LoginConflict : global::ProtoBuf.IExtensible
  {
    #region Primitives
    private LoginBy _type;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public LoginBy type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _clide;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    #endregion
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
