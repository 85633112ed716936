/// <summary>
/// Error codes of code paths that should never be reached.
/// </summary>
public static class CodeChunk
{
    public const int DivideByZero = 9401;
}
