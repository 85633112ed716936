/*
 * A protobuf-net admin message that carries a clide, a stat id and a stat value. The contract
 * marks all three as required.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeStat")]
  public class ReqChangeStat : global::ProtoBuf.IExtensible
  {
    public ReqChangeStat() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private string _statId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"statId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string statId
    {
      get { return _statId; }
      set { _statId = value; }
    }
    private int _statValue;
    /// <summary>
    /// TwosComplement writes a plain signed varint, so a negative statValue takes ten bytes on the
    /// wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"statValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int statValue
    {
      get { return _statValue; }
      set { _statValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Holds fields the contract does not name. Storage is created only when createIfMissing asks
    /// for it.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
