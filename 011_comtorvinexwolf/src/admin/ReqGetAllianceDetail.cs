/*
 * A protobuf-net message carrying one required string at field 1, with an extension store for
 * undeclared fields.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetAllianceDetail")]
  public class ReqGetAllianceDetail : global::ProtoBuf.IExtensible
  {
    public ReqGetAllianceDetail() {}
    
    /// <summary>
    /// No initialiser or DefaultValue, so id starts null until set.
    /// </summary>
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
