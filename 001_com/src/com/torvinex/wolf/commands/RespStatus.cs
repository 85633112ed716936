/*
 * Response statuses with HTTP-like numbers; (RespStatus)404 has no member, while 409 is RELOAD.
 */
namespace com.torvinex.wolf.commands
{
  public enum RespStatus
  {
    UNKNOWN_RESP = 0,
    OK = 200,
    NOT_AUTHORIZED = 401,
    RELOAD = 409,
    SERVER_ERROR = 500,
    SERVER_BUSY = 502,
    PLAYING_ON_ANOTHER_DEVICE = 503,
    UNUSED1 = 504,
    UNUSED2 = 505,
    UNUSED3 = 506,
    UNUSED4 = 507,
  } // enum RespStatus
}
