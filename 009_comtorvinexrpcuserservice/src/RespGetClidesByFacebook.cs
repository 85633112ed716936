/*
 * Reply message holding a repeated field 1 of FacebookClideTO entries, with unknown fields kept in
 * the extension store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespGetClidesByFacebook")]
  public class RespGetClidesByFacebook : global::ProtoBuf.IExtensible
  {
    public RespGetClidesByFacebook() {}
    
    /// <summary>
    /// With no setter, the list exists from construction, deserialization appends each entry in
    /// wire order, and callers fill it with Add; an empty list produces no bytes for field 1.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.torvinex.rpc.userservice.FacebookClideTO> _clides = new global::System.Collections.Generic.List<com.torvinex.rpc.userservice.FacebookClideTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"clides", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.torvinex.rpc.userservice.FacebookClideTO> clides
    {
      get { return _clides; }
    }
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
