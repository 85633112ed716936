/*
 * Defines the response envelope that mirrors the request envelope. It carries a required id and
 * type, a status with an optional error code and message, a shard number and a clide string, then
 * one optional nested result slot per operation. protobuf-net writes id and type in every message
 * and omits optional members while they equal their DefaultValue; a reader that finds one absent
 * keeps the initializer value. Most result slots reuse the tag of the matching BaseReq slot, with
 * respGetClidesByFacebook as the exception. Undeclared tags are kept in the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseResp")]
  public class BaseResp : global::ProtoBuf.IExtensible
  {
    #region Primitives
    /// <summary>
    /// Always written, even when 0; it uses tag 1 like the request id.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Unlike the request's type, this has no initializer or DefaultValue. It starts at the enum's
    /// zero value and, being required, is written in every response.
    /// </summary>
    private com.torvinex.rpc.userservice.ReqRepType _type;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.rpc.userservice.ReqRepType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// A response built without setting status carries no status field, and a reader sees
    /// UnknownReqRepStatus.
    /// </summary>
    private com.torvinex.rpc.userservice.ReqRepStatus _status = com.torvinex.rpc.userservice.ReqRepStatus.UnknownReqRepStatus;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ReqRepStatus.UnknownReqRepStatus)]
    public com.torvinex.rpc.userservice.ReqRepStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// An errorCode of 0 is omitted and reads back as 0, so a reader cannot tell 0 apart from
    /// unset.
    /// </summary>
    private int _errorCode = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int errorCode
    {
      get { return _errorCode; }
      set { _errorCode = value; }
    }
    /// <summary>
    /// When absent, errorMessage reads back as empty rather than null.
    /// </summary>
    private string _errorMessage = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"errorMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string errorMessage
    {
      get { return _errorMessage; }
      set { _errorMessage = value; }
    }
    /// <summary>
    /// shard uses tag 8. Tags 6, 7 and 9 are not declared here, and any field received under them
    /// ends up in the extension object.
    /// </summary>
    private int _shard = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shard
    {
      get { return _shard; }
      set { _shard = value; }
    }
    /// <summary>
    /// clide is left off the wire while empty.
    /// </summary>
    private string _clide = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    /// <summary>
    /// Result slots stay null until set, and null slots are not written; tag 102 matches reqLogin
    /// in the request.
    /// </summary>
    private com.torvinex.rpc.userservice.RespLogin _respLogin = null;
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"respLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespLogin respLogin
    {
      get { return _respLogin; }
      set { _respLogin = value; }
    }
    private com.torvinex.rpc.userservice.RespAllInOneLogin _respAllInOneLogin = null;
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"respAllInOneLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespAllInOneLogin respAllInOneLogin
    {
      get { return _respAllInOneLogin; }
      set { _respAllInOneLogin = value; }
    }
    private com.torvinex.rpc.userservice.RespGetClidesByFacebook _respGetClidesByFacebook = null;
    /// <summary>
    /// Tag 306 differs from the 109 of reqGetClidesByFacebook, so code that maps request tags to
    /// response tags cannot assume they are equal here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(306, IsRequired = false, Name=@"respGetClidesByFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespGetClidesByFacebook respGetClidesByFacebook
    {
      get { return _respGetClidesByFacebook; }
      set { _respGetClidesByFacebook = value; }
    }
    private com.torvinex.rpc.userservice.RespAttachFacebook _respAttachFacebook = null;
    /// <summary>
    /// Tags 800 to 808 match the attach, identity and recover slots of BaseReq one for one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(800, IsRequired = false, Name=@"respAttachFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespAttachFacebook respAttachFacebook
    {
      get { return _respAttachFacebook; }
      set { _respAttachFacebook = value; }
    }
    private com.torvinex.rpc.userservice.RespAttachGameCenter _respAttachGameCenter = null;
    [global::ProtoBuf.ProtoMember(802, IsRequired = false, Name=@"respAttachGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespAttachGameCenter respAttachGameCenter
    {
      get { return _respAttachGameCenter; }
      set { _respAttachGameCenter = value; }
    }
    private com.torvinex.rpc.userservice.RespGetIdentity _respGetIdentity = null;
    [global::ProtoBuf.ProtoMember(804, IsRequired = false, Name=@"respGetIdentity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespGetIdentity respGetIdentity
    {
      get { return _respGetIdentity; }
      set { _respGetIdentity = value; }
    }
    private com.torvinex.rpc.userservice.RespAttachDeviceCintaToken _respAttachDeviceCintaToken = null;
    [global::ProtoBuf.ProtoMember(806, IsRequired = false, Name=@"respAttachDeviceCintaToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespAttachDeviceCintaToken respAttachDeviceCintaToken
    {
      get { return _respAttachDeviceCintaToken; }
      set { _respAttachDeviceCintaToken = value; }
    }
    private com.torvinex.rpc.userservice.RespAttachGooglePlay _respAttachGooglePlay = null;
    [global::ProtoBuf.ProtoMember(807, IsRequired = false, Name=@"respAttachGooglePlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespAttachGooglePlay respAttachGooglePlay
    {
      get { return _respAttachGooglePlay; }
      set { _respAttachGooglePlay = value; }
    }
    private com.torvinex.rpc.userservice.RespRecoverLogin _respRecoverLogin = null;
    [global::ProtoBuf.ProtoMember(808, IsRequired = false, Name=@"respRecoverLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.RespRecoverLogin respRecoverLogin
    {
      get { return _respRecoverLogin; }
      set { _respRecoverLogin = value; }
    }
    #endregion
    /// <summary>
    /// Keeps undeclared wire fields; it is created only on a call with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
