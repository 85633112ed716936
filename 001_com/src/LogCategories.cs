/// <summary>
/// Log channel names.
/// </summary>
public static class LogCategories
{
    public const string ACTIONS = "actions";
    public const string CONFIG = "config";
}
