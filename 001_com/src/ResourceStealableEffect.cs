/*
 * Passes stored resources to the user's owner in proportion to the damage each attack does, and
 * passes whatever is left to the entity's own Owner when the effect is removed.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class ResourceStealableEffect : EntityEffect
{
	EntityResourceStorage storage;

	public ResourceStealableEffect() : base(null)
	{
	}

	public override void SetParent (TileEntity parent)
	{
		base.SetParent(parent);
		storage = Entity.FindComponent<EntityResourceStorage>();
	}

	public override int Priority
	{
		get
		{
			return -1000; // Should be processed as early as possible
		}
	}
	
	public override void ReceiveAttack (AttackData attackData)
	{
		if (storage != null)
		{
			// The share is damage over the current health, limited to 0..1. Damage 50 against 200
			// health moves 25 percent.
			float percentDestroyed = Mathf.Clamp(attackData.Damage / Status.Health, 0, 1);
			storage.TransferResourcePercent(percentDestroyed, World.Owners.UserOwner);
		}
	}
	
	public override void OnRemoved ()
	{
		base.OnRemoved();

		if (storage != null)
		{
			storage.TransferResourcePercent(1, Owner);
		}
	}
}
