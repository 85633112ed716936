/*
 * Reply message with one optional string, attachedName, as field 1, plus an extension store for
 * unknown fields.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespAttachGameCenter")]
  public class RespAttachGameCenter : global::ProtoBuf.IExtensible
  {
    public RespAttachGameCenter() {}
    
    /// <summary>
    /// It starts empty to match its DefaultValue, so an empty name is not sent and a reply without
    /// field 1 reads back as empty rather than null.
    /// </summary>
    private string _attachedName = @"";
    [global::System.ComponentModel.DefaultValue(@""), global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"attachedName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string attachedName
    {
      get { return _attachedName; }
      set { _attachedName = value; }
    }
  private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
