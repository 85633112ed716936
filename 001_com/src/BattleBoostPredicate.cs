/*
 * Passes when any inventory stack has a positive count of a battle boost whose id
 * Config.Shared.GetBoostById finds, returning at the first such item.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class BattleBoostPredicate : BasePredicate
{
	public readonly com.torvinex.wolf.config.BattleBoostRequirement template;
	public BattleBoostPredicate(com.torvinex.wolf.config.BattleBoostRequirement requirement) : base (requirement)
	{
		this.template = requirement;
	}
	
	public override bool Evaluate (RequirementContext context)
	{
        UserProfile profile = (UserProfile)context.Profile;
		var inventoryItems = profile.Inventory.Items;
		
		for (int i = inventoryItems.Length-1; i>=0; i--)
		{
			var item = inventoryItems[i];
			
			if (item.count > 0 
				&& item.reward != null 
				&& item.reward is BattleBoosterReward
				&& Config.Shared.GetBoostById(((BattleBoosterReward)item.reward).boost_id) != null)
			{
				return true;
			}
		}

		return false;
	}
}
