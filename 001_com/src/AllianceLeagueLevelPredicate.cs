/*
 * Passes when the alliance's league level lies inside the configured inclusive range, with the
 * level read from the profile's alliance info.
 */
using com.torvinex.wolf.model;

public class AllianceLeagueLevelPredicate : BasePredicate
{
	public readonly com.torvinex.wolf.config.AllianceLeagueLevelRequirement template;
	public AllianceLeagueLevelPredicate(com.torvinex.wolf.config.AllianceLeagueLevelRequirement requirement) : base (requirement)
	{
		this.template = requirement;
	}
	
	public override bool Evaluate (RequirementContext context)
	{
		int level = this.GetCurrentProgress(context);
		var levelRange = this.template.levelRange;
		// A null levelRange fails the check; with min 3 and max 5, levels 3, 4 and 5 pass.
		return levelRange != null && level >= levelRange.min && level <= levelRange.max;
	}

	public override int GetGoalProgress ()
	{
		return this.template.levelRange.min;
	}
	
	public override int GetCurrentProgress(RequirementContext context)
	{
		if (context.Profile.Alliance == null)
		{
			return 0;
		}
		return context.Profile.Alliance.Info.LeagueLevel;
	}
}
