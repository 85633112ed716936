/*
 * Protobuf-net message carrying server feature switches: mostly optional booleans, one
 * minimum-client-version string, two repeated per-environment lists under tags 7 and 16, and
 * extensions under tag 99. The tag numbers are not contiguous. The number, not the property name
 * or its position, identifies each field on the wire. Renaming a property therefore leaves stored
 * data unaffected, while reassigning a tag changes how existing bytes are read. Fields with
 * unknown tags are kept in the extension object and written back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"FeaturesTO")]
  public class FeaturesTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Each boolean that defaults to false is omitted when false, so only enabled switches take
    /// space on the wire, and a missing field reads as false.
    /// </summary>
    private bool _GlobalChatDisabled = false;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"GlobalChatDisabled", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool GlobalChatDisabled
    {
      get { return _GlobalChatDisabled; }
      set { _GlobalChatDisabled = value; }
    }
    private bool _MatchMakingDisabled = false;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"MatchMakingDisabled", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool MatchMakingDisabled
    {
      get { return _MatchMakingDisabled; }
      set { _MatchMakingDisabled = value; }
    }
    private bool _OnlineStatusDisabled = false;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"OnlineStatusDisabled", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool OnlineStatusDisabled
    {
      get { return _OnlineStatusDisabled; }
      set { _OnlineStatusDisabled = value; }
    }
    private bool _PushNotificationsDisabled = false;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"PushNotificationsDisabled", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool PushNotificationsDisabled
    {
      get { return _PushNotificationsDisabled; }
      set { _PushNotificationsDisabled = value; }
    }
    /// <summary>
    /// Defaults to the empty string, so when the value is empty tag 5 is not written and it reads
    /// back as empty.
    /// </summary>
    private string _barracksAndBlacksmithMinClientVersion = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"barracksAndBlacksmithMinClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string barracksAndBlacksmithMinClientVersion
    {
      get { return _barracksAndBlacksmithMinClientVersion; }
      set { _barracksAndBlacksmithMinClientVersion = value; }
    }
    /// <summary>
    /// The only boolean here that defaults to true. True is left off the wire and only false is
    /// written, so a message without tag 6 means true, not false.
    /// </summary>
    private bool _rotateStartVillage = true;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rotateStartVillage", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(true)]
    public bool rotateStartVillage
    {
      get { return _rotateStartVillage; }
      set { _rotateStartVillage = value; }
    }
    /// <summary>
    /// Repeated and getter-only, so protobuf-net appends each tag 7 entry to this existing list.
    /// The list starts empty, which lets Features.Populate iterate it without a null check.
    /// </summary>
    private readonly List<EnvironmentBoolTO> _allianceRedisLeaderboard = new List<EnvironmentBoolTO>();
    [global::ProtoBuf.ProtoMember(7, Name = @"allianceRedisLeaderboard",   DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<EnvironmentBoolTO> allianceRedisLeaderboard
    {
      get { return _allianceRedisLeaderboard; }
    }

    private bool _newRoomTimes = false;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"newRoomTimes", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool newRoomTimes
    {
      get { return _newRoomTimes; }
      set { _newRoomTimes = value; }
    }
    private bool _eowynDataMigration = false;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"eowynDataMigration", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool eowynDataMigration
    {
      get { return _eowynDataMigration; }
      set { _eowynDataMigration = value; }
    }
    private bool _swrveAnalytics = false;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"swrveAnalytics", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool swrveAnalytics
    {
      get { return _swrveAnalytics; }
      set { _swrveAnalytics = value; }
    }
    private bool _battleSessionDisabled = false;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"battleSessionDisabled", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool battleSessionDisabled
    {
      get { return _battleSessionDisabled; }
      set { _battleSessionDisabled = value; }
    }
    /// <summary>
    /// Follows the same rules as allianceRedisLeaderboard: entries are appended on read, the list
    /// is never null, and Features.Populate rebuilds it into EnvironmentBool wrappers.
    /// </summary>
    private readonly List<EnvironmentBoolTO> _profileExtraSplit = new List<EnvironmentBoolTO>();
    [global::ProtoBuf.ProtoMember(16, Name = @"profileExtraSplit",   DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<EnvironmentBoolTO> profileExtraSplit
    {
      get { return _profileExtraSplit; }
    }

    private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
    [global::ProtoBuf.ProtoMemberAttribute(99, Name = @"extensions", DataFormat = DataFormat.Default)]
    public List<StringKeyStringValuePair> extensions
    {
      get { return _extensions; }
    }

    /// <summary>
    /// Lazily created store for fields whose tags this class does not declare; GetExtensionObject
    /// creates one only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
