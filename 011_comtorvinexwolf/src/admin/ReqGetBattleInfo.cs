/*
 * A protobuf-net message carrying one required string at field 1, with an extension store for
 * undeclared fields.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetBattleInfo")]
  public class ReqGetBattleInfo : global::ProtoBuf.IExtensible
  {
    public ReqGetBattleInfo() {}
    
    /// <summary>
    /// No initialiser, so clide starts null. IsRequired marks field 1 as mandatory instead of
    /// default-skipped.
    /// </summary>
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
