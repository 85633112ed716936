using UnityEngine;

/// <summary>
/// Wraps a single texture in a one-sprite UIAtlas so a UISprite can show it.
/// </summary>
public static class AtlasUtils
{
	/// <summary>
	/// The atlas lives on a new object under parent (or at the root when parent is null). Its
	/// material is a copy of material (a plain transparent UI material when null) drawing texture,
	/// and its one sprite, spriteName, covers the whole texture.
	/// </summary>
	public static UIAtlas CreateAtlasForTexture(this Texture texture, string spriteName, Material material = null, Transform parent = null)
	{
		GameObject go = new GameObject("Atlas_" + spriteName);
		if (parent != null)
		{
			go.transform.parent = parent;
		}
		UIAtlas atlas = go.AddComponent<UIAtlas>();

		Material atlasMaterial = material != null ? new Material(material) : new Material(Shader.Find("Unlit/Transparent Colored"));
		atlasMaterial.mainTexture = texture;
		atlas.spriteMaterial = atlasMaterial;

		UISpriteData sprite = new UISpriteData();
		sprite.name = spriteName;
		sprite.SetRect(0, 0, texture != null ? texture.width : 0, texture != null ? texture.height : 0);
		atlas.spriteList.Add(sprite);
		return atlas;
	}
}
