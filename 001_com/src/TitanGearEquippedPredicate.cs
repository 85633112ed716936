/*
 * Passes when the context profile has any equipped titan gear. Progress is reported as 0 or 1
 * against a goal of 1, and the short message is a localized string with a default text.
 */
using com.torvinex.wolf.config;


/// <summary>
/// This class defines a requirement for titan gear to be equipped on Ancients
/// </summary>
public class TitanGearEquippedPredicate : BasePredicate
{
    public readonly TitanGearEquippedRequirement template;

    public TitanGearEquippedPredicate(TitanGearEquippedRequirement titanGearReq ) : base(titanGearReq)
    {
        this.template = titanGearReq;
    }

    public override int GetGoalProgress()
    {
        return 1;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        // Progress mirrors Evaluate, so it reads 1 of 1 only when the requirement passes.
        return Evaluate(context) ? 1 : 0;
    }

    public override bool Evaluate(RequirementContext context)
    {
        // A null template leaves the result true. Otherwise, a null anywhere in the context chain
        // makes it false.
        bool equipped = true;
        if (template != null)
        {
            equipped =
                context != null &&
                context.Profile != null &&
                context.Profile.TitanGear != null &&
                context.Profile.TitanGear.HasGearAnyEquippedGear();
        }
        return equipped;
    }
        

    public override string GetShortMessage(RequirementContext context)
    {
        return Lang.Tran("titan-gear-equipped-requirement", "Equip a piece of Astral Gear to an Ancient");
    }

}
