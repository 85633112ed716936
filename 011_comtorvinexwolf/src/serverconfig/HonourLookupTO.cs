/*
 * Protobuf-net message for one honour lookup entry: a string id, a starting honour value, a K
 * value and two minimum power thresholds. All fields are optional, the four numbers are unsigned,
 * and extensions sit under tag 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, ProtoContract(Name = @"HonourLookupTO")]
  public class HonourLookupTO : IExtensible
  {
    private string _id = "";
    [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = DataFormat.Default), DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Each uint below uses TwosComplement, which writes the value as a plain varint: values 0 to
    /// 127 take one byte, and 128 to 16383 take two.
    /// </summary>
    private uint _fromHonour = 0;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"fromHonour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((uint)0)]
    public uint fromHonour
    {
      get { return _fromHonour; }
      set { _fromHonour = value; }
    }
    /// <summary>
    /// Matches DefaultValue, so a K of 30 is never written and an absent tag 3 reads back as 30.
    /// Storing 0 does write the field, since 0 differs from the default.
    /// </summary>
    private uint _honourTransferK = 30;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"honourTransferK", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((uint)30)]
    public uint honourTransferK
    {
      get { return _honourTransferK; }
      set { _honourTransferK = value; }
    }
    /// <summary>
    /// Defaults to zero, so a threshold of 0 is omitted and cannot be told apart from one never
    /// set; the defensive threshold below follows the same rule.
    /// </summary>
    private uint _minEffectiveOffensivePower = 0;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"minEffectiveOffensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((uint)0)]
    public uint minEffectiveOffensivePower
    {
      get { return _minEffectiveOffensivePower; }
      set { _minEffectiveOffensivePower = value; }
    }
    private uint _minEffectiveDefensivePower = 0;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"minEffectiveDefensivePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue((uint)0)]
    public uint minEffectiveDefensivePower
    {
      get { return _minEffectiveDefensivePower; }
      set { _minEffectiveDefensivePower = value; }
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
