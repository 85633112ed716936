/// <summary>
/// Codes of errors found in the data a method is given.
/// </summary>
public static class Error
{
    public const int INVALID_INPUT_DATA = 9801;
    public const int GAME_STATE_INVALID = 9802;
}
