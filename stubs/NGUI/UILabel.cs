// Stand-in for NGUI's UILabel (UI toolkit): a widget holding text, font and overflow settings; it is never drawn, so text is measured by its lines only.
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
		Outline8,
	}

	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeFreely,
		ResizeHeight,
	}

	[SerializeField] Font mTrueTypeFont;
	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";
	[SerializeField] int mFontSize = 16;
	[SerializeField] FontStyle mFontStyle = FontStyle.Normal;
	[SerializeField] bool mEncoding = true;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] Effect mEffectStyle = Effect.None;
	[SerializeField] Color mEffectColor = Color.black;
	[SerializeField] Overflow mOverflow = Overflow.ShrinkContent;
	[SerializeField] int mSpacingX = 0;
	[SerializeField] int mSpacingY = 0;

	/// <summary>Set on labels whose text is shown as given, not looked up for translation.</summary>
	public bool localisationExempt = false;

	string mProcessedText;

	public string text
	{
		get { return mText; }
		set
		{
			if (mText == value) return;
			if (string.IsNullOrEmpty(value))
			{
				if (!string.IsNullOrEmpty(mText))
				{
					mText = "";
					MarkAsChanged();
					ProcessText();
				}
			}
			else
			{
				mText = value;
				MarkAsChanged();
				ProcessText();
			}
			if (autoResizeBoxCollider) ResizeCollider();
		}
	}

	public Font trueTypeFont
	{
		get
		{
			if (mTrueTypeFont != null) return mTrueTypeFont;
			return mFont != null ? mFont.dynamicFont : null;
		}
		set
		{
			if (mTrueTypeFont != value)
			{
				mTrueTypeFont = value;
				mFont = null;
				MarkAsChanged();
			}
		}
	}

	public UIFont bitmapFont
	{
		get { return mFont; }
		set
		{
			if (mFont != value)
			{
				mFont = value;
				mTrueTypeFont = null;
				MarkAsChanged();
			}
		}
	}

	public int fontSize
	{
		get { return mFontSize; }
		set
		{
			value = Mathf.Clamp(value, 0, 256);
			if (mFontSize != value)
			{
				mFontSize = value;
				MarkAsChanged();
				ProcessText();
			}
		}
	}

	public FontStyle fontStyle
	{
		get { return mFontStyle; }
		set { mFontStyle = value; }
	}

	public bool supportEncoding
	{
		get { return mEncoding; }
		set { mEncoding = value; }
	}

	public int maxLineCount
	{
		get { return mMaxLineCount; }
		set { mMaxLineCount = value; }
	}

	public Effect effectStyle
	{
		get { return mEffectStyle; }
		set { mEffectStyle = value; }
	}

	public Color effectColor
	{
		get { return mEffectColor; }
		set { mEffectColor = value; }
	}

	public Overflow overflowMethod
	{
		get { return mOverflow; }
		set
		{
			if (mOverflow != value)
			{
				mOverflow = value;
				ProcessText();
			}
		}
	}

	public int spacingX
	{
		get { return mSpacingX; }
		set { mSpacingX = value; }
	}

	public int spacingY
	{
		get { return mSpacingY; }
		set { mSpacingY = value; }
	}

	/// <summary>The text as it would be printed: markup removed when encoding is on, cut to the line limit.</summary>
	public string processedText
	{
		get
		{
			if (mProcessedText == null) ProcessText();
			return mProcessedText;
		}
	}

	/// <summary>With no font metrics, a label's lines are its text's own lines; ResizeHeight sets the height from their count.</summary>
	public void ProcessText()
	{
		string t = mEncoding ? NGUIText.StripSymbols(mText) : mText;
		if (t == null) t = "";
		string[] lines = t.Split('\n');
		if (mMaxLineCount > 0 && lines.Length > mMaxLineCount)
		{
			System.Array.Resize(ref lines, mMaxLineCount);
			t = string.Join("\n", lines);
		}
		mProcessedText = t;
		if (mOverflow == Overflow.ResizeHeight || mOverflow == Overflow.ResizeFreely)
		{
			int h = Mathf.Max(lines.Length * (mFontSize + mSpacingY) - mSpacingY, 2);
			if ((h & 1) == 1 && pivotOffset.y == 0.5f) ++h;
			SetDimensions(mWidth, h);
		}
	}

	/// <summary>With no glyph layout, the whole label rectangle is the link area of its first [url=...] link.</summary>
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		if (string.IsNullOrEmpty(mText)) return null;
		Vector3 local = cachedTransform.InverseTransformPoint(worldPos);
		Vector4 d = drawingDimensions;
		if (local.x < d.x || local.x > d.z || local.y < d.y || local.y > d.w) return null;
		int start = mText.IndexOf("[url=");
		if (start < 0) return null;
		start += 5;
		int end = mText.IndexOf(']', start);
		return end > start ? mText.Substring(start, end - start) : null;
	}

	public override Material material
	{
		get
		{
			if (mFont != null) return mFont.material;
			return null;
		}
		set { }
	}
}
