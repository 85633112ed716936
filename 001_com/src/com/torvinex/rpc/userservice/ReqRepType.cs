/*
 * User service request types with sparse explicit numbers. The enum shares its name with the
 * commands ReqRepType, so code that imports both namespaces must qualify it.
 */
namespace com.torvinex.rpc.userservice
{
  public enum ReqRepType
  { // dest: null
    UnknownReqRepType = 0,
    /** Core. */
    Login = 2,
    AllInOneLogin = 7,
    GetClidesByFacebook = 36,
    AttachFacebook = 200,
    AttachGameCenter = 201,
    AttachDeviceCintaToken = 204,
    AttachGooglePlay = 205,

    GetIdentity = 210,
    AddTempLoginCode = 211,
    RecoverLogin = 212,
    ValidateAuthToken = 213,
  } // enum ReqRepType
}
