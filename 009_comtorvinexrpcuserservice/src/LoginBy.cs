/*
 * Enumerates login methods as protobuf enum values 1 to 6, each sent as the number in its
 * ProtoEnum attribute; no member is 0, so an unset field of this type holds an unnamed value.
 */
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::ProtoBuf.ProtoContract(Name=@"LoginBy")]
  public enum LoginBy
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN", Value=1)]
    UNKNOWN = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CINTA", Value=2)]
    CINTA = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GAME_CENTER", Value=3)]
    GAME_CENTER = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_PLAY", Value=4)]
    GOOGLE_PLAY = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"USERNAME", Value=5)]
    USERNAME = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"FACEBOOK", Value=6)]
    FACEBOOK = 6
  }
  
}
