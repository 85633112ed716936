/*
 * Passes when the primary world's attacker mana falls within the template's inclusive range.
 * Having no primary world, no attacker state or no range makes it fail.
 */
using com.torvinex.wolf.config;

public class WorldManaPredicate : BasePredicate
{
    public readonly ManaRequirement template;


    public WorldManaPredicate(ManaRequirement requirement) : base(requirement)
    {
        this.template = requirement;
    }

    public override bool Evaluate(RequirementContext context)
    {
        if ( TileWorld.Primary != null && TileWorld.Primary.AttackerState != null)
        {
            WorldAttackerState state = TileWorld.Primary.AttackerState;
            int mana;

            // While a live mana display exists, its displayed mana is used. Otherwise, the state's
            // own mana value is read.
            if ( state.ManaDisplay != null && state.ManaDisplay.IsAlive() )
            {
                mana = state.ManaDisplay.GetDisplayedMana();
            }
            else
            {
                mana = state.Mana;
            }
            return template.manaRange != null && template.manaRange.InRangeInclusive(mana);
        }

        return false;
    }
}
