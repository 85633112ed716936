/*
 * Carries the required gcid plus optional fullname, deviceToken and deviceCinta strings for the
 * reqAttachGameCenter slot of BaseReq.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAttachGameCenter")]
  public class ReqAttachGameCenter : global::ProtoBuf.IExtensible
  {
    #region Primitives
    /// <summary>
    /// Required and null until assigned; it is written in every message.
    /// </summary>
    private string _gcid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"gcid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string gcid
    {
      get { return _gcid; }
      set { _gcid = value; }
    }
    /// <summary>
    /// fullname starts at tag 4. Tags 2 and 3 are not declared, so data received under them goes to
    /// the extension object.
    /// </summary>
    private string _fullname = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"fullname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fullname
    {
      get { return _fullname; }
      set { _fullname = value; }
    }
    private string _deviceToken = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"deviceToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceToken
    {
      get { return _deviceToken; }
      set { _deviceToken = value; }
    }
    /// <summary>
    /// deviceCinta, like the other optional strings, is left off the wire while empty.
    /// </summary>
    private string _deviceCinta = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deviceCinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceCinta
    {
      get { return _deviceCinta; }
      set { _deviceCinta = value; }
    }
    #endregion
    /// <summary>
    /// Keeps fields under undeclared tags, created only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
