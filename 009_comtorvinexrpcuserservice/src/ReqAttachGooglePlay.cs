/*
 * Carries the required googlePlayUserId with optional fullname, deviceToken and deviceCinta
 * strings for the reqAttachGooglePlay slot of BaseReq. It has the same shape as
 * ReqAttachGameCenter, except that its optional fields are numbered 2 to 4 instead of 4 to 6.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAttachGooglePlay")]
  public class ReqAttachGooglePlay : global::ProtoBuf.IExtensible
  {
    #region Primitives
    /// <summary>
    /// Required and null until assigned; it is written in every message.
    /// </summary>
    private string _googlePlayUserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"googlePlayUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string googlePlayUserId
    {
      get { return _googlePlayUserId; }
      set { _googlePlayUserId = value; }
    }
    /// <summary>
    /// fullname, deviceToken and deviceCinta are omitted while empty and read back as empty when
    /// absent.
    /// </summary>
    private string _fullname = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fullname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fullname
    {
      get { return _fullname; }
      set { _fullname = value; }
    }
    private string _deviceToken = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deviceToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceToken
    {
      get { return _deviceToken; }
      set { _deviceToken = value; }
    }
    private string _deviceCinta = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"deviceCinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceCinta
    {
      get { return _deviceCinta; }
      set { _deviceCinta = value; }
    }
    #endregion
    /// <summary>
    /// Keeps fields under undeclared tags, created only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
