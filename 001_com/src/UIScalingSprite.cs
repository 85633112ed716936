using UnityEngine;

/// <summary>
/// A UISprite whose image is fitted into the widget by Mode. Center is the part of the image
/// (in 0..1 of its width and height) that must stay visible when the image is cropped to fill.
/// </summary>
public class UIScalingSprite : UISprite
{
	public enum ScalingMode
	{
		Disabled,
		OriginalSize,
		FixedToWidth,
		ScaleToFit,
		ScaleToFillAuto,
	}

	public ScalingMode Mode = ScalingMode.ScaleToFit;

	public Rect Center = new Rect(0f, 0f, 1f, 1f);

	/// <summary>
	/// When set, vertex colours carry the image's UVs relative to the widget rather than a tint,
	/// for materials that read them (live images use this).
	/// </summary>
	public bool ColoursAreRelativeUVs;

	/// <summary>
	/// Shows the same image as other, fitted the same way.
	/// </summary>
	public void CopySpriteFrom(UIScalingSprite other)
	{
		if (other == null)
		{
			return;
		}
		Mode = other.Mode;
		Center = other.Center;
		ColoursAreRelativeUVs = other.ColoursAreRelativeUVs;
		atlas = other.atlas;
		spriteName = other.spriteName;
	}
}
