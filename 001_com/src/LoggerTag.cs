/// <summary>
/// Log channel names.
/// </summary>
public static class LoggerTag
{
    public const string UI = "UI";
}
