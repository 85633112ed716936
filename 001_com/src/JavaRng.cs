/// <summary>
/// The random number generator of java.util.Random (48-bit linear congruential), so a seed gives
/// the same numbers as on the Java server.
/// </summary>
public class JavaRng
{
    private const long Multiplier = 0x5DEECE66DL;
    private const long Addend = 0xBL;
    private const long Mask = (1L << 48) - 1;

    private long seed;

    public JavaRng(long seed)
    {
        this.seed = (seed ^ Multiplier) & Mask;
    }

    private int Next(int bits)
    {
        seed = (seed * Multiplier + Addend) & Mask;
        return (int)((ulong)seed >> (48 - bits));
    }

    /// <summary>
    /// A number from 0 to bound - 1; bound must be positive.
    /// </summary>
    public int NextInt(int bound)
    {
        if (bound <= 0)
        {
            throw new System.ArgumentException("bound must be positive");
        }
        if ((bound & -bound) == bound)
        {
            return (int)((bound * (long)Next(31)) >> 31);
        }
        int bits;
        int val;
        do
        {
            bits = Next(31);
            val = bits % bound;
        }
        while (bits - val + (bound - 1) < 0);
        return val;
    }
}
