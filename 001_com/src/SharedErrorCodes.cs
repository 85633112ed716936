/// <summary>
/// Error codes passed to Logger; UNITY_ERROR equals the -1 used for uncoded errors.
/// </summary>
public static class SharedErrorCodes
{
	public const int UNITY_ERROR = -1;
    public const int BASE_64_CONVERSION = 20000;
    public const int LOGGING_ERROR = 20001;
    public const int RAND_ERROR = 20002;
}
