/*
 * Compares the rarity order of the template's titan on the profile with the order of the
 * template's rarity.
 */
using com.torvinex.wolf.config;

public class TitanRarityPredicate : BasePredicate
{
    public readonly TitanRarityRequirement template;

    public TitanRarityPredicate(TitanRarityRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        return GetCurrentProgress(context) >= GetGoalProgress();
    }

    public override int GetGoalProgress()
    {
        // Without a titan, both goal and progress are 0, so the requirement passes. A titan whose
        // rarity comes back null counts as order 0.
        return (template.titan != null && template.rarity != null) ? template.rarity.order : 0;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        if (template.titan != null)
        {
            Rarity rarity = context.Profile.Titans.GetTitanRarity(template.titan);
            return rarity != null ? rarity.order : 0;
        }
        
        return 0;
    }
}
