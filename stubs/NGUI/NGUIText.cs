// Stand-in for NGUI's NGUIText (UI toolkit): the text markup rules; StripSymbols removes the [..] tags a label would read.
using System.Text;

public static class NGUIText
{
	/// <summary>Removes colour tags ([rrggbb], [rrggbbaa], [-]) and style tags ([b], [i], [u], [s], [c], [sub], [sup], [url=..], their closing forms).</summary>
	public static string StripSymbols(string text)
	{
		if (text == null) return null;
		var sb = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; )
		{
			char c = text[i];
			if (c == '[')
			{
				int len = SymbolLength(text, i);
				if (len > 0)
				{
					i += len;
					continue;
				}
			}
			sb.Append(c);
			++i;
		}
		return sb.ToString();
	}

	static int SymbolLength(string text, int index)
	{
		int length = text.Length;
		if (index + 2 >= length || text[index] != '[') return 0;
		if (text[index + 1] == '-')
			return text[index + 2] == ']' ? 3 : 0;
		int close = text.IndexOf(']', index + 1);
		if (close < 0) return 0;
		string inner = text.Substring(index + 1, close - index - 1);
		switch (inner)
		{
			case "b": case "i": case "u": case "s": case "c": case "sub": case "sup":
			case "/b": case "/i": case "/u": case "/s": case "/c": case "/sub": case "/sup": case "/url":
				return close - index + 1;
		}
		if (inner.StartsWith("url=")) return close - index + 1;
		if ((inner.Length == 6 || inner.Length == 8) && IsHex(inner)) return close - index + 1;
		return 0;
	}

	static bool IsHex(string s)
	{
		foreach (char ch in s)
			if (!((ch >= '0' && ch <= '9') || (ch >= 'a' && ch <= 'f') || (ch >= 'A' && ch <= 'F'))) return false;
		return true;
	}
}
