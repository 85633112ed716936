using UnityEngine;

/// <summary>
/// Builds textures from the image data a ResourceLink carries.
/// </summary>
public static class TextureUtils
{
	/// <summary>
	/// Decodes the link's JpegData; when AlphaJpegData of the same size is present, its red level
	/// becomes each pixel's alpha. The texture takes the link's wrap mode and the given name. Null
	/// when the data does not decode.
	/// </summary>
	public static Texture2D CreateTexture2D(ResourceLink link, string name)
	{
		Texture2D tex = new Texture2D(2, 2);
		if (!tex.LoadImage(link.JpegData))
		{
			Object.Destroy(tex);
			return null;
		}
		if (link.AlphaJpegData != null && link.AlphaJpegData.Length > 0)
		{
			Texture2D alphaTex = new Texture2D(2, 2);
			if (alphaTex.LoadImage(link.AlphaJpegData) && alphaTex.width == tex.width && alphaTex.height == tex.height)
			{
				Color32[] pixels = tex.GetPixels32();
				Color32[] alpha = alphaTex.GetPixels32();
				for (int i = 0; i < pixels.Length; i++)
				{
					pixels[i].a = alpha[i].r;
				}
				tex.SetPixels32(pixels);
			}
			Object.Destroy(alphaTex);
		}
		tex.wrapMode = link.JpegWrapMode;
		tex.name = name;
		tex.Apply();
		return tex;
	}
}
