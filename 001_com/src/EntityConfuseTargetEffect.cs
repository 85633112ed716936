/*
 * While attached, makes the holder treat the caster's owner as its target owner and clears its
 * navigation target. Removal restores the holder's own owner and clears the target again.
 */
using com.torvinex.wolf.config;
using UnityEngine;


public class EntityConfuseTargetEffect : EntityEffect
{
    EntityOwner TargetOwner;

    public EntityConfuseTargetEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {

    }

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);

        // CastData and its Producer must be set before SetParent. If the producer has no owner,
        // nothing changes here and OnRemoved does nothing either.
        TargetOwner = CastData.Producer.Owner;

        if (TargetOwner != null)
        {
            entity.ConfusedTargetOwner = TargetOwner;
            Navigation.SetTargetEntity(null);
        }
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        if (TargetOwner != null)
        {
            entity.ConfusedTargetOwner = entity.Owner;
            Navigation.SetTargetEntity(null);
        }
    }

    /// <summary>
    /// Whether the effect applies depends only on the cast target having abilities.
    /// </summary>
    public static bool CanApply(CastData castData)
    {
        return castData.Target.Abilities.HasAbilities;
    }
}
