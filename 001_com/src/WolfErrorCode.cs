/// <summary>
/// Codes of game actions that failed.
/// </summary>
public static class WolfErrorCode
{
    public const int AllianceCreateFailed = 9101;
    public const int DonateTroopFailed = 9102;
}
