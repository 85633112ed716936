/// <summary>
/// Codes of errors the client finds in what the servers send it.
/// </summary>
public static class WolfServerError
{
    public const int CLIENT_ERROR_CONTENT_DELIVERY_NETWORK = 9001;
    public const int CLIENT_ERROR_INVALID_RESPONSE = 9002;
}
