/*
 * Raises the holder's max health while attached and lowers it by the same amount on removal,
 * telling the owner the old and new max each time. The amount is either a flat value or the value
 * times the template's hp, and the same bonus is also reported into stat settings.
 */
using com.torvinex.wolf.config;

public class EntityBonusHealthEffect : EntityEffect
{
    private BonusHealthEffect eff;

    public EntityBonusHealthEffect(EffectTemplate effectTemplate) : base(effectTemplate)
    {
        eff = effectTemplate.bonusHealth;
    }

    public override void SetParent(TileEntity parent)
    {
        base.SetParent(parent);

        float originalMax = Status.MaxHealth;
        Status.AddMaxhealth(GetAmountToAdd());
        
        if (Owner != null)
        {
            Owner.OnEntityMaxHealthBuffed(Status, originalMax, Status.MaxHealth);
        }
    }

    public override void OnRemoved()
    {
        base.OnRemoved();

        float originalMax = Status.MaxHealth;
        Status.AddMaxhealth(-GetAmountToAdd());

        if (Owner != null)
        {
            Owner.OnEntityMaxHealthBuffed(Status, originalMax, Status.MaxHealth);
        }
    }

    /// <summary>
    /// Returns 0 when the template hp is 0. Example: a non-additive value of 0.2 with hp 500 gives
    /// 100, and an additive 50 gives 50. SetParent and OnRemoved both call this, so the two changes
    /// cancel as long as eff and Template.hp stay the same in between.
    /// </summary>
    private float GetAmountToAdd()
    {
        if (Template.hp == 0)
        {
            return 0;
        }

        float toAdd = eff.value;
        if (eff.additive == false)
        {
            toAdd *= Template.hp;
        }

        return toAdd;
    }

    /// <summary>
    /// Additive bonuses are added to EffHealthAdd; multiplicative ones are summed into
    /// EffHealthMulti.
    /// </summary>
    public override void ApplyToEntityStatSetting(EntityStatSettings settings)
    {
        base.ApplyToEntityStatSetting(settings);

        if (eff.additive == true)
        {
            settings.EffHealthAdd += eff.value;
        }
        else
        {
            settings.EffHealthMulti += eff.value;
        }
    }
}
