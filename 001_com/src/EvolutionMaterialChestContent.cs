/*
 * Loads an evolution material's scaling sprite, with the sprite's bounds, into the Portrait
 * renderer's material. A null material, Portrait or sprite leaves it unchanged.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class EvolutionMaterialChestContent : MonoBehaviour
{
	public GameObject Portrait;

	public void SetMaterial(EvolutionMaterialTemplate evoMaterial)
	{
		if (evoMaterial == null)
		{
			return;
		}

		if (Portrait != null)
		{
			Material portraitMat = Portrait.GetComponent<Renderer>().material;
			if (portraitMat != null)
			{
				ScalingSprite visualSprite = evoMaterial.GetScalingSprite();
				if (visualSprite != null)
				{
					ResourceLoader.Instance.LoadTextureIntoMaterial(
						visualSprite,
						portraitMat,
						visualSprite.bounds
					);
				}
			}
		}
	}
}
