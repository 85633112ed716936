using System.Collections.Generic;
using TorviNex.Lang;

/// <summary>
/// Translation lookups called on the text id itself ("key".Tran("Fallback")).
/// </summary>
public static class LangExtensions
{
	public static string Tran(this string id, string fallback = null)
	{
		return Lang.Tran(id, fallback);
	}

	public static string Tran(this string id, Dictionary<string, string> replacements, string fallback = null)
	{
		return Lang.Tran(id, replacements, fallback);
	}
}
