/*
 * A protobuf-net message whose only payload is a repeated string at field 1, plus an extension
 * store for undeclared fields.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqExpirePromoCodes")]
  public class ReqExpirePromoCodes : global::ProtoBuf.IExtensible
  {
    public ReqExpirePromoCodes() {}
    
    /// <summary>
    /// Readonly and created up front, so codes is never null and has no setter. Callers and the
    /// deserializer add to it. An empty list writes no field 1 at all.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _codes = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"codes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> codes
    {
      get { return _codes; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
