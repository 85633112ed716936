/*
 * Describes one login request that can name the account in several ways at once. It carries a
 * loginBy selector, a device id, a cinta string, gameCenterId, googlePlayId, username with
 * accessCode and facebookId, plus device details and a display name. Every member is optional with
 * a default, so only the values a caller sets travel on the wire. migrateLogins uses the nested
 * MigrationType enum, whose numbers are what gets sent. The class holds no logic tying loginBy to
 * which identifier is filled.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace com.torvinex.rpc.userservice
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ReqAllInOneLogin")]
  public class ReqAllInOneLogin : global::ProtoBuf.IExtensible
  {
    #region Primitives
    /// <summary>
    /// loginBy is omitted while it is UNKNOWN, so a reader sees UNKNOWN for any request that never
    /// set it.
    /// </summary>
    private com.torvinex.rpc.userservice.LoginBy _loginBy = com.torvinex.rpc.userservice.LoginBy.UNKNOWN;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"loginBy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(LoginBy.UNKNOWN)]
    public com.torvinex.rpc.userservice.LoginBy loginBy
    {
      get { return _loginBy; }
      set { _loginBy = value; }
    }
    private string _deviceId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deviceId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceId
    {
      get { return _deviceId; }
      set { _deviceId = value; }
    }
    /// <summary>
    /// cinta, like the other identifier strings, is skipped while empty and reads back as empty
    /// when absent.
    /// </summary>
    private string _cinta = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cinta", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string cinta
    {
      get { return _cinta; }
      set { _cinta = value; }
    }
    private string _gameCenterId = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gameCenterId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gameCenterId
    {
      get { return _gameCenterId; }
      set { _gameCenterId = value; }
    }
    private string _googlePlayId = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"googlePlayId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string googlePlayId
    {
      get { return _googlePlayId; }
      set { _googlePlayId = value; }
    }
    /// <summary>
    /// username and accessCode are separate optional fields; nothing in this class requires one
    /// when the other is set.
    /// </summary>
    private string _username = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private string _accessCode = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"accessCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string accessCode
    {
      get { return _accessCode; }
      set { _accessCode = value; }
    }
    private string _facebookId = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string facebookId
    {
      get { return _facebookId; }
      set { _facebookId = value; }
    }
    private string _deviceModel = "";
    /// <summary>
    /// Tag 10 follows tag 8, and tag 9 is not declared, so a value received under 9 goes to the
    /// extension object instead of a property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"deviceModel", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceModel
    {
      get { return _deviceModel; }
      set { _deviceModel = value; }
    }
    private string _deviceName = "";
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"deviceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceName
    {
      get { return _deviceName; }
      set { _deviceName = value; }
    }
    private string _os = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string os
    {
      get { return _os; }
      set { _os = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// migrateLogins defaults to TowardsCloud, numbered 0, so a request that leaves it alone sends
    /// nothing for tag 15 and the reader gets TowardsCloud; choosing None or Permanent writes 1 or
    /// 2.
    /// </summary>
    private com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType _migrateLogins = com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType.TowardsCloud;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"migrateLogins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MigrationType.TowardsCloud)]
    public com.torvinex.rpc.userservice.ReqAllInOneLogin.MigrationType migrateLogins
    {
      get { return _migrateLogins; }
      set { _migrateLogins = value; }
    }
    #endregion
    /// <summary>
    /// Keeps fields under undeclared tags such as 9 and 14, created only when createIfMissing is
    /// true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    #region Nested Types
    /// <summary>
    /// ProtoEnum Value fixes the number sent for each member, so renaming a member leaves the wire
    /// unchanged, but changing a Value breaks readers that use the old number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MigrationType")]
    public enum MigrationType
    {
            
      /// <summary>
      /// TowardsCloud is the value migrateLogins starts with and is omitted on the wire; changing
      /// its number would also change what an absent field means.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"TowardsCloud", Value=0)]
      TowardsCloud = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"None", Value=1)]
      None = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Permanent", Value=2)]
      Permanent = 2
    }
  
    #endregion
  }

}
