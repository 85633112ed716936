/// <summary>
/// Codes of errors of the game's engine parts.
/// </summary>
public static class WolfErrors
{
    public const int FmodInitFailed = 9701;
}
