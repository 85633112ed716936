/*
 * Loads a crafting resource's icon into the Portrait renderer's material. It prefers the scaling
 * sprite and falls back to the uiImage asset.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class CraftingResourceChestContent : MonoBehaviour
{
	public GameObject Portrait;

	public void SetMaterial(CraftingResourceTemplate craftingResource)
	{
		ScalingSprite visualSprite = craftingResource.GetIconScalingSprite();
		UnityAsset visualAsset = craftingResource.uiImage;

		if (Portrait != null)
		{
			// Renderer.material gives this renderer its own material instance, so other objects
			// that share the material are unchanged.
			Material portraitMat = Portrait.GetComponent<Renderer>().material;
			if (portraitMat != null)
			{
				if (visualSprite != null)
				{
					ResourceLoader.Instance.LoadTextureIntoMaterial(
						visualSprite,
						portraitMat
					);
				}
				else if (visualAsset != null)
				{
					ResourceLoader.Instance.LoadTextureIntoMaterial(
						visualAsset,
						portraitMat
					);
				}
			}
		}
	}
}
