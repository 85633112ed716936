/*
 * Takes the holder out of play while attached: it is marked busy, loses its collider and
 * targetability, and any nav obstacle component is told it was disrupted. Removal reverses those
 * three status changes, then casts each ability listed in the template's abilityOnDestroyEffect.
 */
using com.torvinex.wolf.config;

public class EntityDisruptionEffect : EntityEffect
{
    private AbilityTemplate[] abilities;

    public EntityDisruptionEffect(EffectTemplate template) : base(template)
    {
        if (template != null && template.abilityOnDestroyEffect != null)
        {
            abilities = template.abilityOnDestroyEffect.abilities;
        }
    }

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);

        // The effect itself is the busy-locker key; OnRemoved releases the same key, and each call
        // here has a matching reverse call there.
        Status.AddBusyLocker(this);
        Position.ReleaseCollider();
        Status.ReleaseTargetable();

        EntityNavObstacle nav = parent.FindComponent<EntityNavObstacle>();
        if (nav != null)
        {
            nav.OnDisrupted();
        }
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        Status.RemoveBusyLocker(this);
        Position.RetainCollider();
        Status.RetainTargetable();

        if (abilities != null)
        {
            // The holder is both caster and target, centred on its own position.
            CastData cd = new CastData(entity, entity, CenterPosition);
            foreach (AbilityTemplate t in abilities)
            {
                Caster.Cast(t, cd);
            }
        }
    }
}
