/*
 * When attached to a parent, fills every absorb-spell-cast effect already on that parent to its
 * maximum stacks. Absorb effects added to the parent later are not changed.
 */
using System.Collections.Generic;

public class EntityAbsorbSpellBoostEffect : EntityEffect
{
	public EntityAbsorbSpellBoostEffect(com.torvinex.wolf.config.EffectTemplate effectTemplate) : base(effectTemplate)
	{
	}

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		var foundStackEffects = parent.Effects.List.FindAll(x => x is EntityAbsorbSpellCastEffect);
		foreach(var foundStackEffect in foundStackEffects)
		{
			var stackEffect = foundStackEffect as EntityAbsorbSpellCastEffect;
      stackEffect.BoostStacksToFull();
		}
	}
}
