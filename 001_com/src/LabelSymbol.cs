using System.Collections.Generic;
using UnityEngine;
using TorviNex.Lang;

/// <summary>
/// A symbol's set of text labels, addressed by index: 0 is the main text, 1 and 2 the second and
/// third. Labels with a translation key get the translated text when the symbol starts, unless
/// code has set their text already.
/// </summary>
public class LabelSymbol : MonoBehaviour, Symbolic
{
	[SymbolInternal]
	public UILabel[] InternalLabels;

	/// <summary>
	/// One key per label; an empty key leaves that label's text as it is.
	/// </summary>
	public string[] TranslationKeys = new string[0];

	// Indices whose text code set before Start; their translation key is not applied.
	private readonly HashSet<int> setByCode = new HashSet<int>();

	void Start()
	{
		if (TranslationKeys == null)
		{
			return;
		}
		for (int i = 0; i < TranslationKeys.Length; i++)
		{
			UILabel label = GetLabel(i);
			if (label && !setByCode.Contains(i) && !string.IsNullOrEmpty(TranslationKeys[i]))
			{
				label.text = Lang.Tran(TranslationKeys[i]);
			}
		}
	}

	/// <summary>
	/// Returns null when there is no label at index.
	/// </summary>
	public UILabel GetLabel(int index)
	{
		if (InternalLabels == null || index < 0 || index >= InternalLabels.Length)
		{
			return null;
		}
		return InternalLabels[index];
	}

	public string GetText(int index)
	{
		UILabel label = GetLabel(index);
		return label ? label.text : null;
	}

	/// <summary>
	/// A missing label at index is skipped.
	/// </summary>
	public void SetText(string text, int index = 0)
	{
		UILabel label = GetLabel(index);
		if (label)
		{
			label.text = text;
			setByCode.Add(index);
		}
	}

	public void SetText2(string text)
	{
		SetText(text, 1);
	}

	public void SetText3(string text)
	{
		SetText(text, 2);
	}
}
