using System;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;


/// <summary>
/// A Predicate represents a 'runtime representation' of a configured Requirement. It is
/// the 'predicate' aspect of the classic Strategy pattern. Predicates may be combined, too,
/// using the Composite here and representing the 'Composite' element.
/// </summary>
public abstract class BasePredicate
{
	/// <summary>
	/// Cache predicates to avoid creating lots of them
	/// </summary>
	private static Dictionary<string, BasePredicate> predicateCache = new Dictionary<string, BasePredicate>();

	/// <summary>
	/// Record our known RequirementTemplate->BasePredicate mappings
	/// </summary>
	private static Dictionary<Type, Type> requirementToPredicateMap = new Dictionary<Type, Type>();

	/// <summary>
	/// Predicates are cached by template id, so the cache is dropped whenever config changes to
	/// avoid serving predicates built from old templates.
	/// </summary>
	static BasePredicate()
	{
		// Clear cache when game state changes (since game state mutates)
		Config.GameHandle.ConfigChanged += ClearCache;

		// Register all requirement->predicate mappings
		Register<RequirementCombinator, PredicateCombinator>();
		Register<CastleLevelRequirement, CastleLevelPredicate>();
		Register<ResourceRequirement, ResourcePredicate>();
		Register<AllianceRoleRequirement, AllianceRolePredicate>();
		Register<AllianceProjectRequirement, AllianceProjectPredicate>();
		Register<AllianceLevelRequirement, AllianceLevelPredicate>();
		Register<ContextRequirement, ContextPredicate>();
		Register<BuildingRequirement, BuildingPredicate>();
		Register<SwitchRequirement, SwitchPredicate>();
		Register<WorldVariableRequirement, WorldVariablePredicate>();
		Register<ProfileRequirement, ProfilePredicate>();
		Register<AllianceMembersRequirement, AllianceMembersPredicate>();
		Register<ManaRequirement, WorldManaPredicate>();
		Register<PlayerLeagueLevelRequirement, PlayerLeaguePredicate>();
		Register<AllianceLeagueLevelRequirement, AllianceLeagueLevelPredicate>();
		Register<TitanRequirement, TitanPredicate>();
		Register<StatRequirement, StatPredicate>();
		Register<StatByTimeRequirement, StatByTimePredicate>();
		Register<FreeBuilderRequirement, FreeBuilderPredicate>();
		Register<ContestRequirement, ContestPredicate>();
		Register<SquadSelectedRequirement, SquadSelectedPredicate>();
		Register<TutorialGroupRequirement, TutorialGroupPredicate>();
		Register<GlobalRequirement, GlobalPredicate>();
		Register<MaterialRequirement, MaterialPredicate>();
		Register<TitanSelectedRequirement, TitanSelectedPredicate>();
		Register<PerkModifierRequirement, PerkModifierPredicate>();
		Register<QuestStateRequirement, QuestStatePredicate>();
		Register<BattleBoostRequirement, BattleBoostPredicate>();
		Register<BattleInactiveRequirement, BattleInactivePredicate>();
		Register<DateTimeRequirement, DateTimePredicate>();
		Register<TitanElementRequirement, TitanElementPredicate>();
		Register<DevicePlatformRequirement, DevicePlatformPredicate>();
		Register<StatueRequirement, StatuePredicate>();
		Register<CountryRequirement, CountryPredicate>();
		Register<TimedThemeRunningRequirement, TimedThemeRunningPredicate>();
        Register<MithrilOwnedRequirement, MithrilOwnedPredicate>();
        Register<MithrilOwnedRangeRequirement, MithrilOwnedRangePredicate>();
        Register<TroopRequirement, TroopPredicate>();
        Register<CraftingResourceRequirement, CraftingResourcePredicate>();
        Register<TitanRangeRequirement, TitanRangePredicate>();
        Register<VIPRequirement, VIPPredicate>();
        Register<BattleBoostOwnedRequirement, BattleBoostOwnedPredicate>();
        Register<EvolutionMaterialRequirement, EvolutionMaterialPredicate>();
        Register<BuildingChargeLevelRequirement, BuildingChargeLevelPredicate>();
        Register<TitanGearRequirement, TitanGearPredicate>();
		Register<TitanGearEquippedRequirement, TitanGearEquippedPredicate>();
        Register<TitanRarityRequirement, TitanRarityPredicate>();
    }

	public static void ClearCache()
	{
		predicateCache.Clear();
	}

	private static void Register<Req, Pred>() where Req : RequirementTemplate where Pred : BasePredicate
	{
		// Registering the same requirement type again replaces the earlier mapping.
		BasePredicate.requirementToPredicateMap[typeof(Req)] = typeof(Pred);
	}

