/*
 * A request contract whose only member is the required string player under key 1. It is written
 * even when empty and starts null until assigned.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqReindexPlayer")]
  public class ReqReindexPlayer : global::ProtoBuf.IExtensible
  {
    public ReqReindexPlayer() {}
    
    private string _player;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string player
    {
      get { return _player; }
      set { _player = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
