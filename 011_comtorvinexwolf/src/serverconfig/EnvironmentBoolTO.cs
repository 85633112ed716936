/*
 * Protobuf-net message pairing an environment string with a boolean; FeaturesTO holds lists of
 * these for its per-environment switches.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"EnvironmentBoolTO")]
  public class EnvironmentBoolTO : global::ProtoBuf.IExtensible
  {
    private string _environment = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"environment", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string environment
    {
      get { return _environment; }
      set { _environment = value; }
    }
    private bool _value = false;
    /// <summary>
    /// False is the default and is not written, so only true values appear on the wire, and an
    /// entry with no value reads as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
    public bool value
    {
      get { return _value; }
      set { _value = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
