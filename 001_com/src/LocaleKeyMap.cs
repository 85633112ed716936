using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Device locale and language keys: the locale as "ll_CC" (e.g. "en_GB"), its country code in
/// lower case ("gb"), and the language key of the system language (ISO 639-1, e.g. "fr").
/// </summary>
public static class LocaleKeyMap
{
	private static readonly Dictionary<SystemLanguage, string> iso6391Keys = new Dictionary<SystemLanguage, string>
	{
		{ SystemLanguage.Afrikaans, "af" },
		{ SystemLanguage.Arabic, "ar" },
		{ SystemLanguage.Basque, "eu" },
		{ SystemLanguage.Belarusian, "be" },
		{ SystemLanguage.Bulgarian, "bg" },
		{ SystemLanguage.Catalan, "ca" },
		{ SystemLanguage.Chinese, "zh-tw" },
		{ SystemLanguage.ChineseSimplified, "zh-cn" },
		{ SystemLanguage.ChineseTraditional, "zh-tw" },
		{ SystemLanguage.Czech, "cs" },
		{ SystemLanguage.Danish, "da" },
		{ SystemLanguage.Dutch, "nl" },
		{ SystemLanguage.English, "en" },
		{ SystemLanguage.Estonian, "et" },
		{ SystemLanguage.Faroese, "fo" },
		{ SystemLanguage.Finnish, "fi" },
		{ SystemLanguage.French, "fr" },
		{ SystemLanguage.German, "de" },
		{ SystemLanguage.Greek, "el" },
		{ SystemLanguage.Hebrew, "he" },
		{ SystemLanguage.Hungarian, "hu" },
		{ SystemLanguage.Icelandic, "is" },
		{ SystemLanguage.Indonesian, "id" },
		{ SystemLanguage.Italian, "it" },
		{ SystemLanguage.Japanese, "ja" },
		{ SystemLanguage.Korean, "ko" },
		{ SystemLanguage.Latvian, "lv" },
		{ SystemLanguage.Lithuanian, "lt" },
		{ SystemLanguage.Norwegian, "no" },
		{ SystemLanguage.Polish, "pl" },
		{ SystemLanguage.Portuguese, "pt" },
		{ SystemLanguage.Romanian, "ro" },
		{ SystemLanguage.Russian, "ru" },
		{ SystemLanguage.SerboCroatian, "sh" },
		{ SystemLanguage.Slovak, "sk" },
		{ SystemLanguage.Slovenian, "sl" },
		{ SystemLanguage.Spanish, "es" },
		{ SystemLanguage.Swedish, "sv" },
		{ SystemLanguage.Thai, "th" },
		{ SystemLanguage.Turkish, "tr" },
		{ SystemLanguage.Ukrainian, "uk" },
		{ SystemLanguage.Vietnamese, "vi" },
	};

	/// <summary>
	/// The device locale with an underscore ("en_GB"), or null when the device names none.
	/// </summary>
	public static string GetLocale()
	{
		string name = CultureInfo.CurrentCulture.Name;
		return string.IsNullOrEmpty(name) ? null : name.Replace('-', '_');
	}

	/// <summary>
	/// The country part of a locale or country code, in lower case: "en_GB" and "GB" both give
	/// "gb". Null stays null.
	/// </summary>
	public static string GetLocaleCode(string locale)
	{
		if (string.IsNullOrEmpty(locale))
		{
			return locale;
		}
		int split = locale.LastIndexOfAny(new[] { '_', '-' });
		return (split >= 0 ? locale.Substring(split + 1) : locale).ToLowerInvariant();
	}

	/// <summary>
	/// The language key of the system language, or fallback when it has none.
	/// </summary>
	public static string GetSystemIso6391Key(string fallback)
	{
		string key;
		return iso6391Keys.TryGetValue(Application.systemLanguage, out key) ? key : fallback;
	}
}
