/*
 * Passes when the template's titan is set and its level on the context profile lies within
 * minLevel and maxLevel, where -1 turns a bound off.
 */
using com.torvinex.wolf.config;

public class TitanRangePredicate : BasePredicate
{
    public readonly TitanRangeRequirement template;

    public TitanRangePredicate(TitanRangeRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        if (GetTitan() == null)
        {
            return false;
        }

        // Example: min 5 and max -1 with level 7 passes, while level 4 fails. Progress is read
        // separately for each bound.
        bool minLevelCorrect = !(template.minLevel != -1 && GetCurrentProgress(context) < template.minLevel);
        bool maxLevelCorrect = !(template.maxLevel != -1 && GetCurrentProgress(context) > template.maxLevel);

        return minLevelCorrect && maxLevelCorrect;

    }

    public override int GetGoalProgress()
    {
        // The goal is minLevel even when it is -1.
        return template.minLevel;
    }

    public override int GetCurrentProgress(RequirementContext context)
    {
        TitanTemplate target = GetTitan();
        return target != null ? context.Profile.Titans.GetTitanLevel(target) : 0;
    }

    TitanTemplate GetTitan()
    {
        return template.titan;
    }
}
