/*
 * Static helpers that format numbers with SALang's culture and build English or translated
 * ordinals. They also split delimited text with the whitespace around each delimiter removed,
 * parse ranges, hex colours and number lists, and convert UTF-8 text to and from Base64. All six
 * split helpers return an empty array for null or empty input.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

/// <summary>
/// String manipulation /parsing utils.
/// </summary>
public static class StringUtils
{
	
	public static string AddCommasToNumber(float num, int numDecimals = 0)
    {
        string retStr =string.Empty;

		// Magnitudes from 0.01 to 0.99 always get one decimal and numDecimals is ignored, so 0.42
		// gives 0.4. Zero and values below 0.01 fall through to whole-number formatting.
		if (Math.Abs(num) <= 0.99f && Math.Abs(num) >=0.01f)
		{
			retStr = num.ToString("0.0", SALang.Culture);
		}
		else
		{
			// Assign number a default string representation
			retStr = num.ToString("n0", SALang.Culture);
			if (numDecimals > 0)
			{
				// A fraction below 0.06 keeps the whole-number string, so 12.05 with 2 decimals
				// gives 12. Otherwise the custom format has no grouping, so 1234.56 with 2
				// decimals gives 1234.56 with no group separator.
				float decimalPlaces = num - (int)num;

				// Should person see [decimal] of a 1 k because it <=0.06?
				if (decimalPlaces >= 0.06f)
				{
					// Format string so it has the specified significant decimals
					string decimalFormat = "0.";
					for (int i = 0; i < numDecimals; i++)
					{
						decimalFormat += "0";
					}

					retStr = num.ToString(decimalFormat, SALang.Culture);
				}
			}
		}

        return retStr;
    }

    public static string AddCommasToFloat(float num, int numDecimals)
    {
        return AddCommasToNumber(num, numDecimals);
    }

    /// <summary>
    /// Extension on int: the n0 format gives group separators from SALang.Culture and no decimals.
    /// </summary>
    public static string AddCommasToNumber(this int num)
	{
		// Assign number a default string representation
		return num.ToString("n0", SALang.Culture);
	}    

    public static string AddOrdinal(int num)
    {
        string suf;

        // Numbers ending 11 to 13 in each hundred take th, so 111 gives 111th, while 21 gives 21st
        // and 102 gives 102nd.
        if (num % 100 >= 11 && num % 100 <= 13)
            suf = "th";
        else
        {
            switch (num % 10)
            {
                case 1:
                    suf = "st";
                    break;
                case 2:
                    suf = "nd";
                    break;
                case 3:
                    suf = "rd";
                    break;
                default:
                    suf = "th";
                    break;
            }
        }

        return AddCommasToNumber(num) + suf;
    }

    /// <summary>
    /// Uses the same suffix rules as AddOrdinal, but looks up translation ids ordinal-1 to
    /// ordinal-4 and puts the grouped number in place of [num]. The English pattern is the
    /// fallback, and ordinal-4 covers every th case, including 11 to 13.
    /// </summary>
    public static string AddOrdinalLoc(int num)
    {
        Dictionary<string, string> replacements = new Dictionary<string, string>
        {
            {"num", AddCommasToNumber(num)}
        };

        if (num % 100 >= 11 && num % 100 <= 13)
        {
            return SALang.Tran("ordinal-4", replacements, "[num]th");
        }
        else
        {
            switch (num % 10)
            {
                case 1:
                    return SALang.Tran("ordinal-1", replacements, "[num]st");
                case 2:
                    return SALang.Tran("ordinal-2", replacements, "[num]nd");
                case 3:
                    return SALang.Tran("ordinal-3", replacements, "[num]rd");
                default:
                    return SALang.Tran("ordinal-4", replacements, "[num]th");
            }
        }
    }

	public static string Percent(float percent, string format = "###")
	{
		// Scales a fraction to a percentage and rounds it, so 0.256 gives 26. Under the default
		// ### format, 0 prints as an empty string because # digits are optional.
		return Mathf.Round(percent * 100).ToString(format);
	}

	public static string[] SplitByHyphen(string str)
	{
		// Trims the ends, then splits on each hyphen and any spaces around it, so " a - b-c "
		// gives a, b and c; two adjacent hyphens give an empty entry.
		return string.IsNullOrEmpty(str) ? new string[] { } : Regex.Split(str.Trim(), @"\s*-\s*");
	}

	public static string[] SplitByPoint(string str)
	{
		return string.IsNullOrEmpty(str) ? new string[] { } : Regex.Split(str.Trim(), @"\s*\.\s*");
	}

	public static string[] SplitByComma(string str)
	{
		return string.IsNullOrEmpty(str) ? new string[] { } : Regex.Split(str.Trim(), @"\s*,\s*");
	}

	public static string[] SplitByPipe(string str)
	{
		// The pipe is escaped because a bare | means alternation in a regex.
		return string.IsNullOrEmpty(str) ? new string[] { } : Regex.Split(str.Trim(), @"\s*\|\s*");
	}

	public static string[] SplitByColon(string str)
	{
		return string.IsNullOrEmpty(str) ? new string[] { } : Regex.Split(str.Trim(), @"\s*:\s*");
	}

	public static string[] SplitBySemicolon(string str)
	{
		return string.IsNullOrEmpty(str) ? new string[] { } : Regex.Split(str.Trim(), @"\s*;\s*");
	}

	public static List<int> SplitToIntByComma(string str)
	{
		List<int> split = new List<int>();
		if (!string.IsNullOrEmpty(str))
			split.AddRange(SplitByComma(str).Select(s => Int32.Parse(s)).ToArray());
		return split;
	}

	public static List<float> SplitToFloatByComma(string str)
	{
		List<float> split = new List<float>();
		if (!string.IsNullOrEmpty(str))
			split.AddRange(SplitByComma(str).Select(s => float.Parse(s)).ToArray());
		return split;
	}

	//Use to parse out range values like 0 - 1 or 10.5 - 25.2 - This will set a min as 0 and max as 0 if the rangString is not valid
	public static Vector2 GetFloatRangeFromString(string rangeString)
	{
		if (rangeString != null)
		{
			// Uses the first match of two digit-and-dot groups around a hyphen, so "10.5 - 25.2"
			// gives (10.5, 25.2), while "5 -" leaves the high side empty and returns Vector2.zero.
			Match fromToMatch = Regex.Match(rangeString, @"(\d*\.?\d*)\s*\-\s*(\d*\.?\d*)");
			if (fromToMatch != null && fromToMatch.Groups.Count == 3)
			{
				string low = fromToMatch.Groups[1].ToString();
				string high = fromToMatch.Groups[2].ToString();
				if (low != string.Empty && low != "." && high != string.Empty && high != ".")
				{
					return new Vector2(float.Parse(low), float.Parse(high));
				}
			}
		}
		return Vector2.zero;
	}

	public static Color GetColorFromHexString(string colourStr)
	{

		if (colourStr == null) return Color.clear;
		colourStr = colourStr.Trim();

		if (colourStr.Length == 0)
			return Color.clear;

		bool hasAlpha = (colourStr.Length > 6);

		// The whole trimmed string must be bare hex digits, with no # prefix, and is read as
		// AARRGGBB. Shift binds tighter than &, so FF8000 gives R 1, G 128/255 and B 0 with alpha
		// 1, and 80FF8000 gives alpha 128/255.
		uint colour = uint.Parse(colourStr, System.Globalization.NumberStyles.HexNumber);

		return new Color(
			(colour >> 16 & 0xFF) / 255f,
			(colour >> 8 & 0xFF) / 255f,
			(colour & 0xFF) / 255f,
			hasAlpha ? (colour >> 24 & 0xFF) / 255f : 1f);
	}

	public static string ToBase64(string str)
	{
		if (string.IsNullOrEmpty(str))
			return str;
		// Null and empty strings pass through unchanged; otherwise the UTF-8 bytes are encoded, so
		// "hi" gives aGk=.
		byte[] bytes = Encoding.UTF8.GetBytes(str);
		return Convert.ToBase64String(bytes);
	}
	
	public static string FromBase64(string str)
	{
		try
		{
			if (string.IsNullOrEmpty(str))
				return str;
			byte[] bytes = Convert.FromBase64String(str);
			return Encoding.UTF8.GetString(bytes);
		}
		catch (System.Exception e)
		{
			// A malformed Base64 string makes Convert.FromBase64String throw; the error is logged
			// with code 20000, the same value as SharedErrorCodes.BASE_64_CONVERSION, and an empty
			// string is returned.
			Logger.Error(20000, "Failed to get string from \"" + str + "\" Exc: " + e);
			return string.Empty;
		}
	}
}
