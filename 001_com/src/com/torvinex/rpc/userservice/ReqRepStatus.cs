/*
 * Status codes with HTTP-like numbers; only listed values are named, so (ReqRepStatus)401 has no
 * name.
 */
namespace com.torvinex.rpc.userservice
{
  public enum ReqRepStatus
  {
    UnknownReqRepStatus = 0,
    OK = 200,
    FORBIDDEN = 403,
    NOT_FOUND = 404,
    TIMEOUT = 405,
    WRONG_LOGIN_VERSION = 406,
    RELOAD = 409,
    ERROR = 500,
    OUT_OF_SYNC = 501,
  } // enum ReqRepStatus
}
