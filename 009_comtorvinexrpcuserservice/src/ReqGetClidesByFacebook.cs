/*
 * Request message holding a list of Facebook id strings as repeated field 1, with unknown fields
 * kept in an extension store.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetClidesByFacebook")]
  public class ReqGetClidesByFacebook : global::ProtoBuf.IExtensible
  {
    public ReqGetClidesByFacebook() {}
    
    /// <summary>
    /// The list is read-only with no setter, so callers add ids to it, deserialization appends each
    /// field-1 entry in wire order, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _facebookIds = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"facebookIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> facebookIds
    {
      get { return _facebookIds; }
    }
  /// <summary>
  /// Lazily created store for fields this type does not know, so they survive a read and a later
  /// re-write.
  /// </summary>
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
