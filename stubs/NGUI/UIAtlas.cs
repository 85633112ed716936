// Stand-in for NGUI's UIAtlas (UI toolkit): a material plus the list of named sprites cut from its texture.
using System.Collections.Generic;
using UnityEngine;

public class UIAtlas : MonoBehaviour
{
	[SerializeField] Material material;
	[SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
	[SerializeField] float mPixelSize = 1f;
	[SerializeField] UIAtlas mReplacement;

	public Material spriteMaterial
	{
		get { return (mReplacement != null) ? mReplacement.spriteMaterial : material; }
		set
		{
			if (mReplacement != null) mReplacement.spriteMaterial = value;
			else material = value;
		}
	}

	public Texture texture
	{
		get { return (mReplacement != null) ? mReplacement.texture : (material != null ? material.mainTexture : null); }
	}

	public List<UISpriteData> spriteList
	{
		get { return (mReplacement != null) ? mReplacement.spriteList : mSprites; }
		set
		{
			if (mReplacement != null) mReplacement.spriteList = value;
			else mSprites = value;
		}
	}

	public float pixelSize
	{
		get { return (mReplacement != null) ? mReplacement.pixelSize : mPixelSize; }
		set
		{
			// Stores the value as given; NGUI's setter clamps the pixel size to 0.25–4.
			if (mReplacement != null) mReplacement.pixelSize = value;
			else mPixelSize = value;
		}
	}

	public UIAtlas replacement
	{
		get { return mReplacement; }
		set { mReplacement = value != this ? value : null; }
	}

	public UISpriteData GetSprite(string name)
	{
		if (mReplacement != null) return mReplacement.GetSprite(name);
		if (string.IsNullOrEmpty(name)) return null;
		foreach (var s in mSprites)
			if (s != null && s.name == name) return s;
		return null;
	}

	public BetterList<string> GetListOfSprites()
	{
		var list = new BetterList<string>();
		foreach (var s in spriteList)
			if (s != null && !string.IsNullOrEmpty(s.name)) list.Add(s.name);
		return list;
	}
}
