/*
 * Carries up to five optional version strings for protobuf-net: a minimum and a latest version for
 * iOS and for Android, plus a review version. Each field starts as an empty string and has a
 * matching DefaultValue, so an unset field keeps that value after reading and is left out when
 * writing.
 */
using System;
using ProtoBuf;
using com.torvinex.wolf.model;
using com.torvinex.wolf.admin;
namespace com.torvinex.wolf.admin
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqSetVersions")]
  public class ReqSetVersions : global::ProtoBuf.IExtensible
  {
    public ReqSetVersions() {}
    
    /// <summary>
    /// The initializer and the DefaultValue attribute must agree, because protobuf-net skips
    /// writing a value equal to the declared default. Setting this to "" therefore sends nothing
    /// for tag 1, and this class keeps the initializer's "" when it reads a message that lacks tag
    /// 1.
    /// </summary>
    private string _minIOSVersion = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"minIOSVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string minIOSVersion
    {
      get { return _minIOSVersion; }
      set { _minIOSVersion = value; }
    }
    private string _latestIOSVersion = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"latestIOSVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string latestIOSVersion
    {
      get { return _latestIOSVersion; }
      set { _latestIOSVersion = value; }
    }
    private string _minAndroidVersion = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"minAndroidVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string minAndroidVersion
    {
      get { return _minAndroidVersion; }
      set { _minAndroidVersion = value; }
    }
    private string _latestAndroidVersion = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"latestAndroidVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string latestAndroidVersion
    {
      get { return _latestAndroidVersion; }
      set { _latestAndroidVersion = value; }
    }
    /// <summary>
    /// Follows the same optional empty-string pattern as the four platform fields, under tag 5; a
    /// non-empty value is the only case that puts bytes on the wire.
    /// </summary>
    private string _reviewVersion = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"reviewVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string reviewVersion
    {
      get { return _reviewVersion; }
      set { _reviewVersion = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
