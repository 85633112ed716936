/*
 * Adds the titan shrine overlay to its entity, but only in a canvas world setup.
 */
using UnityEngine;

public class EntityTitanShrine : EntityComponent
{
	
	public EntityTitanShrine ()
	{
	}

	override public void PopulateViewComponents (GameObject go)
	{
		if (World.Setup is CanvasWorldSetup)
		{
			TitanShrineOverlay.Create (Entity);
		}
	}
}
