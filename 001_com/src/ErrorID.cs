/// <summary>
/// Codes of app-level errors sent with the crash log and shown to the player.
/// </summary>
public static class ErrorID
{
    public const int AppCrash = 9501;
    public const int BundleLoadingFailure = 9502;
}
