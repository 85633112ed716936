using System;
using System.Collections.Generic;
using comms;
using com.torvinex.wolf.config;

/// <summary>
/// Utility class used to determine if a Player has met a given set of requirements,
/// retrieve ready to display messages for these requirements and take actions on them.
/// </summary>
public static class Requirements
{
	/// <summary>
	/// Result of evaluating a predicate tree against one context. Predicate may be null, in which
	/// case Passed is always true and no message or action touches it.
	/// </summary>
	public struct EvalResult
	{
		public BasePredicate Predicate; // The predicate or PredicateCombinator tree
		public bool Passed;
		public RequirementContext Context;
		
		/// <summary>
		/// A passed result runs the predicate's success path, for example a premium spend
		/// confirmation, while a failed one runs its remedy flow. Both assume Predicate is non-null
		/// whenever Act is reached with a tree.
		/// </summary>
		public void Act(Action<RequirementActionResult> callback)
		{
			if (Passed)
				Predicate.ActSuccess(Context, callback);
			else
				Predicate.Act(Context, callback);
		}
		
		public string GetShortMessage()
		{
			if (Passed)
			{
				return string.Empty;
			}
			return Predicate.GetShortMessage(Context);
		}
		
		/// <summary>
		/// Returns a one-element array holding an empty string on success, never an empty array, so
		/// callers can index the first entry safely.
		/// </summary>
		public string[] GetShortMessages()
		{
			if (Passed)
			{
				return new string[]{string.Empty};
			}
			return Predicate.GetShortMessages(Context);
		}

		/// <summary>
		/// True when the tree passes once resource predicates are ignored, meaning only the cost is
		/// unmet and buying the shortfall would be enough.
		/// </summary>
		public bool IsCostRelatedRequirementOnly()
		{
			return Predicate.EvaluateIgnoring<ResourcePredicate>(Context);
		}
	}
	
	public static void Act(Resource cost, Action<RequirementActionResult> callback)
	{
		Eval(ResourcePredicate.Create(cost)).Act(callback);
	}

	/// <summary>
	/// Costs for which HasCost is false are dropped. If none remain, the And combinator gets an
	/// empty list, and how that evaluates depends on PredicateCombinator.
	/// </summary>
	public static void Act(IEnumerator<Resource> costs, Action<RequirementActionResult> callback)
	{
		List<BasePredicate> predicateList = new List<BasePredicate>();
		while (costs.MoveNext())
		{
			if (ConfigUtils.HasCost(costs.Current))
			{
				predicateList.Add(ResourcePredicate.Create(costs.Current));
			}
		}
		Eval(PredicateCombinator.CreateAnd(predicateList)).Act(callback);
	}
	
	/// <summary>
	/// Only currency, crafting resource, battle booster and evolution material rewards with a
	/// positive quantity are treated as costs. Any other type, a null cost or a zero quantity is
	/// reported straight back as success.
	/// </summary>
	public static void Act(BaseReward cost, Action<RequirementActionResult> callback)
	{
		bool costFound = false;
		if (cost != null)
		{
			if (cost is CurrencyReward)
			{
				CurrencyReward reward = cost as CurrencyReward;
				if (reward != null && reward.resource != null)
				{
					costFound = true;
					Act(reward.resource, callback);
				}
			} 
			else if (cost is CraftingResourceReward)
			{
				CraftingResourceReward reward = cost as CraftingResourceReward;
				if (reward != null && reward.craftingResource != null && reward.quantity > 0)
				{
					costFound = true;
					EvalResult result = Eval(CraftingResourcePredicate.Create(reward));
					result.Act(callback);
				}
			}
            else if(cost is BattleBoosterReward)
            {
                BattleBoosterReward reward = cost as BattleBoosterReward;
                if (reward != null && reward.boost != null && reward.quantity > 0)
                {
                    costFound = true;
                    EvalResult result = Eval(BattleBoostOwnedPredicate.Create(reward));
                    result.Act(callback);
                }
            }
			else if (cost is EvolutionMaterialReward)
			{
				EvolutionMaterialReward reward = cost as EvolutionMaterialReward;
				if (reward != null && reward.evolutionMaterial != null && reward.quantity > 0)
				{
					costFound = true;
					EvalResult result = Eval(EvolutionMaterialPredicate.Create(reward));
					result.Act(callback);
				}
			}
		}
		// Guarantees the callback fires exactly once even when no branch produced an evaluation.
		if (!costFound && callback != null)
		{
			callback(new RequirementActionResult{Success = true});
		}
	}
	
