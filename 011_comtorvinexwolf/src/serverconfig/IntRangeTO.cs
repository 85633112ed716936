/*
 * Protobuf-net message holding a signed min and max, both optional and defaulting to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torvinex.wolf.serverconfig
{
  [Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"IntRangeTO")]
  public class IntRangeTO : global::ProtoBuf.IExtensible 
  {
    private int _min = 0;
    /// <summary>
    /// ZigZag maps signed values to small unsigned ones before varint encoding, so -1 becomes 1 and
    /// 1 becomes 2. A small negative bound then takes one byte instead of ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"min", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(0)]
    public int min
    {
      get { return _min; }
      set { _min = value; }
    }
    private int _max = 0;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max", DataFormat = global::ProtoBuf.DataFormat.ZigZag), DefaultValue(0)]
    public int max
    {
      get { return _max; }
      set { _max = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
