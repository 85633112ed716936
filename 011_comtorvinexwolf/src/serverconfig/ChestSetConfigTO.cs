/*
 * Protobuf-net message pairing a float weight with a set name. It has no extensions list, so extra
 * data survives only through the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ChestSetConfigTO")]
  public class ChestSetConfigTO : global::ProtoBuf.IExtensible
  {
    private float _weight = 0F;
    /// <summary>
    /// FixedSize writes the float as four bytes; a weight of 0 equals the default and is left out
    /// entirely.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0F)]
    public float weight
    {
      get { return _weight; }
      set { _weight = value; }
    }
    private string _set = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"set", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string set
    {
      get { return _set; }
      set { _set = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
