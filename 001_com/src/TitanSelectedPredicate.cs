using com.torvinex.wolf.config;

internal class TitanSelectedPredicate : BasePredicate
{
    public readonly TitanSelectedRequirement template;

    public TitanSelectedPredicate(TitanSelectedRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        if (template.titan != null)
        {
            // if the battle world has a titan set, we should return true only if the titan matches.
            if (TileWorld.Primary != null &&
                TileWorld.Primary.Setup.TitanGiven != null)
            {
                return TileWorld.Primary.Setup.TitanGiven.id == template.titan.id;

            }
            else if (context.Profile.Troops.BattleSetup != null)
            {
                return context.Profile.Troops.BattleSetup.titanId == template.titan.id;
            }
        }
        return false;
    }
}
