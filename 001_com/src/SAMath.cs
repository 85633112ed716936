using System;
using UnityEngine;

/// <summary>
/// Provides access to many common math functions.
/// </summary>
public static class SAMath
{
    /// <summary>
    /// Rounds a value to an int
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static float Round(float value)
    {
	   // Rounding away from zero, so 2.5 gives 3 and -2.5 gives -3, unlike Math.Round's default
	   // banker's rounding.
	   return (float)Math.Round((double)value, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Rounds a value to the nearest int.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static int RoundToInt(float value)
    {
        return (int)Math.Round((double)value, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Rounds a value to the specified number of fractional digits.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static float Round(float value, int digits)
    {
	   // Rounds to the given number of decimal places, with the same away-from-zero rule; work is
	   // done in double.
	   return (float)Math.Round((double)value, digits, MidpointRounding.AwayFromZero);
    }

    /// <summary>
    /// Rounds a value to the nearest whole number.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static double Round(double value)
    {
	   return Math.Round(value, MidpointRounding.AwayFromZero);
    }
}
