/*
 * Returns a repeated list of AllianceProjectStatusDetailTO entries under tag 1 as a protobuf-net
 * reply.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespCompleteProject")]
  public class RespCompleteProject : global::ProtoBuf.IExtensible
  {
    public RespCompleteProject() {}
    
    /// <summary>
    /// The list exists from construction and has no setter. An empty reply carries no bytes for tag
    /// 1, and decoding appends each entry into this instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceProjectStatusDetailTO> _projects = new global::System.Collections.Generic.List<AllianceProjectStatusDetailTO>();
    [global::ProtoBuf.ProtoMember(1, Name=@"projects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceProjectStatusDetailTO> projects
    {
      get { return _projects; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
