/*
 * Carries one pairing of a facebookId string with a clide string. Both are optional and empty by
 * default, so an instance with both empty serializes to no field bytes apart from any stored
 * extension data.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FacebookClideTO")]
  public class FacebookClideTO : global::ProtoBuf.IExtensible
  {
    #region Primitives
    private string _facebookId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string facebookId
    {
      get { return _facebookId; }
      set { _facebookId = value; }
    }
    /// <summary>
    /// An absent clide reads back as empty, not null.
    /// </summary>
    private string _clide = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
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
