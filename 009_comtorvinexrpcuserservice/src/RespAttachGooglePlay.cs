/*
 * Reply message laid out like RespAttachGameCenter, with a single optional attachedName string in
 * field 1 and an extension store.
 */
using System;
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RespAttachGooglePlay")]
  public class RespAttachGooglePlay : global::ProtoBuf.IExtensible
  {
    public RespAttachGooglePlay() {}
    
    /// <summary>
    /// The empty string is both the initializer and the DefaultValue, so only a non-empty name is
    /// written and a missing one reads as empty.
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
