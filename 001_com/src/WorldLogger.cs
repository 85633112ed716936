/// <summary>
/// Error code of the tile world's log lines.
/// </summary>
public static class WorldLogger
{
    public const int LogCategory = 9601;
}
