/// <summary>
/// Error codes of the titan screens.
/// </summary>
public static class L
{
    public const int TITAN_ENHANCEMENT_ERROR = 9901;
}
