// Stand-in for NGUI's UIFont (UI toolkit): a bitmap font or a wrapper around a dynamic font, with an optional replacement font.
using UnityEngine;

public class UIFont : MonoBehaviour
{
	[SerializeField] Material mMat;
	[SerializeField] UIAtlas mAtlas;
	[SerializeField] UIFont mReplacement;
	[SerializeField] Font mDynamicFont;
	[SerializeField] int mDynamicFontSize = 16;
	[SerializeField] FontStyle mDynamicFontStyle = FontStyle.Normal;

	public UIFont replacement
	{
		get { return mReplacement; }
		set { mReplacement = value != this ? value : null; }
	}

	public bool isDynamic
	{
		get { return (mReplacement != null) ? mReplacement.isDynamic : (mDynamicFont != null); }
	}

	public Font dynamicFont
	{
		get { return (mReplacement != null) ? mReplacement.dynamicFont : mDynamicFont; }
		set
		{
			if (mReplacement != null) mReplacement.dynamicFont = value;
			else mDynamicFont = value;
		}
	}

	public int defaultSize
	{
		// Always the dynamic size here; NGUI gives a bitmap font its own character size.
		get { return (mReplacement != null) ? mReplacement.defaultSize : mDynamicFontSize; }
		set
		{
			if (mReplacement != null) mReplacement.defaultSize = value;
			else mDynamicFontSize = value;
		}
	}

	public FontStyle dynamicFontStyle
	{
		get { return (mReplacement != null) ? mReplacement.dynamicFontStyle : mDynamicFontStyle; }
		set
		{
			if (mReplacement != null) mReplacement.dynamicFontStyle = value;
			else mDynamicFontStyle = value;
		}
	}

	public UIAtlas atlas
	{
		get { return (mReplacement != null) ? mReplacement.atlas : mAtlas; }
		set
		{
			if (mReplacement != null) mReplacement.atlas = value;
			else mAtlas = value;
		}
	}

	public Material material
	{
		get
		{
			if (mReplacement != null) return mReplacement.material;
			if (mAtlas != null) return mAtlas.spriteMaterial;
			// Gives mMat even when null; NGUI then falls back to the dynamic font's material.
			return mMat;
		}
		set
		{
			if (mReplacement != null) mReplacement.material = value;
			else mMat = value;
		}
	}
}
