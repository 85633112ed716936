/*
 * Gives the blacksmith an overlay in canvas setups. When its owner's profile is the session's own,
 * a press tries to finish the troop upgrade.
 */
using UnityEngine;

public class EntityBlacksmith : EntityComponent, EntityInteractable
{
	
	public EntityBlacksmith ()
	{
	}

	public bool PressedOnCanvasView()
	{
		PlayerProfile profile = Owner.PlayerInfo.Profile;
		if (profile == Session.Instance.Profile)
		{
			return profile.Troops.TryFinishUpgrade();
		}
		return false;
	}

	override public void PopulateViewComponents (GameObject go)
	{
		if (World.Setup is CanvasWorldSetup)
		{
			BlacksmithOverlay.Create (Entity); 
		} 
	}
}
