/*
 * A protobuf-net admin message that carries a clide and titan id, both required, plus optional
 * stars, level and experience. The three numbers default to 0; a value of 0 is left off the wire
 * and reads back as 0 either way.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqChangeTitan")]
  public class ReqChangeTitan : global::ProtoBuf.IExtensible
  {
    public ReqChangeTitan() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private string _titanId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"titanId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string titanId
    {
      get { return _titanId; }
      set { _titanId = value; }
    }
    /// <summary>
    /// The field initializer and DefaultValue must agree, since protobuf-net skips writing a value
    /// equal to the declared default and leaves the initializer in place on read.
    /// </summary>
    private int _stars = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stars", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int stars
    {
      get { return _stars; }
      set { _stars = value; }
    }
    /// <summary>
    /// Follows the same default-0 rule as stars, so a level of 0 is never written.
    /// </summary>
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    /// <summary>
    /// Experience also defaults to 0 and is omitted when 0; as a signed varint, a negative value
    /// would take ten bytes.
    /// </summary>
    private int _experience = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int experience
    {
      get { return _experience; }
      set { _experience = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Keeps unrecognised fields so they can be written back out.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
