/*
 * Returns audit records as a repeated AuditTO field under tag 1 of a protobuf-net reply.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespGetAudits")]
  public class RespGetAudits : global::ProtoBuf.IExtensible
  {
    public RespGetAudits() {}
    
    /// <summary>
    /// The list lives as long as the reply and cannot be replaced. An empty one writes no bytes for
    /// tag 1, and decoding appends each AuditTO in the order it appears on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AuditTO> _audits = new global::System.Collections.Generic.List<AuditTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"audits", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AuditTO> audits
    {
      get { return _audits; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
