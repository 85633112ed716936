/*
 * Describes a contest-stage change for protobuf-net. The stage string and its start time are
 * required, while the alliance id and contest id are optional and default to empty strings.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqShiftContestStage")]
  public class ReqShiftContestStage : global::ProtoBuf.IExtensible
  {
    public ReqShiftContestStage() {}
    
    /// <summary>
    /// Optional with DefaultValue(""), so leaving it empty omits tag 1 from the output. A message
    /// without tag 1 reads back as "" rather than null.
    /// </summary>
    private string _allianceId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    private string _contestStage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"contestStage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string contestStage
    {
      get { return _contestStage; }
      set { _contestStage = value; }
    }
    /// <summary>
    /// Written as a varint through TwosComplement: a negative start time costs ten bytes, and a
    /// non-negative one takes only as many bytes as its magnitude needs.
    /// </summary>
    private long _stageStartTime;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stageStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long stageStartTime
    {
      get { return _stageStartTime; }
      set { _stageStartTime = value; }
    }
    private string _contestId = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"contestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string contestId
    {
      get { return _contestId; }
      set { _contestId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
