/*
 * Checks that the user's inventory holds at least a minimum amount of one evolution material,
 * summing counts from each item whose reward is that material. Create builds a requirement with an
 * id made from the material id and the amount, or returns null for a null reward.
 */
using com.torvinex.wolf.config;
using TorviNex.Lang;
using Wolf;
using com.torvinex.wolf.model;

public class EvolutionMaterialPredicate : BasePredicate
{
	public readonly EvolutionMaterialRequirement template;

	public EvolutionMaterialPredicate( EvolutionMaterialRequirement requirement) : base(requirement)
	{
		template = requirement;
	}
	
	public static EvolutionMaterialPredicate Create(EvolutionMaterialReward evolutionMaterialReward)
	{
		return evolutionMaterialReward != null
			? Create(evolutionMaterialReward.evolutionMaterial_id, evolutionMaterialReward.quantity)
			: null;
	}
	
	public static EvolutionMaterialPredicate Create(string evolutionMaterialId, int amount)
	{
		var requirement = new EvolutionMaterialRequirement(Config.GameHandle.Root)
		{
			id = evolutionMaterialId + "-" + amount, 
			evolutionMaterial_id = evolutionMaterialId, 
			minAmount = amount
		};
		return new EvolutionMaterialPredicate(requirement);
	}

	public override bool Evaluate(RequirementContext context)
	{
		// The profile is cast directly, so this check expects a UserProfile.
		InventoryItemTO[] userItems = ((UserProfile)context.Profile).Inventory.Items;
		int total_matches = 0;	
		for (int i = userItems.Length-1; i >= 0; --i)
		{
			InventoryItemTO item = userItems[i];
			// Every matching item's count is added as it stands, with no check that it is
			// positive.
			EvolutionMaterialReward mc = item.reward as EvolutionMaterialReward;
			// A null material id in the template matches nothing, so the total stays 0.
			if(template.evolutionMaterial_id != null && mc != null && mc.evolutionMaterial_id == template.evolutionMaterial_id)
			{
				total_matches += item.count;
			}
		}
		
		return total_matches >= template.minAmount;
	}

}
