/*
 * Looks up the visual for a resource type and loads its image into the Portrait renderer's
 * material. A missing visual, image or Portrait leaves the material unchanged.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class CurrencyChestContent : MonoBehaviour
{
	public GameObject Portrait;

	public void SetCurrency(ResourceType resourceType)
	{
		ResourceVisual visual = ResourceDropEventUtils.GetResourceVisual(resourceType);
		UnityAsset visualSprite = visual?.image;
		if (visualSprite != null && Portrait != null)
		{
			Material portraitMat = Portrait.GetComponent<Renderer>().material;
			if (portraitMat != null)
			{
				ResourceLoader.Instance.LoadTextureIntoMaterial(
					visualSprite,
					portraitMat
				);
			}
		}
	}
}
