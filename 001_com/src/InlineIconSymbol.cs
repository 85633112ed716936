using UnityEngine;

/// <summary>
/// A line of text with an icon inside it: left text, icon, right text, laid out left to right by
/// Reposition. Empty texts and a missing icon take no room.
/// </summary>
public class InlineIconSymbol : MonoBehaviour, Symbolic
{
	[SymbolInternal]
	public UILabel InternalLeftLabel;

	[SymbolInternal]
	public UISprite InternalIconSprite;

	[SymbolInternal]
	public UILabel InternalRightLabel;

	/// <summary>
	/// Gap between neighbouring parts, in pixels.
	/// </summary>
	public int Spacing = 4;

	/// <summary>
	/// Icon followed by text; a null icon shows the text alone.
	/// </summary>
	public void Set(string iconSpriteName, string text)
	{
		Set(null, iconSpriteName, text);
	}

	public void Set(string leftText, string iconSpriteName, string rightText)
	{
		if (InternalIconSprite)
		{
			bool hasIcon = !string.IsNullOrEmpty(iconSpriteName);
			InternalIconSprite.gameObject.SetActive(hasIcon);
			if (hasIcon)
			{
				InternalIconSprite.spriteName = iconSpriteName;
			}
		}
		SetText(InternalLeftLabel, leftText);
		SetText(InternalRightLabel, rightText);
		Reposition();
	}

	public void SetLeftText(string text)
	{
		SetText(InternalLeftLabel, text);
		Reposition();
	}

	public void SetRightText(string text)
	{
		SetText(InternalRightLabel, text);
		Reposition();
	}

	/// <summary>
	/// Places the visible parts one after another from x = 0.
	/// </summary>
	public void Reposition()
	{
		float x = 0f;
		x = Place(InternalLeftLabel, x);
		x = Place(InternalIconSprite, x);
		Place(InternalRightLabel, x);
	}

	private float Place(UIWidget widget, float x)
	{
		if (!widget || !widget.gameObject.activeSelf)
		{
			return x;
		}
		Vector3 position = widget.transform.localPosition;
		widget.transform.localPosition = new Vector3(x, position.y, position.z);
		return x + widget.width + Spacing;
	}

	private static void SetText(UILabel label, string text)
	{
		if (label)
		{
			label.text = text ?? string.Empty;
			label.gameObject.SetActive(!string.IsNullOrEmpty(text));
		}
	}
}
