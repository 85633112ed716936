/*
 * Makes its entity temporarily act for the caster's owner. It clears the navigation target both
 * when switching and when switching back. It also marks each confusable area effect on the cast
 * target as confused while the effect lasts.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;

public class SwitchOwnerEffect : EntityEffect
{
	private EntityOwner TargetOwner;

	public SwitchOwnerEffect(EffectTemplate effectTemplate) : base(effectTemplate)
	{
		
	}

	public override void SetParent (TileEntity parent)
	{
		base.SetParent (parent);
		TargetOwner = CastData.Producer.Owner;

		if (TargetOwner != null)
		{
			entity.AssumedOwner = TargetOwner;
			Navigation.SetTargetEntity(null);
		}
		// This runs even when the producer has no owner and the owner switch was skipped.
		ConfuseAreaEffect(CastData.Target, true);
	}

	public override void OnRemoved ()
	{
		base.OnRemoved ();

		if (TargetOwner != null)
		{
			entity.AssumedOwner = entity.Owner;
			Navigation.SetTargetEntity(null);
		}
		ConfuseAreaEffect(CastData.Target, false);
	}


	private void ConfuseAreaEffect(TileEntity owner, bool confuse)
	{
		foreach (EntityEffect currentEffect in owner.Effects.List)
		{
			EntityAreaEffect areaEffect = currentEffect as EntityAreaEffect;
			if (areaEffect == null) {
				continue;
			}
			if (areaEffect.CanConfuse)
			{
				areaEffect.SetConfused(confuse);
			}
		}
	}

	/// <summary>
	/// Applies only when the target has abilities or at least one effect.
	/// </summary>
	public static bool CanApply(CastData castData)
	{
	  return castData.Target.Abilities.HasAbilities || castData.Target.Effects.List.Count > 0;
	}

}
