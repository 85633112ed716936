/*
 * Converts between hex colour strings and Unity Color/Color32. Parsing reads RRGGBB, and when the
 * trimmed text is longer than six characters it takes the top byte as alpha (AARRGGBB). Formatting
 * writes six digits for opaque colours and eight, alpha first, otherwise.
 */
using System;
using System.Globalization;
using UnityEngine;

// This class deals with converting string values from cms to appropriate client types
public static class CmsConverter
{
	public static Color ParseColor(string colourStr)
	{
		if (string.IsNullOrEmpty(colourStr))
			return Color.clear;

		try
		{
			colourStr = colourStr.Trim();
			bool hasAlpha = colourStr.Length > 6;
			uint val = uint.Parse(colourStr, NumberStyles.HexNumber);
			// For example "80FF0000" parses to val 0x80FF0000, giving r=1, g=0, b=0 and a≈0.5.
			return new Color((float)(val >> 16 & 0xff) / 255.0f, (float)(val >> 8 & 0xff) / 255.0f, (float)(val & 0xff) / 255.0f,
				hasAlpha ? (float)(val >> 24 & 0xff) / 255.0f : 1.0f);
		}
		catch (System.Exception)
		{
			// Any parse failure, such as non-hex text, ends here, so callers get Color.clear
			// instead of an exception.
			Logger.ErrorCh("config", 46, "Could not parse colour string " + colourStr);
			return Color.clear;
		}
	}

	public static Color32 ParseColor32(string colourStr)
	{
		if (colourStr == null)
			return Color.clear;

		colourStr = colourStr.Trim();
		bool hasAlpha = colourStr.Length > 6;
		// Unlike ParseColor, malformed text throws from here instead of returning clear.
		uint val = uint.Parse(colourStr, NumberStyles.HexNumber);
		return new Color32((byte)(val >> 16 & 0xff), (byte)(val >> 8 & 0xff), (byte)(val & 0xff), (byte)(hasAlpha ? val >> 24 & 0xff : 255));
	}

	public static string ToString(Color color)
	{
		// Alpha is compared exactly, so any value below 1 produces the eight-digit form.
		if (color.a != 1f)
		{
			uint rgb = (uint) ((((Mathf.RoundToInt(color.a * 255)) << 24) + ((Mathf.RoundToInt(color.r * 255)) << 16) + ((Mathf.RoundToInt(color.g * 255)) << 8) + (Mathf.RoundToInt(color.b * 255))));
			return rgb.ToString("X8");
		}
		else
		{
			uint rgb = (uint) (((Mathf.RoundToInt(color.r * 255)) << 16) + ((Mathf.RoundToInt(color.g * 255)) << 8) + (Mathf.RoundToInt(color.b * 255)));
			return rgb.ToString("X6");
		}
	}

	public static string ToString(Color32 color)
	{
		if (color.a != 255)
		{
			uint rgb = (uint) (((uint)color.a<<24) + ((uint) (color.r<<16)) + ((uint) (color.g<<8)) + color.b);
			return rgb.ToString("X8");
		}
		else
		{
			uint rgb = (uint) (((uint)color.r<<16) + ((uint) (color.g<<8)) + ((uint)color.b));
			return rgb.ToString("X6");
		}
	}
}