	/// <summary>
	/// Create a predicate from a Requirement asset. The Requirement is used when the Evaluate function is
	/// executed, and also contains any specific configuration that should be used to make the decision.
	/// </summary>
	public static BasePredicate Create(RequirementTemplate template)
	{
		BasePredicate predicate = null;
		// A null template, or one whose type is not registered, gives null. Callers and the
		// combinators must allow for this.
		if (template != null)
		{
			// Templates with no id are never cached and get a fresh predicate on every call.
			if (String.IsNullOrEmpty(template.id) || !BasePredicate.predicateCache.TryGetValue(template.id, out predicate))
			{
				Type predType;
				if (BasePredicate.requirementToPredicateMap.TryGetValue(template.GetType(), out predType))
				{
					// Each predicate type needs a public constructor that takes its requirement
					// type.
					predicate = (BasePredicate)Activator.CreateInstance(predType, template);
				}
				else
				{
					Logger.WarnCh("actions", "Unregistered requirement type: " + template.GetType());
				}

				// Cache results
				if (predicate != null && !String.IsNullOrEmpty(template.id))
				{
					// Add is safe here because the TryGetValue above already ruled out this id.
					BasePredicate.predicateCache.Add(template.id, predicate);
				}
			}
		}
		return predicate;
	}

	/// <summary>
	/// Root predicate object. Predicates always wrap specific game data.
	/// </summary>
	protected BasePredicate(RequirementTemplate template)
	{
	}

	/// <summary>
	/// Evaluate the context with the requirement predicate and return an assessment of the context.
	/// </summary>
	public abstract bool Evaluate(RequirementContext context);

	public virtual bool EvaluateIgnoring<REQ>(RequirementContext context) where REQ : BasePredicate
	{
		// This compares the runtime type exactly, so a predicate of the ignored type counts as
		// passing.
		return (base.GetType() == typeof(REQ)) || Evaluate(context);
	}

	public virtual string GetShortMessage(RequirementContext context)
	{
		return null;
	}

	public virtual string[] GetShortMessages(RequirementContext context)
	{
		var shortMessage = this.GetShortMessage(context);
		if (!String.IsNullOrEmpty(shortMessage))
		{
			return new string[] { shortMessage };
		}

		return null;
	}

	/// <summary>
	/// Perform an action that will allow the user to fulfil this requirement.  Callback will be called when user
	/// completes the Act. If the context is already adequate to evaluate to true for this predicate, callback
	/// should be called immediately, If that's impractical, call the Act() method first to see if your
	/// context will even evaluate to false.
	/// </summary>
	public virtual void Act(RequirementContext context, Action<RequirementActionResult> callback)
	{
		// The default action only shows the reason for failing and then reports Cancelled, so the
		// requirement is never fulfilled.
		var failMessage = this.GetShortMessage(context);

		if (!System.String.IsNullOrEmpty(failMessage))
		{
			// pop up basic dialog
			BasicDialog.Show(failMessage);
		}

		if (callback != null)
		{
			callback(new RequirementActionResult() { Cancelled = true });
		}
	}

	/// <summary>
	/// Perform an action that  will fulfil this requirement.  Callback will be called when user
	/// completes the Act. If the context is already adequate to evaluate to true for this predicate, callback
	/// should be called immediately, If that's impractical, call the Act() method first to see if your
	/// context will even evaluate to false.
	/// </summary>
	public virtual void ActSuccess(RequirementContext context, Action<RequirementActionResult> callback)
	{
		if (callback != null)
		{
			callback(new RequirementActionResult() { Success = true });
		}
	}

	/// <summary>
	/// Amount of progress needed to meet this requirement
	/// </summary>
	public virtual int GetGoalProgress()
	{
		return 1;
	}

	/// <summary>
	/// Amount of progress the current RequirementContext has towards meeting this requirement
	/// </summary>
	public virtual int GetCurrentProgress(RequirementContext context)
	{
		// The default is a pass/fail measure with a goal of 1.
		return this.Evaluate(context) ? 1 : 0;
	}

	/// <summary>
	/// AttachUserRecheck is called when we wish to watch the underlying predicate objects
	/// for change events.
	/// </summary>
	public virtual void AttachUserRecheck(Action recheck)
	{
	}

	/// <summary>
	/// DetachUserRecheck is called when we want to stop watching the underlying predicate
	/// objects for change events.
	/// </summary>
	public virtual void DetachUserRecheck(Action recheck)
	{
	}
}
