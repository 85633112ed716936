// Stand-in for NGUI's UI2DSprite (UI toolkit): a widget showing an engine Sprite; it keeps the sprite, nothing is drawn.
using UnityEngine;

public class UI2DSprite : UIBasicSprite
{
	[SerializeField] Sprite mSprite;
	[SerializeField] Material mMat;
	[SerializeField] Shader mShader;

	public Sprite nextSprite;

	public Sprite sprite2D
	{
		get { return mSprite; }
		set
		{
			if (mSprite != value)
			{
				mSprite = value;
				nextSprite = null;
				MarkAsChanged();
			}
		}
	}

	public override Material material
	{
		get { return mMat; }
		set { mMat = value; }
	}

	public override Shader shader
	{
		get { return mMat != null ? mMat.shader : mShader; }
		set { mShader = value; }
	}

	public override Texture mainTexture
	{
		get
		{
			if (mSprite != null) return mSprite.texture;
			return mMat != null ? mMat.mainTexture : null;
		}
		set { }
	}

	/// <summary>Sizes the widget to the sprite's pixel rectangle.</summary>
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		if (mType == Type.Tiled || mSprite == null) return;
		Rect rect = mSprite.rect;
		int w = Mathf.RoundToInt(rect.width);
		int h = Mathf.RoundToInt(rect.height);
		if ((w & 1) == 1) ++w;
		if ((h & 1) == 1) ++h;
		width = w;
		height = h;
	}
}
