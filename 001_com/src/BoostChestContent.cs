/*
 * Displays a boost template as chest content by enabling one rarity frame, loading its portrait
 * into the portrait material, and optionally turning the object around or adding UI widgets.
 */
using UnityEngine;

using com.torvinex.wolf.config;

public class BoostChestContent : MonoBehaviour
{
	public GameObject[] Raritys;
	public GameObject BoostPortrait;
	public GameObject UnitNode;
	public bool flip = false;
	
	public void SetBoost(BaseBoost template, bool asUI)
	{
		// Example: rarity 2 gives index 1, a base frame index of 3 raises it to 3, and clamping to
		// three frames turns that into 2.
		int rarityIndex = template.rarity - 1;
		if(template.baseRarity != null)
		{
			rarityIndex = Mathf.Max(rarityIndex, template.baseRarity.boostFrameIndex);
		}

		int typeIndex = Mathf.Clamp(rarityIndex, 0, Raritys.Length - 1);
		for(int a = 0; a < Raritys.Length; a++)
		{
			Raritys[a].gameObject.SetActive(a == typeIndex);
		}
		
		if(BoostPortrait != null)
		{
			Material material = BoostPortrait.GetComponent<Renderer>().material;
			if(material != null)
			{
				ScalingSprite portraitSprite = template.GetScalingSprite();
				ResourceLoader.Instance.LoadTextureIntoMaterial(portraitSprite, material, portraitSprite.bounds);
			}
		}
		
		if(flip)
		{
			transform.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
		}
		
		if(UnitNode != null && asUI)
		{
			UnitNode.AddComponent<UIWidget>();
			UnitNode.AddComponent<UIWidget3D>();
		}
	}
}
