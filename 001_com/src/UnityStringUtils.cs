using System.Globalization;
using UnityEngine;

/// <summary>
/// Colours as hex text: "rrggbb" or "rrggbbaa", with or without a leading '#'.
/// </summary>
public static class UnityStringUtils
{
	/// <summary>
	/// Alpha is 1 when the text has no alpha digits. Text that is not a colour gives white.
	/// </summary>
	public static Color GetColorFromHexString(this string hex)
	{
		if (string.IsNullOrEmpty(hex))
		{
			return Color.white;
		}
		hex = hex.Trim().TrimStart('#');
		uint value;
		if ((hex.Length != 6 && hex.Length != 8) || !uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
		{
			Logger.WarnCh("UI", "Not a hex colour: " + hex);
			return Color.white;
		}
		if (hex.Length == 6)
		{
			value = (value << 8) | 0xFF;
		}
		return new Color32((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
	}

	/// <summary>
	/// "rrggbb" in lower case, as NGUI colour tags take it; alpha is left out.
	/// </summary>
	public static string GetHexFromColor(Color color)
	{
		Color32 c = color;
		return c.r.ToString("x2") + c.g.ToString("x2") + c.b.ToString("x2");
	}
}
