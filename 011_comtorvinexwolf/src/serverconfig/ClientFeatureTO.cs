/*
 * Protobuf-net message naming a feature and a minimum client version string. Both fields are
 * optional, default to empty, and are left off the wire when empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"ClientFeatureTO")]
  public class ClientFeatureTO : global::ProtoBuf.IExtensible
  {
    private string _feature = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feature", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string feature
    {
      get { return _feature; }
      set { _feature = value; }
    }
    /// <summary>
    /// Stored as a plain string; nothing in this type parses or checks its format.
    /// </summary>
    private string _minClientVersion = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"minClientVersion", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
    public string minClientVersion
    {
      get { return _minClientVersion; }
      set { _minClientVersion = value; }
    }

    /// <summary>
    /// Holds fields with unknown tags after a read so they are written back on the next
    /// serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
