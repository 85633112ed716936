/*
 * Carries a required deviceCintaToken with optional device details and linked ids (gcid,
 * deviceToken, googlePlayId), each empty by default and left off the wire while empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAttachDeviceCintaToken")]
  public class ReqAttachDeviceCintaToken : global::ProtoBuf.IExtensible
  {
    #region Primitives
    /// <summary>
    /// Required with no initializer: it is null until assigned and is written in every message,
    /// unlike the optional strings below, which are omitted when empty.
    /// </summary>
    private string _deviceCintaToken;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"deviceCintaToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string deviceCintaToken
    {
      get { return _deviceCintaToken; }
      set { _deviceCintaToken = value; }
    }
    /// <summary>
    /// An absent deviceModel, deviceName or os reads back as empty rather than null.
    /// </summary>
    private string _deviceModel = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceModel
    {
      get { return _deviceModel; }
      set { _deviceModel = value; }
    }
    private string _deviceName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"deviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceName
    {
      get { return _deviceName; }
      set { _deviceName = value; }
    }
    private string _os = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string os
    {
      get { return _os; }
      set { _os = value; }
    }
    /// <summary>
    /// gcid and googlePlayId use tags 5 and 7 here. The same names carry other numbers elsewhere:
    /// gcid is 1 in ReqAttachGameCenter and googlePlayId is 5 in ReqAllInOneLogin, because each
    /// message numbers its own fields.
    /// </summary>
    private string _gcid = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gcid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gcid
    {
      get { return _gcid; }
      set { _gcid = value; }
    }
    private string _deviceToken = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deviceToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceToken
    {
      get { return _deviceToken; }
      set { _deviceToken = value; }
    }
    private string _googlePlayId = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"googlePlayId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string googlePlayId
    {
      get { return _googlePlayId; }
      set { _googlePlayId = value; }
    }
    #endregion
    /// <summary>
    /// Keeps fields under tags not declared here, created only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
