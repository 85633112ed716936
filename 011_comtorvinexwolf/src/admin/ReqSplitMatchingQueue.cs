/*
 * Names a matching queue and gives an integer split point, both required, as a protobuf-net
 * request. The two properties are plain wrappers over their backing fields.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSplitMatchingQueue")]
  public class ReqSplitMatchingQueue : global::ProtoBuf.IExtensible
  {
    public ReqSplitMatchingQueue() {}
    
    private string _queueName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"queueName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string queueName
    {
      get { return _queueName; }
      set { _queueName = value; }
    }
    /// <summary>
    /// TwosComplement writes this int as a plain varint: 5 takes one byte and 300 takes two, while
    /// a negative value is sign-extended and takes ten.
    /// </summary>
    private int _splitPoint;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"splitPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int splitPoint
    {
      get { return _splitPoint; }
      set { _splitPoint = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
