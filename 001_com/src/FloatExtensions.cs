/// <summary>
/// Number formatting on floats.
/// </summary>
public static class FloatExtensions
{
    /// <summary>
    /// A fraction as a whole percentage, e.g. 0.456 gives 45.
    /// </summary>
    public static int Percent(this float fraction)
    {
        return (int)(fraction * 100f);
    }
}
