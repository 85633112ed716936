using System.Linq;
using com.torvinex.wolf.config;


public class PerkModifierPredicate : BasePredicate
{
	public readonly PerkModifierRequirement template;

	public PerkModifierPredicate(PerkModifierRequirement requirement)
	: base(requirement)
	{
		this.template = requirement;
	}

	/// <summary>
	/// The perk value is truncated to an int before the comparison, so a range min of 2.5 needs a
	/// current value of 3.
	/// </summary>
	public override bool Evaluate(RequirementContext context)
	{
        if (this.template.valueRange == null)
        {
            // Not a valid predicate unless it has a value set.
            return false;
        }
		int value = GetCurrentProgress(context);
		com.torvinex.wolf.config.FloatRange range = this.template.valueRange;
		return value >= range.min && value <= range.max;
	}

	public override string GetShortMessage(RequirementContext context)
	{
		float quantity = this.template.valueRange.min;

        // For this modifier the message names the alliance project level that grants the required
        // perk value, rather than the raw value. If no matching perk or project is found, the raw
        // value is used.
        if (this.template.perkModifier == PerkModifierType.AllianceMaxPortalLevel)
        {
            // Needs Unique handling as the predicate deals with the level of the associated project.
            // Convert value to project level
            PerkTemplate requiredPerk = Config.Shared.perks.FirstOrDefault(
                    (x) => x is ValueModifierPerk && (x as ValueModifierPerk).perkType ==this.template.perkModifier &&
                    (x as ValueModifierPerk).value == quantity
                );

            if (requiredPerk != null)
            {
                // search for the associated project
                AllianceProjectTemplate project = Config.Shared.allianceProjects.FirstOrDefault(
                                    (x) => x != null && x.perks != null && x.perks.FirstOrDefault(
                                                (y) => y.id == requiredPerk.id
                                            ) != null
                                );

                if (project != null)
                {
                    // temporarily overwrite quantity with project level to allow translation tag to populate correctly.
                    quantity = project.level;
                }
            }

        }

		return Lang.Tran("perk-" + this.template.perkModifier.ToString().ToLower() + "-required",
                        "min", StringUtils.AddCommasToNumber(quantity));
	}

	/// <summary>
	/// The goal truncates the float minimum, so 2.5 becomes 2.
	/// </summary>
	public override int GetGoalProgress()
	{
		return this.template.valueRange != null ? (int)this.template.valueRange.min : 0;
	}

	public override int GetCurrentProgress(RequirementContext context)
	{
        // A null profile counts as 0 progress. Modifiers that are not set default to 0.
        return context.Profile != null ? (int)context.Profile.Perks.GetModifierValue(this.template.perkModifier, 0) : 0;
	}
}
