using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

/// <summary>
/// Translator for localisation
/// </summary>
public static class SALang
{
	/// <summary>
	/// Translator that will do translations
	/// </summary>
	public static ITranslator Translator;
	
	/// <summary>
	/// The current culture
	/// </summary>
	public static CultureInfo Culture = CultureInfo.CurrentCulture;
	
	/// <summary>
	/// Determines if there is a translation for the specified id in the translator
	/// </summary>
	/// <returns>
	/// <c>true</c> if has tran the specified id; otherwise, <c>false</c>.
	/// </returns>
	/// <param name='id'>
	/// Identifier.
	/// </param>
	public static bool HasTran(string id)
	{
		// Returns false when no Translator is set.
		return Translator != null ? Translator.HasTran(id) : false;
	}
	
	/// <summary>
	/// Get the translation for the specified id (assuming found otherwise return fallback)
	/// </summary>
	/// <param name='id'>
	/// The id of the translation
	/// </param>
	/// <param name='fallback'>
	/// The fallback string
	/// </param>
	public static string Tran(string id, string fallback = null)
	{
		return Tran(id, null, fallback);
	}
	
	/// <summary>
	/// Get the translation for the specified id (with formatting, assuming found otherwise return fallback)
	/// </summary>
	/// <param name='id'>
	/// The id of the translation
	/// </param>
	/// <param name='fallback'>
	/// The fallback string
	/// </param>
	public static string Tran(string id, Dictionary<string, string> replacements, string fallback = null)
	{
		// Without a Translator, "[key]" placeholders are filled into the fallback itself. The
		// fallback must then be non-null whenever replacements are passed.
		if(Translator == null)
		{
			return replacements == null ? fallback : ReplaceString(fallback, replacements);
		}
		return Translator.Tran(id, replacements, fallback);
	}
	
	/// <summary>
	/// Replaces every "[key]" occurrence, one key at a time in dictionary order. {"minute","5"} on
	/// "[minute]m" gives "5m". A value that contains another "[key]" can be replaced again by a
	/// later pair.
	/// </summary>
	public static string ReplaceString(string text, Dictionary<string, string> replacements)
	{
		string ret = text;
		
		foreach(KeyValuePair<string, string> pair in replacements)
		{
			ret = ret.Replace("[" + pair.Key + "]", pair.Value);
		}
		
		return ret;
	}
}