	/// <summary>
	/// The template requirement and the paired costs are checked together with And, so a single
	/// dialog covers whichever part fails first in the tree.
	/// </summary>
	public static void Act(RequirementTemplate requirement, Resource cost, Resource extraCost, Action<RequirementActionResult> callback)
	{
		List<BasePredicate> predicateList = new List<BasePredicate>();
		if (requirement != null)
		{
			predicateList.Add(BasePredicate.Create(requirement));
		}
		AddDoubleCost(predicateList, cost, extraCost, Session.Instance.Profile);
		if (predicateList.Count > 0)
		{
			EvalResult eval = Eval(PredicateCombinator.CreateAnd(predicateList));
			eval.Act(callback);
		}
		else if (callback != null)
		{
			callback(new RequirementActionResult{Success = true});
		}
	}
	
	public static void Act(BuildingTemplate buildingTemplate, Action<RequirementActionResult> callback, int resourceMultiplier = 1)
	{
		RequirementContext context = new RequirementContext(Session.Instance.Profile, buildingTemplate);
		BasePredicate predicate = GetBuildingPredicate(buildingTemplate, context.Profile, true, resourceMultiplier);
		// This debug switch drops every check, including costs. Eval then treats the null
		// predicate as passed and runs ActSuccess on it.
		if (DeviceSettings.SkipReqs)
		{
			predicate = null;
		}
		Eval(predicate, context).Act(callback);
	}
	
	/// <summary>
	/// Evaluates the requirements that are bundled in with a building
	/// </summary>
	/// <returns>The building predicate.</returns>
	/// <param name="buildingTemplate">Building template.</param>
	/// <param name="profile">Profile.</param>
	/// <param name="includeResourceCosts">Whether to include the cost requirements or not, true for normal building, false to preview</param>
	public static BasePredicate GetBuildingPredicate(BuildingTemplate buildingTemplate, PlayerProfile profile, bool includeResourceCosts, int resourceMultiplier = 1)
	{
		List<BasePredicate> predicateList = new List<BasePredicate>();
		predicateList.Add(BasePredicate.Create(buildingTemplate.requirement));
		
		// The per-type build limit applies only when a new building is placed, never to an
		// upgrade. Obstacles are exempt.
		if (buildingTemplate.level == 1 && buildingTemplate.type != BuildingType.Obstacle)
		{
			// On first level of building add requirements on max number of this type
			int castleLevel = TileWorldUtils.CanBuildAnotherAtCastleLevel(profile.World, buildingTemplate);
			// Zero means no castle level gate applies. Any other value is the castle level
			// required before another one can be built.
			if (castleLevel != 0)
			{
				predicateList.Add(CastleLevelPredicate.Get(castleLevel));
			}
		}
		
		if (buildingTemplate.requiresBuilder > 0)
		{
			FreeBuilderRequirement req = new FreeBuilderRequirement(Config.GameHandle.Root);
			req.numberOfBuilders = (uint)buildingTemplate.requiresBuilder;
			predicateList.Add(BasePredicate.Create(req));
		}
		
		if (includeResourceCosts)
		{
			// The multiplier scales both costs. For example, cost 500 with a multiplier of 3
			// requires 1500.
			AddDoubleCost(predicateList, buildingTemplate.cost, buildingTemplate.extraCost, profile, resourceMultiplier);
		}
		return PredicateCombinator.CreateAnd(predicateList);
	}
	
