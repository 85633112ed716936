using com.torvinex.wolf.config;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Sits on a language's custom font prefab: Replace points each font in Fonts at the matching
/// font in Replacements, so every label using it draws with the language's font. Clear undoes
/// all replacements made so far.
/// </summary>
public class FontReplacementSet : MonoBehaviour
{
	public UIFont[] Fonts;
	public UIFont[] Replacements;

	// Each replaced font with the replacement it had before, for Clear.
	private static readonly Dictionary<UIFont, UIFont> previous = new Dictionary<UIFont, UIFont>();

	/// <summary>
	/// The custom font prefab of a language, or null when it keeps the standard fonts.
	/// </summary>
	public static UnityAsset GetCustomFont(string languageId)
	{
		if (string.IsNullOrEmpty(languageId) || Config.Shared == null)
		{
			return null;
		}
		LanguageAsset language = Config.Shared.GetLanguageAssetById(languageId);
		return language != null ? language.replacementFont : null;
	}

	public static void Clear()
	{
		foreach (KeyValuePair<UIFont, UIFont> entry in previous)
		{
			if (entry.Key != null)
			{
				entry.Key.replacement = entry.Value;
			}
		}
		previous.Clear();
	}

	public void Replace()
	{
		if (Fonts == null || Replacements == null)
		{
			return;
		}
		for (int i = 0; i < Fonts.Length && i < Replacements.Length; i++)
		{
			UIFont font = Fonts[i];
			if (font == null || Replacements[i] == null)
			{
				continue;
			}
			if (!previous.ContainsKey(font))
			{
				previous[font] = font.replacement;
			}
			font.replacement = Replacements[i];
		}
	}
}
