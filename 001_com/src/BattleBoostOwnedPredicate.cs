/*
 * Checks that the player's inventory holds at least a set number of one battle boost, summing
 * stack counts across all matching inventory items. The static Create methods build the
 * requirement in code from a boost id and amount, or from a boost reward.
 */
using System;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

/**
	Predicate to determine if a boost exists and can be shared with another player
*/
public class BattleBoostOwnedPredicate : BasePredicate
{
	public readonly com.torvinex.wolf.config.BattleBoostOwnedRequirement template;

	public BattleBoostOwnedPredicate(com.torvinex.wolf.config.BattleBoostOwnedRequirement requirement) : base (requirement)
	{
		this.template = requirement;
	}

	public static BattleBoostOwnedPredicate Create(com.torvinex.wolf.config.BattleBoosterReward boostReward)
	{
		return boostReward == null ? 
			null : 
			Create(boostReward.boost_id, boostReward.quantity);
	}
	
	public static BattleBoostOwnedPredicate Create(string boostId, int amount)
	{
		var reqTemplate = new com.torvinex.wolf.config.BattleBoostOwnedRequirement(Config.GameHandle.Root)
		{
			id = boostId + "-" + amount,
			boost_id = boostId,
			minAmount = amount
		};
		return new BattleBoostOwnedPredicate(reqTemplate);
	}

	public override bool Evaluate (RequirementContext context)
	{
		UserProfile profile = (UserProfile)context.Profile;
		var inventoryItems = profile.Inventory.Items;
		int count = 0;
		for (int i = inventoryItems.Length-1; i>=0; i--)
		{
			var inventoryItem = inventoryItems[i];
			var reward = inventoryItem.reward as BattleBoosterReward;
			// A null boost_id matches nothing, so the count stays 0 and only a minAmount of 0 or
			// less passes.
			if (template.boost_id != null && reward != null && reward.boost_id == template.boost_id)
			{
				count += inventoryItem.count;
			}
		}
		
		return count >= template.minAmount;
	}	
}
