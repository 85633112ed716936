/*
 * Returns perk templates as a repeated list of PerkTemplateTO under tag 1 of a protobuf-net reply.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespGetAllPerks")]
  public class RespGetAllPerks : global::ProtoBuf.IExtensible
  {
    public RespGetAllPerks() {}
    
    /// <summary>
    /// The list is exposed without a setter: callers Add templates to this instance, protobuf-net
    /// appends decoded ones, and an empty list leaves tag 1 out of the output.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.wolf.config.PerkTemplateTO> _perks = new global::System.Collections.Generic.List<com.torvinex.wolf.config.PerkTemplateTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"perks", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.wolf.config.PerkTemplateTO> perks
    {
      get { return _perks; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
