/// <summary>
/// Log channel names.
/// </summary>
public static class LogChannels
{
    public const string Actions = "actions";
    public const string UI = "UI";
    public const string missing_config = "missing_config";
}
