/*
 * Returns MatchingDiagnostic entries as a repeated protobuf-net field.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespFindMatchingQueues")]
  public class RespFindMatchingQueues : global::ProtoBuf.IExtensible
  {
    public RespFindMatchingQueues() {}
    
    /// <summary>
    /// The only member uses tag 2, not 1, so that number is what any peer reading this reply must
    /// match. The list has no setter, and decoding appends into it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MatchingDiagnostic> _queues = new global::System.Collections.Generic.List<MatchingDiagnostic>();
    [global::ProtoBuf.ProtoMember(2, Name=@"queues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchingDiagnostic> queues
    {
      get { return _queues; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
