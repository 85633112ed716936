/*
 * Adds the alliance portal overlay to its entity, but only in a canvas world setup.
 */
using UnityEngine;

public class EntityAlliancePortal : EntityComponent
{
	
	public EntityAlliancePortal ()
	{
	}

	override public void PopulateViewComponents (GameObject go)
	{
		if (World.Setup is CanvasWorldSetup)
		{
			AlliancePortalOverlay.Create (Entity); 
		} 
	}
}
