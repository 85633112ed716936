/*
 * A request contract carrying only a required name string under key 1. Being required, it is
 * written even when empty, and unknown incoming fields go to extensionObject.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqLoadTestBattle")]
  public class ReqLoadTestBattle : global::ProtoBuf.IExtensible
  {
    public ReqLoadTestBattle() {}
    
    private string _name;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
