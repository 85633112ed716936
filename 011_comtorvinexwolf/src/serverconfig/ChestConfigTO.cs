/*
 * Protobuf-net message for a chest: an optional id, a repeated list of weighted reward sets under
 * tag 2, and string extensions under tag 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChestConfigTO")]
  public class ChestConfigTO : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Defaults to the empty string, so a chest with no id writes nothing for tag 1.
    /// </summary>
    private string _id = "";
    /// <summary>
    /// Readonly with a getter only, so protobuf-net adds to this existing list on read. It starts
    /// empty and is never null, which ChestConfig.Populate relies on when it iterates.
    /// </summary>
    private readonly List<ChestSetConfigTO> _rewardSets = new List<ChestSetConfigTO>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name = @"rewardSets",   DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ChestSetConfigTO> rewardSets
    {
      get { return _rewardSets; }
    }

    private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
    [global::ProtoBuf.ProtoMember(100, Name = @"extensions", DataFormat = DataFormat.Default)]
    public List<StringKeyStringValuePair> extensions
    {
      get { return _extensions; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
