using System;
using com.torvinex.wolf.config;

public static class IntRangeExt {

    /// <summary>
    /// Is the specified value within the range, inclusive. i.e. the value contained in the range will return true.
    /// </summary>
    /// <param name="range">Range.</param>
    /// <param name="value">Value.</param>
    public static bool InRangeInclusive(this IntRange range, int value)
    {
        // Both ends count, so with min 3 and max 5, both 3 and 5 return true.
        return range.min <= value &&
               value <= range.max;
    }

    /// <summary>
    /// The size of the range: ie. max-min, exclusive. So a range of (0,10) returns 10.
    /// </summary>
    /// <returns>The size.</returns>
    /// <param name="range">Range.</param>
    public static int Size(this IntRange range)
    {
        // With min 3 and max 5 the size is 2, one less than the count of values inside. It goes
        // negative if max is below min.
        return range.max - range.min;
    }

}
