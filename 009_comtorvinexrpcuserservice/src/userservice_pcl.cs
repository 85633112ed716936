/*
 * Defines the user-service request and response envelopes and their status enum, mapped to
 * protocol buffers through protobuf-net attributes. Each envelope carries a required id and type,
 * then one optional, independently nullable sub-message field per operation; nothing in the
 * classes limits how many are filled. Request and response sub-messages mostly share field numbers
 * (102, 112, 800 to 808), so a reply can be matched to its request slot, but the
 * GetClidesByFacebook pair uses 109 and 306. Both classes keep unread wire fields in an extension
 * object, so unknown data survives a read and rewrite.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
    /// <summary>
    /// The Name in ProtoContract fixes the message name protobuf-net uses in its schema, so
    /// renaming the C# class does not change it.
    /// </summary>
    [ProtoBuf.ProtoContract(Name=@"UserServiceReq")]
    [global::System.Serializable]
    public class UserServiceReq : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net builds an instance with this parameterless constructor and then sets
        /// members one by one as fields arrive.
        /// </summary>
        public UserServiceReq() {}
        
        private int _id;

        /// <summary>
        /// With IsRequired true, id is written on every serialize, even when it is 0.
        /// TwosComplement means a plain varint, so a negative id costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// The initializer and the DefaultValue attribute below must hold the same value.
        /// protobuf-net skips writing a member equal to its DefaultValue, and a reader that finds
        /// no field keeps the initializer. If the two differed, an omitted value would read back
        /// changed.
        /// </summary>
        private ReqRepType _type = ReqRepType.UnknownReqRepType;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ReqRepType.UnknownReqRepType)]
        public ReqRepType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Starts as an empty string, matching its DefaultValue, so an empty ticket is left off the
        /// wire and reads back as empty rather than null.
        /// </summary>
        private string _authenticationTicket = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"authenticationTicket", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string authenticationTicket
        {
            get { return _authenticationTicket; }
            set { _authenticationTicket = value; }
        }

        /// <summary>
        /// Field numbers jump from 3 to 11 here. Only the numbers matter on the wire, so they must
        /// stay fixed even if members are reordered. A zero timestamp is not written.
        /// </summary>
        private long _timestamp = default(long);

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timestamp
        {
            get { return _timestamp; }
            set { _timestamp = value; }
        }

        /// <summary>
        /// An empty deviceUUID equals its DefaultValue, so it is omitted and reads back as "".
        /// </summary>
        private string _deviceUUID = "";

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"deviceUUID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string deviceUUID
        {
            get { return _deviceUUID; }
            set { _deviceUUID = value; }
        }

        /// <summary>
        /// Each sub-message starts null and has DefaultValue null, so it is written only when set.
        /// DataFormat.Default encodes it as a length-prefixed embedded message.
        /// </summary>
        private ReqLogin _reqLogin = default(ReqLogin);
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"reqLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqLogin reqLogin
        {
            get { return _reqLogin; }
            set { _reqLogin = value; }
        }

        /// <summary>
        /// Field 112 matches respAllInOneLogin in UserServiceResp.
        /// </summary>
        private ReqAllInOneLogin _reqAllInOneLogin = default(ReqAllInOneLogin);
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name = @"reqAllInOneLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqAllInOneLogin reqAllInOneLogin
        {
            get { return _reqAllInOneLogin; }
            set { _reqAllInOneLogin = value; }
        }

        /// <summary>
        /// This request uses 109, while its response counterpart uses 306. Code that pairs request
        /// and response slots by field number cannot rely on matching numbers for this operation.
        /// </summary>
        private ReqGetClidesByFacebook _reqGetClidesByFacebook = default(ReqGetClidesByFacebook);
        [global::ProtoBuf.ProtoMember(109, IsRequired = false, Name = @"reqGetClidesByFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqGetClidesByFacebook reqGetClidesByFacebook
        {
            get { return _reqGetClidesByFacebook; }
            set { _reqGetClidesByFacebook = value; }
        }

        /// <summary>
        /// From here through 808, each request field number equals the number of the matching
        /// response field.
        /// </summary>
        private ReqAttachFacebook _reqAttachFacebook = default(ReqAttachFacebook);
        [global::ProtoBuf.ProtoMember(800, IsRequired = false, Name = @"reqAttachFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqAttachFacebook reqAttachFacebook
        {
            get { return _reqAttachFacebook; }
            set { _reqAttachFacebook = value; }
        }

        private ReqAttachGameCenter _reqAttachGameCenter = default(ReqAttachGameCenter);
        [global::ProtoBuf.ProtoMember(802, IsRequired = false, Name = @"reqAttachGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqAttachGameCenter reqAttachGameCenter
        {
            get { return _reqAttachGameCenter; }
            set { _reqAttachGameCenter = value; }
        }

        private ReqGetIdentity _reqGetIdentity = default(ReqGetIdentity);
        [global::ProtoBuf.ProtoMember(804, IsRequired = false, Name = @"reqGetIdentity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqGetIdentity reqGetIdentity
        {
            get { return _reqGetIdentity; }
            set { _reqGetIdentity = value; }
        }

        /// <summary>
        /// Like every sub-message here, this field is independent of the others. Setting it does
        /// not clear any other field.
        /// </summary>
        private ReqAttachDeviceCintaToken _reqAttachDeviceCintaToken = default(ReqAttachDeviceCintaToken);
        [global::ProtoBuf.ProtoMember(806, IsRequired = false, Name = @"reqAttachDeviceCintaToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqAttachDeviceCintaToken reqAttachDeviceCintaToken
        {
            get { return _reqAttachDeviceCintaToken; }
            set { _reqAttachDeviceCintaToken = value; }
        }

        private ReqAttachGooglePlay _reqAttachGooglePlay = default(ReqAttachGooglePlay);
        [global::ProtoBuf.ProtoMember(807, IsRequired = false, Name = @"reqAttachGooglePlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqAttachGooglePlay reqAttachGooglePlay
        {
            get { return _reqAttachGooglePlay; }
            set { _reqAttachGooglePlay = value; }
        }

        private ReqRecoverLogin _reqRecoverLogin = default(ReqRecoverLogin);
        [global::ProtoBuf.ProtoMember(808, IsRequired = false, Name = @"reqRecoverLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ReqRecoverLogin reqRecoverLogin
        {
            get { return _reqRecoverLogin; }
            set { _reqRecoverLogin = value; }
        }

        /// <summary>
        /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true. It
        /// collects fields that this class does not map, so they can be written back out unchanged.
        /// The interface is implemented explicitly, so the member stays off the public surface.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Mirror of UserServiceReq for replies. It adds status and errorCode, and holds response
    /// sub-messages under mostly the same field numbers.
    /// </summary>
    [ProtoBuf.ProtoContract(Name=@"UserServiceResp")]
    [global::System.Serializable]
    public class UserServiceResp : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Needed so protobuf-net can create the object before filling it from the stream.
        /// </summary>
        public UserServiceResp() {}
        
        private int _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// Unlike the request, type is required here and has no initializer. A new response holds
        /// the enum's zero value until assigned, and the value is written every time.
        /// </summary>
        private ReqRepType _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ReqRepType type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// If the sender never sets status, it equals UNKNOWN_RESPONSE (0), is omitted, and the
        /// reader also gets UNKNOWN_RESPONSE. An unset status and an explicit unknown status look
        /// the same on the wire.
        /// </summary>
        private RespStatus _status = RespStatus.UNKNOWN_RESPONSE;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(RespStatus.UNKNOWN_RESPONSE)]
        public RespStatus status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Sent alongside status. A zero errorCode is left off the wire and reads back as 0.
        /// </summary>
        private int _errorCode = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"errorCode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int errorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        private RespLogin _respLogin = default(RespLogin);
        [global::ProtoBuf.ProtoMember(102, IsRequired = false, Name = @"respLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespLogin respLogin
        {
            get { return _respLogin; }
            set { _respLogin = value; }
        }

        private RespAllInOneLogin _respAllInOneLogin = default(RespAllInOneLogin);
        [global::ProtoBuf.ProtoMember(112, IsRequired = false, Name = @"respAllInOneLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespAllInOneLogin respAllInOneLogin
        {
            get { return _respAllInOneLogin; }
            set { _respAllInOneLogin = value; }
        }

        /// <summary>
        /// Number 306, not 109 as on the request side.
        /// </summary>
        private RespGetClidesByFacebook _respGetClidesByFacebook = default(RespGetClidesByFacebook);
        [global::ProtoBuf.ProtoMember(306, IsRequired = false, Name = @"respGetClidesByFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespGetClidesByFacebook respGetClidesByFacebook
        {
            get { return _respGetClidesByFacebook; }
            set { _respGetClidesByFacebook = value; }
        }
        /// <summary>
        /// Fields from 800 on pair one to one by number with the request's 800 to 808 fields.
        /// </summary>
        private RespAttachFacebook _respAttachFacebook = default(RespAttachFacebook);
        [global::ProtoBuf.ProtoMember(800, IsRequired = false, Name = @"respAttachFacebook", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespAttachFacebook respAttachFacebook
        {
            get { return _respAttachFacebook; }
            set { _respAttachFacebook = value; }
        }

        private RespAttachGameCenter _respAttachGameCenter = default(RespAttachGameCenter);
        [global::ProtoBuf.ProtoMember(802, IsRequired = false, Name = @"respAttachGameCenter", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespAttachGameCenter respAttachGameCenter
        {
            get { return _respAttachGameCenter; }
            set { _respAttachGameCenter = value; }
        }

        private RespGetIdentity _respGetIdentity = default(RespGetIdentity);
        [global::ProtoBuf.ProtoMember(804, IsRequired = false, Name = @"respGetIdentity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespGetIdentity respGetIdentity
        {
            get { return _respGetIdentity; }
            set { _respGetIdentity = value; }
        }

        private RespAttachDeviceCintaToken _respAttachDeviceCintaToken = default(RespAttachDeviceCintaToken);
        [global::ProtoBuf.ProtoMember(806, IsRequired = false, Name = @"respAttachDeviceCintaToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespAttachDeviceCintaToken respAttachDeviceCintaToken
        {
            get { return _respAttachDeviceCintaToken; }
            set { _respAttachDeviceCintaToken = value; }
        }

        private RespAttachGooglePlay _respAttachGooglePlay = default(RespAttachGooglePlay);
        [global::ProtoBuf.ProtoMember(807, IsRequired = false, Name = @"respAttachGooglePlay", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespAttachGooglePlay respAttachGooglePlay
        {
            get { return _respAttachGooglePlay; }
            set { _respAttachGooglePlay = value; }
        }

        /// <summary>
        /// Null unless set, so a response omits it by default.
        /// </summary>
        private RespRecoverLogin _respRecoverLogin = default(RespRecoverLogin);
        [global::ProtoBuf.ProtoMember(808, IsRequired = false, Name = @"respRecoverLogin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RespRecoverLogin respRecoverLogin
        {
            get { return _respRecoverLogin; }
            set { _respRecoverLogin = value; }
        }

        /// <summary>
        /// Same lazy holder of unknown fields as in the request, kept per instance.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The wire value is the number given in each ProtoEnum attribute, written as a varint. For
    /// example, 200 takes two bytes, while 0 is what an unset status field defaults to.
    /// </summary>
    [ProtoBuf.ProtoContract(Name=@"RespStatus")]
    public enum RespStatus
    {
            
        /// <summary>
        /// Zero is both the enum's default and the value that UserServiceResp.status omits from the
        /// wire.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"UNKNOWN_RESPONSE", Value=0)]
        UNKNOWN_RESPONSE = 0,
        /// <summary>
        /// The numbers for OK, FORBIDDEN, NOT_FOUND and ERROR match the familiar HTTP status codes.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"OK", Value=200)]
        OK = 200,
        [ProtoBuf.ProtoEnum(Name=@"FORBIDDEN", Value=403)]
        FORBIDDEN = 403,
        [ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=404)]
        NOT_FOUND = 404,
        /// <summary>
        /// 406 and 501 are reused here with names specific to this service. Read them by name, not
        /// by their HTTP meaning.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name=@"WRONG_LOGIN_VERSION", Value=406)]
        WRONG_LOGIN_VERSION = 406,
        [ProtoBuf.ProtoEnum(Name=@"ERROR", Value=500)]
        ERROR = 500,
        [ProtoBuf.ProtoEnum(Name=@"OUT_OF_SYNC", Value=501)]
        OUT_OF_SYNC = 501
    }

}
