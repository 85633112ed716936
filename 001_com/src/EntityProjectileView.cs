/*
 * Plays the entity template's sound key with a "_death" suffix when the entity is removed,
 * subscribing only between init and release.
 */
using UnityEngine;

public class EntityProjectileView : ViewComponent
{
	public override void OnInit()
	{
		base.OnInit();
		if (Entity != null)
		{
			Entity.Removed += OnRemoved;
		}
	}

	public override void OnRelease()
	{
		base.OnRelease();
		if (Entity != null)
		{
			Entity.Removed -= OnRemoved;
		}
	}

	private void OnRemoved(TileEntity entity)
	{
		Sound.PostPrefixed(entity.Template.soundKey, "_death");
	}
}
