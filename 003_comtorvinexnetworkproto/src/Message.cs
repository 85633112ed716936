/*
 * Defines the protobuf-net wire contracts for the envelope around client/server calls.
 * ClientServerMessageHeader carries what the client sends: service, token, optional
 * authentication, platform, shard and a compression-support flag. ServerClientMessageHeader
 * carries the reply: version, timestamp, token, a gateway status, optional upgrade info
 * (VersionInfoTO), a list of SystemMessageTO entries, a compressed flag and a redirect host and
 * port. The numbers in ProtoMember and ProtoEnum are the wire identity, so renaming a property is
 * harmless but changing a number breaks both sides. Every class implements IExtensible, so fields
 * with tags not declared here are kept rather than lost.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace com.torvinex.network.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientServerMessageHeader")]
  public class ClientServerMessageHeader : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// These two fields have no initializer and no DefaultValue, so they start null until set; the
    /// properties below mark them required.
    /// </summary>
    private string _service;
    private string _tokenid;
    /// <summary>
    /// Holds data for tags this class does not declare; it stays null until
    /// Extensible.GetExtensionObject creates it on a call with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    public ClientServerMessageHeader() {}
    
    /// <summary>
    /// The initializer must equal the DefaultValue below: protobuf-net omits a value equal to
    /// DefaultValue on write, and a reader then keeps whatever the initializer set, so a mismatch
    /// would change the value across the wire.
    /// </summary>
    private string _version = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }

    /// <summary>
    /// Tag 2 is required, so it is written even when empty, unlike the optional string tags 1 and
    /// 4.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"service", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string service
    {
      get { return _service; }
      set { _service = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tokenid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tokenid
    {
      get { return _tokenid; }
      set { _tokenid = value; }
    }

    private string _authentication = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"authentication", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string authentication
    {
      get { return _authentication; }
      set { _authentication = value; }
    }

    /// <summary>
    /// Optional bool defaulting to false: only true is written, and an absent field reads back as
    /// false.
    /// </summary>
    private bool _ignoreMaintenance = false;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"ignoreMaintenance", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool ignoreMaintenance
    {
      get { return _ignoreMaintenance; }
      set { _ignoreMaintenance = value; }
    }

    private bool _supportsCompression = false;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"supportsCompression", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(false)]
    public bool supportsCompression
    {
      get { return _supportsCompression; }
      set { _supportsCompression = value; }
    }

    /// <summary>
    /// NA is 0, the default here; TwosComplement writes the enum's integer as a plain varint.
    /// </summary>
    private global::com.torvinex.network.proto.Platform _platform = Platform.NA;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(global::com.torvinex.network.proto.Platform.NA)]
    public global::com.torvinex.network.proto.Platform platform
    {
      get { return _platform; }
      set { _platform = value; }
    }

    /// <summary>
    /// Under TwosComplement a negative shard takes ten bytes as a varint, while the default 0 is
    /// not written at all.
    /// </summary>
    private int _shard = 0;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"shard", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
    public int shard
    {
      get { return _shard; }
      set { _shard = value; }
    }
    /// <summary>
    /// The field is passed by ref so the library helper can create the extension object on first
    /// use and store it back into this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ServerClientMessageHeader")]
  public class ServerClientMessageHeader : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All three start unset (null, 0, null) and are required members, so the server side is
    /// expected to fill each one.
    /// </summary>
    private string _version;
    private long _timestamp;
    private string _tokenid;
    private global::ProtoBuf.IExtension extensionObject;
    public ServerClientMessageHeader() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tokenid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string tokenid
    {
      get { return _tokenid; }
      set { _tokenid = value; }
    }

    /// <summary>
    /// Nested message, null by default; with DefaultValue(null) an unset value writes nothing and
    /// reads back as null.
    /// </summary>
    private global::com.torvinex.network.proto.VersionInfoTO _newversion = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newversion", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(null)]
    public global::com.torvinex.network.proto.VersionInfoTO newversion
    {
      get { return _newversion; }
      set { _newversion = value; }
    }

    /// <summary>
    /// GatewayStatus has no member 0, so this initializer keeps a fresh header on a declared value;
    /// with it matching DefaultValue, a GW_OK reply omits the field.
    /// </summary>
    private global::com.torvinex.network.proto.GatewayStatus _status = GatewayStatus.GW_OK;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(global::com.torvinex.network.proto.GatewayStatus.GW_OK)]
    public global::com.torvinex.network.proto.GatewayStatus status
    {
      get { return _status; }
      set { _status = value; }
    }

    /// <summary>
    /// Repeated field with no setter: the deserializer adds decoded entries to this existing list,
    /// and an empty list writes nothing.
    /// </summary>
    private readonly List<com.torvinex.network.proto.SystemMessageTO> _messages = new List<com.torvinex.network.proto.SystemMessageTO>();
    [global::ProtoBuf.ProtoMember(6, Name=@"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<com.torvinex.network.proto.SystemMessageTO> messages
    {
      get { return _messages; }
    }

    /// <summary>
    /// Reply-side counterpart to the client's supportsCompression flag; false is the default and is
    /// not written.
    /// </summary>
    private bool _compressed = false;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"compressed", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue(false)]
    public bool compressed
    {
      get { return _compressed; }
      set { _compressed = value; }
    }

    /// <summary>
    /// Both redirect fields default to empty or 0 and are omitted unless set.
    /// </summary>
    private string _redirectHost = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"redirectHost", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string redirectHost
    {
      get { return _redirectHost; }
      set { _redirectHost = value; }
    }

    private int _redirectPort = 0;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"redirectPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
    public int redirectPort
    {
      get { return _redirectPort; }
      set { _redirectPort = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// One entry in ServerClientMessageHeader.messages, made of text and a long expiry, both
  /// required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SystemMessageTO")]
  public class SystemMessageTO : global::ProtoBuf.IExtensible
  {
    private string _text;
    private long _expiry;
    private global::ProtoBuf.IExtension extensionObject;
    public SystemMessageTO() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"text", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string text
    {
      get { return _text; }
      set { _text = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"expiry", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long expiry
    {
      get { return _expiry; }
      set { _expiry = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Sent as ServerClientMessageHeader.newversion: latestVersion and forcedUpgrade are required,
  /// while the two upgrade URLs are optional and default to "".
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VersionInfoTO")]
  public class VersionInfoTO : global::ProtoBuf.IExtensible
  {
    private string _latestVersion;
    private bool _forcedUpgrade;
    private global::ProtoBuf.IExtension extensionObject;
    public VersionInfoTO() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"latestVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string latestVersion
    {
      get { return _latestVersion; }
      set { _latestVersion = value; }
    }

    private string _appleUpgradeUrl = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"appleUpgradeUrl", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string appleUpgradeUrl
    {
      get { return _appleUpgradeUrl; }
      set { _appleUpgradeUrl = value; }
    }

    private string _androidUpgradeUrl = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"androidUpgradeUrl", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string androidUpgradeUrl
    {
      get { return _androidUpgradeUrl; }
      set { _androidUpgradeUrl = value; }
    }

    /// <summary>
    /// Unlike the optional bools in the headers, this required bool is written even when false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"forcedUpgrade", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool forcedUpgrade
    {
      get { return _forcedUpgrade; }
      set { _forcedUpgrade = value; }
    }
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Values on the wire are the numbers in ProtoEnum, equal to the C# values; the set skips 7 to 9
  /// and 0, and ServerClientMessageHeader.status uses GW_OK as its default.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GatewayStatus")]
  public enum GatewayStatus
  {
    [global::ProtoBuf.ProtoEnum(Name=@"GW_OK", Value=1)]
    GW_OK = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"GW_ERROR", Value=2)]
    GW_ERROR = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"GW_WAIT_AND_RETRY", Value=3)]
    GW_WAIT_AND_RETRY = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"GW_UNDER_MAINTENANCE", Value=4)]
    GW_UNDER_MAINTENANCE = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"GW_FORCED_UPGRADE_REQUIRED", Value=5)]
    GW_FORCED_UPGRADE_REQUIRED = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"GW_ACCESS_DENIED", Value=6)]
    GW_ACCESS_DENIED = 6,
    /// <summary>
    /// Numbering jumps from 6 to 10 here.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"GW_NO_HTTP_RESPONSE", Value=10)]
    GW_NO_HTTP_RESPONSE = 10,
    [global::ProtoBuf.ProtoEnum(Name=@"GW_REDIRECT", Value=11)]
    GW_REDIRECT = 11,
    /// <summary>
    /// Declared so that the numbers 12 and 13 map to named members.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UNUSED12", Value=12)]
    UNUSED12 = 12,
    [global::ProtoBuf.ProtoEnum(Name=@"UNUSED13", Value=13)]
    UNUSED13 = 13
  }

  /// <summary>
  /// NA = 0 is the value ClientServerMessageHeader.platform uses as its default, and it is omitted
  /// on write.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Platform")]
  public enum Platform
  {
    [global::ProtoBuf.ProtoEnum(Name=@"NA", Value=0)]
    NA = 0,
    [global::ProtoBuf.ProtoEnum(Name=@"IOS", Value=1)]
    IOS = 1,
    [global::ProtoBuf.ProtoEnum(Name=@"ANDROID", Value=2)]
    ANDROID = 2,
    [global::ProtoBuf.ProtoEnum(Name=@"WEB", Value=3)]
    WEB = 3,
    [global::ProtoBuf.ProtoEnum(Name=@"WINDOWS_PHONE", Value=4)]
    WINDOWS_PHONE = 4,
    [global::ProtoBuf.ProtoEnum(Name=@"UNUSED5", Value=5)]
    UNUSED5 = 5,
    [global::ProtoBuf.ProtoEnum(Name=@"UNUSED6", Value=6)]
    UNUSED6 = 6
  }
}
