/*
 * Sends an alliance id together with a VerificationType value as a protobuf-net request; both
 * fields are required.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqVerifyAlliance")]
  public class ReqVerifyAlliance : global::ProtoBuf.IExtensible
  {
    public ReqVerifyAlliance() {}
    
    private string _allianceId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceId
    {
      get { return _allianceId; }
      set { _allianceId = value; }
    }
    /// <summary>
    /// The enum is written through TwosComplement as its underlying integer in varint form. A new
    /// instance holds default(VerificationType), which is the value 0 whether or not a member with
    /// that number exists.
    /// </summary>
    private com.torvinex.wolf.model.VerificationType _verification;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"verification", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public com.torvinex.wolf.model.VerificationType verification
    {
      get { return _verification; }
      set { _verification = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
