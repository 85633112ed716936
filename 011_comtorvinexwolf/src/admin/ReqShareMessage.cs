/*
 * Bundles a message string and a list of BaseActionTO actions into one protobuf-net request. The
 * string is optional and defaults to empty, and the list is a repeated field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqShareMessage")]
  public class ReqShareMessage : global::ProtoBuf.IExtensible
  {
    public ReqShareMessage() {}
    
    private string _message = @"";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    /// <summary>
    /// The list is created once and exposed without a setter, so callers add to it in place and
    /// protobuf-net appends decoded items to it. An empty list writes nothing for tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO> _actions = new global::System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO>();
    [global::ProtoBuf.ProtoMember(2, Name=@"actions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.wolf.config.BaseActionTO> actions
    {
      get { return _actions; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
