/*
 * Holds three required values for protobuf-net to serialize as the ReqSetTimelineStepExpiry
 * message: a clide string, a timeline step id and a signed 64-bit timestamp, under tags 1 to 3.
 * Each property only reads and writes its backing field, so the object carries data and does no
 * checking of its own.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetTimelineStepExpiry")]
  public class ReqSetTimelineStepExpiry : global::ProtoBuf.IExtensible
  {
    public ReqSetTimelineStepExpiry() {}
    
    private string _clide;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"clide", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string clide
    {
      get { return _clide; }
      set { _clide = value; }
    }
    private string _timelineStepId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"timelineStepId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string timelineStepId
    {
      get { return _timelineStepId; }
      set { _timelineStepId = value; }
    }
    /// <summary>
    /// Encoded as a plain varint through TwosComplement, so a small positive value takes one or two
    /// bytes while a negative one such as -1 takes ten.
    /// </summary>
    private long _timestamp;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"timestamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long timestamp
    {
      get { return _timestamp; }
      set { _timestamp = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
