/// <summary>
/// Log channel names.
/// </summary>
public static class LoggerCategories
{
    public const string SESSION = "session";
}
