/*
 * A request contract whose only member is the required string defenderClide under key 1. Being
 * required, it is written even when empty, and it starts null until assigned.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqScheduleDebugAttack")]
  public class ReqScheduleDebugAttack : global::ProtoBuf.IExtensible
  {
    public ReqScheduleDebugAttack() {}
    
    private string _defenderClide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"defenderClide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string defenderClide
    {
      get { return _defenderClide; }
      set { _defenderClide = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
