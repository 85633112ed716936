/*
 * Kinds of request and reply keyed by protobuf number; the numbers are sparse (0, 2, 7, 36, then
 * 200 to 212), and eleven of them are named here.
 */
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::ProtoBuf.ProtoContract(Name=@"ReqRepType")]
  public enum ReqRepType
  {
    
    /// <summary>
    /// Zero is the value an unset field of this type holds.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UnknownReqRepType", Value=0)]
    UnknownReqRepType = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"Login", Value=2)]
    Login = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AllInOneLogin", Value=7)]
    AllInOneLogin = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GetClidesByFacebook", Value=36)]
    GetClidesByFacebook = 36,
            
    /// <summary>
    /// The attach kinds start at 200; 202, 203 and 206 to 209 have no member here.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"AttachFacebook", Value=200)]
    AttachFacebook = 200,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AttachGameCenter", Value=201)]
    AttachGameCenter = 201,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AttachDeviceCintaToken", Value=204)]
    AttachDeviceCintaToken = 204,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AttachGooglePlay", Value=205)]
    AttachGooglePlay = 205,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GetIdentity", Value=210)]
    GetIdentity = 210,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AddTempLoginCode", Value=211)]
    AddTempLoginCode = 211,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RecoverLogin", Value=212)]
    RecoverLogin = 212
  }
  
}