	/// <summary>
	/// Adds the first available cost from the two, starting with 'cost'
	/// Doesn't add the second unique cost if it is the same as the first
	/// </summary>
	/// <param name="predicateList">List of requirements</param>
	/// <param name="cost">Cost with priority</param>
	/// <param name="extraCost">Second cost</param>
	private static void AddDoubleCost(List<BasePredicate> predicateList, Resource cost, Resource extraCost, PlayerProfile profile, int resourceMultiplier = 1)
	{
		// When the primary cost is empty, extraCost moves into its slot and is cleared, so it is
		// never added twice. If both are empty, nothing is added.
		if (!ConfigUtils.HasCost(cost))
		{
			cost = extraCost;
			extraCost = null;
			if (!ConfigUtils.HasCost(cost))
			{
				return;
			}
		}
		
		ResourcePredicate resourcePredicate = ResourcePredicate.Create(cost.type, cost.amount * resourceMultiplier);
		predicateList.Add(resourcePredicate);
		
		if (ConfigUtils.HasCost(extraCost))
		{
			// When both shortfalls would be bought with premium, the second cost is merged into
			// the first predicate so one dialog offers to buy both. Otherwise it becomes a
			// separate predicate.
			if (!resourcePredicate.AddSecondResourceIfCombinable(extraCost, profile))
			{
				predicateList.Add(ResourcePredicate.Create(extraCost.type, extraCost.amount * resourceMultiplier));
			}
		}
	}
	
	public static void Act(RequirementTemplate requirement, Action<RequirementActionResult> callback)
	{
		if (requirement == null)
		{
			if (callback != null) 
			{
				callback(new RequirementActionResult{Success = true});
			}
		}
		else
		{
			Eval(BasePredicate.Create(requirement)).Act(callback);
		}
	}
	
	/// <summary>
	/// A null template counts as met.
	/// </summary>
	public static bool Eval(RequirementTemplate template)
	{
		return template == null || Eval(BasePredicate.Create(template)).Passed;
	}
	
	/// <summary>
	/// Evaluates the requirements that are bundled in with a building
	/// </summary>
	/// <returns>The building.</returns>
	/// <param name="context">Context.</param>
	public static EvalResult EvalBuilding(RequirementContext context)
	{
		List<BasePredicate> predicateList = new List<BasePredicate>();
		BuildingTemplate building = (BuildingTemplate)context.Target;
		int castleLevel = TileWorldUtils.CanBuildAnotherAtCastleLevel(context.Profile.World, building);
		if (castleLevel != 0)
		{
			predicateList.Add(CastleLevelPredicate.Get(castleLevel));
		}
		if (building.requirement != null)
		{
			predicateList.Add(BasePredicate.Create(building.requirement));
		}
		
		AddDoubleCost(predicateList, building.cost, building.extraCost, context.Profile);
		
		return Eval(PredicateCombinator.CreateAnd(predicateList), context);
	}
	
	public static RequirementContext CreateDefaultContext() {
		return new RequirementContext(null, null);
	}
	
	/// <summary>
	/// A missing context is replaced with one that has a null profile and target. Predicates that
	/// need a profile, such as ResourcePredicate, then fail.
	/// </summary>
	public static EvalResult Eval(BasePredicate predicate = null, RequirementContext context = null)
	{
		if (context == null)
		{
			context = CreateDefaultContext();
		}
		bool ret = predicate == null || predicate.Evaluate(context);
		return new EvalResult{Context = context, Predicate = predicate, Passed = ret};
	}
}

/// <summary>
/// Returned to Act callbacks. Success and Cancelled both default to false, so a remedy shown
/// without completing leaves both false.
/// </summary>
public class RequirementActionResult
{
	// If the callback was reached on a success - this may still be innaccurate if
    // context is invalid e.g. doesn't target a valid building
	public bool Success;
	// Cancelled if something was done to bypass the predicate - for example dialog closed
	public bool Cancelled;
}
