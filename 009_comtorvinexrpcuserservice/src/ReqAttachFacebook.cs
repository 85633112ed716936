/*
 * Carries a required facebookId and optional accessToken, email and fullname strings for the
 * reqAttachFacebook slot of BaseReq.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAttachFacebook")]
  public class ReqAttachFacebook : global::ProtoBuf.IExtensible
  {
    #region Primitives
    /// <summary>
    /// Required and null until set; it is written in every message.
    /// </summary>
    private string _facebookId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string facebookId
    {
      get { return _facebookId; }
      set { _facebookId = value; }
    }
    /// <summary>
    /// accessToken is omitted while empty, so a reader cannot tell an empty token from a missing
    /// one.
    /// </summary>
    private string _accessToken = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accessToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string accessToken
    {
      get { return _accessToken; }
      set { _accessToken = value; }
    }
    private string _email = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string email
    {
      get { return _email; }
      set { _email = value; }
    }
    /// <summary>
    /// An absent fullname reads back as empty rather than null.
    /// </summary>
    private string _fullname = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fullname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fullname
    {
      get { return _fullname; }
      set { _fullname = value; }
    }
    #endregion
    /// <summary>
    /// Keeps fields under tags not declared here, created only on request.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
