/*
 * Protobuf-net message for one building migration record: a required id and old building, an
 * optional version and new building, and a list of string key/value extensions. Serialization is
 * driven by the attributes alone. Fields with tags this class does not declare are kept in the
 * extension object, so they are written back out on the next save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingMigrationTO")]
  public class BuildingMigrationTO : global::ProtoBuf.IExtensible 
  {
    /// <summary>
    /// Has no initializer, so it stays null until it is set or read, unlike the optional fields
    /// that fall back to a default.
    /// </summary>
    private string _id;
    /// <summary>
    /// Matches the DefaultValue below. Protobuf-net leaves the field out when it equals that
    /// default, so an omitted field reads back as the same string.
    /// </summary>
    private string _version = "0.16.0-eo";
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("0.16.0-eo")]
    public string version
    {
      get { return _version; }
      set { _version = value; }
    }

    private string _oldBuilding;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"oldBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string oldBuilding
    {
      get { return _oldBuilding; }
      set { _oldBuilding = value; }
    }
    private string _newBuilding = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"newBuilding", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string newBuilding
    {
      get { return _newBuilding; }
      set { _newBuilding = value; }
    }
    private readonly List<StringKeyStringValuePair> _extensions = new List<StringKeyStringValuePair>();
    /// <summary>
    /// Uses tag 10, where the other messages use 99 or 100; on the wire the number identifies the
    /// field, not the name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, Name=@"extensions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<StringKeyStringValuePair> extensions
    {
      get { return _extensions; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
