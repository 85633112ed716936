/*
 * A protobuf-net admin message carrying a single required alliance id.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqDeleteAlliance")]
  public class ReqDeleteAlliance : global::ProtoBuf.IExtensible
  {
    public ReqDeleteAlliance() {}
    
    /// <summary>
    /// Field 1 is marked required and has no initializer, so it stays null until set.
    /// </summary>
    private string _allianceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
