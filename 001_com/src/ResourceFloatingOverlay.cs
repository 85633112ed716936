using UnityEngine;
using com.torvinex.wolf.config;

/// <summary>
/// ResourceFloatingOverlay is an instance of an overlay that animates after use. It shows the resource symbol and amount
/// floating up.
/// </summary>
public class ResourceFloatingOverlay : WorldTrackingUI
{
	//_____________________________________
	//PRIVATE VARS
	[SerializeField]
	private ResourceAmountSymbol resource;	
	
	//_____________________________________
	//PUBLIC FUNCTIONS
	public void AnimateFor(TileEntity entity, ResourceType resType, int amount)
	{	
		// Tracking starts before the animation so the floating symbol begins at the entity's
		// position.
		Track(entity);
		
		if (resource)
		{
			resource.Set(resType, amount, false);

			// Floats the symbol up by 80 units over 2 of the animation's time units.
			DoFloatUpAnimation(resource.transform, 80f, 2f);
		}
	}
}
