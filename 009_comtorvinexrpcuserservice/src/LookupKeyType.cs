/*
 * Names the kinds of key a lookup or login request can carry, each sent as its protobuf number;
 * ReqGetIdentity and ReqLogin use it for their type field.
 */
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::ProtoBuf.ProtoContract(Name=@"LookupKeyType")]
  public enum LookupKeyType
  {
    
    /// <summary>
    /// Zero is the initializer and DefaultValue of ReqLogin.type, so a login that never sets a type
    /// neither writes nor reads field 1.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UnknownLookupKey", Value=0)]
    UnknownLookupKey = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"Facebook", Value=1)]
    Facebook = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GameCenter", Value=2)]
    GameCenter = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"Username", Value=3)]
    Username = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DeviceToken", Value=4)]
    DeviceToken = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DeviceCintaToken", Value=5)]
    DeviceCintaToken = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GooglePlay", Value=6)]
    GooglePlay = 6
  }
  
}
