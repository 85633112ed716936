/*
 * Holds a mana amount on an entity and, when the entity's status reports it killed, passes the
 * amount through each of the entity's effects in order, truncating to int after each, then hands
 * the result to every ManaAwareWorldComponent in the world.
 */
using UnityEngine;

public class ManaStorage : EntityComponent
{
	public int StoredMana { get; private set; }
	
	// -------------------------------------------------------------------------
	// ManaStorage
	// -------------------------------------------------------------------------
	public ManaStorage(int mana = 0)
	{
		StoredMana = mana;
	}

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		Status.Killed += HandleKilled;
	}

	void HandleKilled(EntityStatus status)
	{
		int mana = StoredMana;
		Effects.List.ForEach(delegate(EntityEffect e) { mana = (int)e.GetManaProduced(mana); });
		World.ForEachComponent<ManaAwareWorldComponent>((o) => o.GiveOffMana(entity, mana));
	}

	// -------------------------------------------------------------------------
	// PopulateViewComponents
	// -------------------------------------------------------------------------
	public override void PopulateViewComponents(GameObject go)
	{
		base.PopulateViewComponents(go);
		ManaTargetOverlay.CreateIfRequired(this);
	}
}
