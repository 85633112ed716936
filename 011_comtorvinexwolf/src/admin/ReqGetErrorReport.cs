/*
 * A protobuf-net message with two optional 64-bit integers, an optional 32-bit integer and a
 * repeated 64-bit list at fields 1 to 4. Every scalar starts at zero, which is also its
 * DefaultValue, so a zero is not written. A reader therefore cannot tell zero from absent. The
 * list is readonly, so it is filled by adding to it.
 */
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqGetErrorReport")]
  public class ReqGetErrorReport : global::ProtoBuf.IExtensible
  {
    public ReqGetErrorReport() {}
    
    /// <summary>
    /// Plain int64 varint, so a negative value takes ten bytes on the wire. A value of 0 is
    /// omitted.
    /// </summary>
    private long _from = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long from
    {
      get { return _from; }
      set { _from = value; }
    }
    /// <summary>
    /// Same encoding and zero default as from.
    /// </summary>
    private long _until = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"until", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(long))]
    public long until
    {
      get { return _until; }
      set { _until = value; }
    }
    /// <summary>
    /// TwosComplement on an int still writes a negative number as a ten-byte varint, because it is
    /// sign-extended to 64 bits.
    /// </summary>
    private int _clideLimit = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clideLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
    public int clideLimit
    {
      get { return _clideLimit; }
      set { _clideLimit = value; }
    }
    /// <summary>
    /// IsPacked is not set, so each element is written with its own field 4 tag. An empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _excludeCodes = new global::System.Collections.Generic.List<long>();
    [global::ProtoBuf.ProtoMember(4, Name=@"excludeCodes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<long> excludeCodes
    {
      get { return _excludeCodes; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
