/*
 * Turns the decoration to a fixed Euler rotation, 90 degrees about Y by default, for building
 * portraits.
 */
using UnityEngine;

public class BuildingDecorationViewComponent : ViewComponent
{
	public Vector3 portraitEulerRotation = new Vector3(0.0f, 90.0f, 0.0f);
	
	public void PrepareForPortrait(com.torvinex.wolf.config.BuildingTemplate building)
	{
		this.transform.rotation = Quaternion.Euler(this.portraitEulerRotation);
	}
}
