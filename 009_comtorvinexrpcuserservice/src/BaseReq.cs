/*
 * Defines the request envelope of the user service as a protobuf-net contract. It holds a required
 * numeric id, a request type, and caller context such as the ticket, app version, timestamp and
 * device id, followed by one optional nested message slot per operation. A caller fills the
 * envelope fields, attaches the nested request that fits the type, and serializes the object.
 * protobuf-net writes each member under its ProtoMember tag and skips any optional member that
 * still equals its DefaultValue. Tags read from the wire that this class does not declare are kept
 * in the extension object, so a round trip keeps them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  /// <summary>
  /// Fields travel by tag number, so renaming a class or property leaves the bytes unchanged, but
  /// changing any ProtoMember number breaks readers built against the old number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BaseReq")]
  public class BaseReq : global::ProtoBuf.IExtensible
  {
    #region Primitives
    /// <summary>
    /// IsRequired makes id go out in every message, even when it is 0; as a TwosComplement varint,
    /// ids 0 to 127 fit in one byte while any negative id takes ten.
    /// </summary>
    private int _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// The initializer and DefaultValue must agree. protobuf-net omits the field when it equals
    /// UnknownReqRepType, and a reader that finds it absent keeps the initializer value, so both
    /// sides land on the same value only while the two match.
    /// </summary>
    private com.torvinex.rpc.userservice.ReqRepType _type = com.torvinex.rpc.userservice.ReqRepType.UnknownReqRepType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ReqRepType.UnknownReqRepType)]
    public com.torvinex.rpc.userservice.ReqRepType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// An empty ticket is not sent at all, and a missing one reads back as empty rather than null.
    /// </summary>
    private string _authenticationTicket = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"authenticationTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string authenticationTicket
    {
      get { return _authenticationTicket; }
      set { _authenticationTicket = value; }
    }
    /// <summary>
    /// Only true goes on the wire; false matches the default and is skipped.
    /// </summary>
    private bool _simulateProductionMode = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"simulateProductionMode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool simulateProductionMode
    {
      get { return _simulateProductionMode; }
      set { _simulateProductionMode = value; }
    }
    private string _appVersion = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"appVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string appVersion
    {
      get { return _appVersion; }
      set { _appVersion = value; }
    }
    /// <summary>
    /// A timestamp of 0 counts as unset and is omitted; as a TwosComplement long, any negative
    /// value would take the full ten varint bytes.
    /// </summary>
    private long _timestamp = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private string _deviceUUID = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"deviceUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceUUID
    {
      get { return _deviceUUID; }
      set { _deviceUUID = value; }
    }
    /// <summary>
    /// Nested slots start null and protobuf-net writes nothing for a null reference, so only the
    /// slots a caller fills add bytes. A tag above 15 needs a two-byte key: tag 102 with the
    /// length-delimited wire type gives 102*8+2 = 818, which is two varint bytes.
    /// </summary>
    private com.torvinex.rpc.userservice.ReqLogin _reqLogin = null;
    [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name=@"reqLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqLogin reqLogin
    {
      get { return _reqLogin; }
      set { _reqLogin = value; }
    }
    private com.torvinex.rpc.userservice.ReqAllInOneLogin _reqAllInOneLogin = null;
    [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name=@"reqAllInOneLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqAllInOneLogin reqAllInOneLogin
    {
      get { return _reqAllInOneLogin; }
      set { _reqAllInOneLogin = value; }
    }
    private com.torvinex.rpc.userservice.ReqGetClidesByFacebook _reqGetClidesByFacebook = null;
    /// <summary>
    /// Tag 109 differs from the response's respGetClidesByFacebook, which sits on 306, so request
    /// and response tags cannot be assumed to match for every operation.
    /// </summary>
    [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name=@"reqGetClidesByFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqGetClidesByFacebook reqGetClidesByFacebook
    {
      get { return _reqGetClidesByFacebook; }
      set { _reqGetClidesByFacebook = value; }
    }
    private com.torvinex.rpc.userservice.ReqAttachFacebook _reqAttachFacebook = null;
    /// <summary>
    /// The attach, identity and recover slots occupy tags 800 to 808. Nothing in this class stops a
    /// caller from filling several slots at once; keeping them consistent with type is left to the
    /// caller.
    /// </summary>
    [global::ProtoBuf.ProtoMember(800, IsRequired = false, Name=@"reqAttachFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqAttachFacebook reqAttachFacebook
    {
      get { return _reqAttachFacebook; }
      set { _reqAttachFacebook = value; }
    }
    private com.torvinex.rpc.userservice.ReqAttachGameCenter _reqAttachGameCenter = null;
    [global::ProtoBuf.ProtoMember(802, IsRequired = false, Name=@"reqAttachGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqAttachGameCenter reqAttachGameCenter
    {
      get { return _reqAttachGameCenter; }
      set { _reqAttachGameCenter = value; }
    }
    private com.torvinex.rpc.userservice.ReqGetIdentity _reqGetIdentity = null;
    [global::ProtoBuf.ProtoMember(804, IsRequired = false, Name=@"reqGetIdentity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqGetIdentity reqGetIdentity
    {
      get { return _reqGetIdentity; }
      set { _reqGetIdentity = value; }
    }
    private com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken _reqAttachDeviceCintaToken = null;
    [global::ProtoBuf.ProtoMember(806, IsRequired = false, Name=@"reqAttachDeviceCintaToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqAttachDeviceCintaToken reqAttachDeviceCintaToken
    {
      get { return _reqAttachDeviceCintaToken; }
      set { _reqAttachDeviceCintaToken = value; }
    }
    private com.torvinex.rpc.userservice.ReqAttachGooglePlay _reqAttachGooglePlay = null;
    [global::ProtoBuf.ProtoMember(807, IsRequired = false, Name=@"reqAttachGooglePlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqAttachGooglePlay reqAttachGooglePlay
    {
      get { return _reqAttachGooglePlay; }
      set { _reqAttachGooglePlay = value; }
    }
    private com.torvinex.rpc.userservice.ReqRecoverLogin _reqRecoverLogin = null;
    [global::ProtoBuf.ProtoMember(808, IsRequired = false, Name=@"reqRecoverLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.rpc.userservice.ReqRecoverLogin reqRecoverLogin
    {
      get { return _reqRecoverLogin; }
      set { _reqRecoverLogin = value; }
    }
    #endregion
    /// <summary>
    /// Holds wire fields whose tags this class does not declare. GetExtensionObject creates the
    /// holder only when createIfMissing is true, so a message without unknown fields never
    /// allocates one.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
