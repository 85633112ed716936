using com.torvinex.wolf.config;


public class PlayerLeaguePredicate : BasePredicate
{
    public readonly PlayerLeagueLevelRequirement template;

    public PlayerLeaguePredicate(PlayerLeagueLevelRequirement requirement)
        : base(requirement)
    {
        this.template = requirement;
    }

    /// <summary>
    /// A null level range always fails. Both bounds are inclusive.
    /// </summary>
    public override bool Evaluate(RequirementContext context)
    {
        var currentLevel = this.GetCurrentProgress(context);

        var levelRange = this.template.levelRange;

        return (levelRange != null) && (currentLevel >= levelRange.min) && !(currentLevel > levelRange.max);
    }

    /// <summary>
    /// Amount of progress needed to meet this requirement
    /// </summary>
    public override int GetGoalProgress()
    {
        // This throws if levelRange is null, unlike Evaluate.
        return this.template.levelRange.min;
    }

    /// <summary>
    /// Amount of progress the current RequirementContext has towards meeting this requirement
    /// </summary>
    public override int GetCurrentProgress(RequirementContext context)
    {
        // This assumes the context has a profile; a null Profile throws.
        return context.Profile.Info.LeagueLevel;
    }

    public override string GetShortMessage(RequirementContext context)
    {
        return Lang.Tran("require-complete-personal-tournament", "Complete a personal tournament");
    }
}
