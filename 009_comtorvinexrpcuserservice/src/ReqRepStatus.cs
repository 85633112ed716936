/*
 * Status codes for request and reply messages, sent as their protobuf numbers; the named values
 * are 0 as the unknown default and the rest between 200 and 501.
 */
using ProtoBuf;

namespace com.torvinex.rpc.userservice
{
  [global::ProtoBuf.ProtoContract(Name=@"ReqRepStatus")]
  public enum ReqRepStatus
  {
    
    [global::ProtoBuf.ProtoEnum(Name=@"UnknownReqRepStatus", Value=0)]
    UnknownReqRepStatus = 0,
            
    /// <summary>
    /// The numbers, not the names, travel on the wire, so changing a Value breaks agreement with
    /// any peer that uses the old number.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"OK", Value=200)]
    OK = 200,
            
    [global::ProtoBuf.ProtoEnum(Name=@"FORBIDDEN", Value=403)]
    FORBIDDEN = 403,
            
    [global::ProtoBuf.ProtoEnum(Name=@"NOT_FOUND", Value=404)]
    NOT_FOUND = 404,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TIMEOUT", Value=405)]
    TIMEOUT = 405,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WRONG_LOGIN_VERSION", Value=406)]
    WRONG_LOGIN_VERSION = 406,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RELOAD", Value=409)]
    RELOAD = 409,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ERROR", Value=500)]
    ERROR = 500,
            
    [global::ProtoBuf.ProtoEnum(Name=@"OUT_OF_SYNC", Value=501)]
    OUT_OF_SYNC = 501
  }
  
}
