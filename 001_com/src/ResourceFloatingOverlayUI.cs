/*
 * Spawns a copy of a prefab whose child symbol shows a resource type and amount, and on StartFloat
 * plays an upward float animation on that symbol; both steps skip a missing symbol.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class ResourceFloatingOverlayUI: MonoBehaviour{
	[SerializeField]
	private ResourceAmountSymbol resource;
	
	public static ResourceFloatingOverlayUI Spawn(ResourceFloatingOverlayUI prefab, ResourceType resType, int amount)
	{
		GameObject go = Instantiate(prefab.gameObject) as GameObject;
		ResourceFloatingOverlayUI resourceFloatingOverlay = go.GetComponent<ResourceFloatingOverlayUI>();
		if (resourceFloatingOverlay.resource != null)
		{
			resourceFloatingOverlay.resource.Set(resType, amount);
		}	
		return resourceFloatingOverlay;
	}
	
	public void StartFloat()
	{
		if (resource != null)
		{
			WorldTrackingUI.DoFloatUpAnimation(resource.transform, 80, 2.0f);	
		}
	}
}
