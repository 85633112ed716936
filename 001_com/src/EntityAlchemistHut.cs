/*
 * Adds the alchemist hut overlay to its entity, but only in a canvas world setup.
 */
using UnityEngine;

public class EntityAlchemistHut : EntityComponent
{
	
	public EntityAlchemistHut ()
	{
	}

	override public void PopulateViewComponents (GameObject go)
	{
		if (World.Setup is CanvasWorldSetup)
		{
			AlchemistHutOverlayUI.Create (Entity);
		}
	}
}
