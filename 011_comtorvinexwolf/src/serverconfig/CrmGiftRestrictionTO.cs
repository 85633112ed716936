/*
 * Protobuf-net message tying a string id and a numeric role id to a resource type and a numeric
 * limit. Every field is optional, and extensions sit under tag 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, ProtoContract(Name = @"CrmGiftRestrictionTO")]
  public class CrmGiftRestrictionTO : IExtensible 
  {
    private string _id = "";
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default), DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private uint _crmRoleId = 0;
    [ProtoMember(2, IsRequired = false, Name = @"crmRoleId", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
    public uint crmRoleId
    {
      get { return _crmRoleId; }
      set { _crmRoleId = value; }
    }
    /// <summary>
    /// Defaults to ResourceType.NA from the config namespace. The enum is written as its underlying
    /// integer in varint form, so renumbering enum members would change what stored data means.
    /// </summary>
    private com.torvinex.wolf.config.ResourceType _resourceType = com.torvinex.wolf.config.ResourceType.NA;
    [ProtoMember(3, IsRequired = false, Name = @"resourceType", DataFormat = DataFormat.TwosComplement), DefaultValue(com.torvinex.wolf.config.ResourceType.NA)]
    public com.torvinex.wolf.config.ResourceType resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }
    /// <summary>
    /// Zero is the default, so a limit of 0 is never written and an absent field reads back as 0;
    /// the two cases cannot be told apart.
    /// </summary>
    private uint _limit = 0;
    [ProtoMember(4, IsRequired = false, Name = @"limit", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
    public uint limit
    {
      get { return _limit; }
      set { _limit = value; }
    }

    private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
    [ProtoMember(100, Name = @"extensions", DataFormat = DataFormat.Default)]
    public List<StringKeyStringValuePair> extensions
    {
      get { return _extensions; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
