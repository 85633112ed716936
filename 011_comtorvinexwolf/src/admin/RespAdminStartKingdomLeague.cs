/*
 * Replies with a required StartStatus and an optional ContestTO, both serialized by protobuf-net.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespAdminStartKingdomLeague")]
  public class RespAdminStartKingdomLeague : global::ProtoBuf.IExtensible
  {
    public RespAdminStartKingdomLeague() {}
    
    /// <summary>
    /// The enum is sent as its integer in varint form, and a new instance holds 0 until a status is
    /// assigned.
    /// </summary>
    private com.torvinex.wolf.commands.StartStatus _status;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.wolf.commands.StartStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Optional with DefaultValue(null): when no contest is set, tag 2 is not written, and a reply
    /// that lacks tag 2 leaves this null, so a reader can receive a status with no contest.
    /// </summary>
    private com.torvinex.wolf.model.ContestTO _contest = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.torvinex.wolf.model.ContestTO contest
    {
      get { return _contest; }
      set { _contest = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
