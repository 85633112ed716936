/*
 * A request contract naming an alliance and a perk as required strings under keys 1 and 2. Each is
 * written even when empty, and both start null until assigned. Unrecognised incoming fields are
 * held in extensionObject.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqRemovePerk")]
  public class ReqRemovePerk : global::ProtoBuf.IExtensible
  {
    public ReqRemovePerk() {}
    
    private string _allianceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private string _perkId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"perkId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string perkId
    {
      get { return _perkId; }
      set { _perkId = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
