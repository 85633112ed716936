/*
 * Checks that the user's inventory holds at least a minimum amount of one crafting resource,
 * summing counts across every item stack that grants it. The Create helpers build a requirement
 * from a reward, or from an id and an amount.
 */
using com.torvinex.wolf.config;
using TorviNex.Lang;
using Wolf;
using com.torvinex.wolf.model;

public class CraftingResourcePredicate : BasePredicate
{
	public readonly CraftingResourceRequirement template;

	public CraftingResourcePredicate( CraftingResourceRequirement requirement) : base(requirement)
	{
		template = requirement;
	}
	
	public static CraftingResourcePredicate Create(CraftingResourceReward craftingResourceReward)
	{
		// A null reward gives a null predicate, not one that fails.
		return craftingResourceReward != null
			? Create(craftingResourceReward.craftingResource_id, craftingResourceReward.quantity)
			: null;
	}
	 
	public static CraftingResourcePredicate Create(string craftingResourceId, int amount)
	{
		// The id joins the resource id and the amount, so "x" with 5 gives "x-5".
		var requirement = new CraftingResourceRequirement(Config.GameHandle.Root)
		{
			id = craftingResourceId + "-" + amount, 
			craftingResource_id = craftingResourceId, 
			minAmount = amount
		};
		return new CraftingResourcePredicate(requirement);
	}
	
	public override bool Evaluate(RequirementContext context)
	{
		InventoryItemTO[] userItems = ((UserProfile)context.Profile).Inventory.Items;
		int total_matches = 0;	
		for (int i = userItems.Length-1; i >= 0; --i)
		{
			InventoryItemTO item = userItems[i];
			// Stacks with no positive count, or with a reward that is not a crafting resource, are
			// skipped.
			if (item.count > 0 && item.reward != null && item.reward is CraftingResourceReward)
			{
				CraftingResourceReward mc = item.reward as CraftingResourceReward;
				// A null resource id in the template matches nothing, so only a minimum of 0 or
				// less can then pass.
				if (template.craftingResource_id != null && mc != null && mc.craftingResource_id == template.craftingResource_id)
				{
					total_matches += item.count;
				}
			}
		}
		
		return total_matches >= template.minAmount;
	}
}
