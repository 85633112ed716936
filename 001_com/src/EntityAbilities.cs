/*
 * Owns one entity's ability states and decides which single state is casting. SetParent builds a
 * state for each template and picks the primary one. Tick scales time by CastSpeedMultiplier,
 * cancels the active cast when the entity is busy or its target becomes untargetable, tries an
 * auto-cast against the navigation target and advances the states. Starting a cast adds a busy
 * locker to the status, and finishing or cancelling it removes the locker. When a pre-cast ends,
 * the world's caster applies the ability. When a post-cast ends, the next auto-cast is tried at
 * once. One-off abilities run as temporary states that are removed after they finish.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;
using System.Linq;

public class EntityAbilities : EntityComponent
{
	/// <summary>
	/// The one state currently casting, or null; while it is set, the entity's status holds a busy
	/// locker for this component.
	/// </summary>
	private AbilityState activeState;
	
	public event Action<AbilityTemplate, CastData> OnStartCast;
	public event Action<AbilityTemplate, CastData> Casted;
	public event Action<AbilityTemplate> OnCancelCast;

	/// <summary>
	/// Multiplies deltaTime in Tick, so a value of 2 makes cast times and cooldowns run twice as
	/// fast.
	/// </summary>
	public float CastSpeedMultiplier = 1f;
	public float RangeMultiplier = 1f;
	
	public AbilityTemplate PrimaryAbility {get; private set;}
	
	private readonly List<AbilityState> AbilityStates = new List<AbilityState>();

	public bool CanAutoCast = true;

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		
		foreach (AbilityTemplate template in parent.Template.abilities)
		{
			if (template == null)
			{
				continue;
			}
			AddAbilityState(template);

			// The first non-null template becomes primary unless a later one is tagged Primary;
			// the last Primary-tagged template wins.
			if (PrimaryAbility == null || template.tags.Contains(AbilityTag.Primary))
			{
				PrimaryAbility = template;
			}
		}
	}

	public float PrimaryRange { get { return GetMaxRange(PrimaryAbility); } }

	public float GetMaxRange(AbilityTemplate ability)
	{
		if (ability == null || ability.range == null)
		{
			return 0;
		}
		// Uses the larger end of the range; min 1, max 5 and a multiplier of 1.2 give 6.
		return Mathf.Max(ability.range.min, ability.range.max) * RangeMultiplier;
	}

	public bool Casting { get { return activeState != null && activeState.Casting; } }
	public float CastingLeft { get { return (activeState != null) ? activeState.preCastingLeft : 0f; } }
	public float PostCastingLeft { get { return (activeState != null) ? activeState.postCastingLeft : 0f; } }
	
	public void CancelCurrent()
	{
		if (activeState != null)
		{
			CancelUseState(activeState);
		}
	}
	
	public bool HasAbilities { get { return AbilityStates.Count > 0; } }

	private AbilityState AddAbilityState(AbilityTemplate ability)
	{
		AbilityState abilityState = new AbilityState(ability);
		// Wires the state back to this component, so its finished pre-cast reaches Caster.Cast and
		// its finished post-cast clears activeState.
		abilityState.CastFinished = OnCastFinished;
		abilityState.PostCastFinished = OnPostCastFinished;
		AbilityStates.Add(abilityState);
		abilityState.SetParent(entity);

		return abilityState;
	}

	public void OverridePrimaryAbility(AbilityTemplate ability)
	{
		// Keeps the old primary's cooldown and post-cast time, so swapping the ability does not
		// reset them.
		AbilityState primaryAbility = FindAbilityState(PrimaryAbility);
		float cooldownLeft = 0;
		float postCastingLeft = 0;
		if (primaryAbility != null)
		{
			cooldownLeft = primaryAbility.cooldownLeft;
			postCastingLeft = primaryAbility.postCastingLeft;
		}

		// Releases the mana display if one of this entity's states holds it, so the new state can
		// claim it in SetParent.
		if (Status.ManaDisplay is AbilityState)
		{
			foreach (AbilityState ability_state in AbilityStates)
			{
				if (Status.ManaDisplay == ability_state)
				{
					Status.ManaDisplay = null;
					break;
				}
			}
		}
		
		// Cancels before clearing, so the active state's busy locker and animation are released;
		// all other states are simply dropped.
		CancelCurrent();
		AbilityStates.Clear();
		AbilityState state = AddAbilityState(ability);
		PrimaryAbility = ability;
		
		if (primaryAbility != null)
		{
			state.cooldownLeft = cooldownLeft;
			state.postCastingLeft = postCastingLeft;
		}
	}

	public bool CanUse(AbilityTemplate ability)
	{
		AbilityState state = FindAbilityState(ability);
		// Same test as UsableNow; returns false for an ability this entity does not hold.
		return state != null && !state.Casting && state.cooldownLeft <= 0;
	}

	public bool IsTargetInRangeForAbility(TileEntity target, AbilityTemplate ability)
	{
		float maxRange = GetMaxRange(ability);

		if (maxRange > 0 && target != null)
		{
			FloatRange abilityRange = ability.range;
			float distance = 0f;
			// Uses the precomputed square-root table when the map has one.
			if (TileMap.sqrtLookup != null)
			{
				distance = Position.GetDistanceToOuterWithLookup(target, TileMap.sqrtLookup);
			}
			else
			{
				distance = Position.GetDistanceToOuter(target); //naivete!
			}
			// A min of zero or less means there is no minimum; with range 2..6 and multiplier 1, a
			// target is in range for distances from 2 to 6.
			return ((abilityRange.min <= 0f || distance >= abilityRange.min) && (distance <= maxRange));
		}
		return false;
	}

	public override void Tick(float deltaTime)
	{
		int total = AbilityStates.Count;
		if (total == 0)
		{
			return;
		}
		
		deltaTime *= CastSpeedMultiplier;

		// busy is read once, before the possible cancel below, and the rest of this tick uses that
		// value.
		bool busy = Status.BusyFor(this);

		// Only casts not yet in their post-cast are cancelled; a cast in post-cast has already
		// applied its ability and is left to finish.
		if (activeState != null && activeState.postCastingLeft <= 0)
		{
			if (busy || !activeState.TargetIsTargetable)
			{
				CancelUseState(activeState);
			}
		}

		if (!busy && CanAutoCast)
		{
			TryAutoCastAbility();
		}

		// With suspendAbilityWhileBusy set, every timer, cooldown included, freezes while the
		// entity is busy. The backward loop is not disturbed when a one-off state removes itself.
		if (!busy || !Config.Shared.battleConfig.suspendAbilityWhileBusy)
		{
			for (int i = AbilityStates.Count - 1; i >= 0; --i)
			{
				AbilityStates[i].Tick(deltaTime);
			}
		}
	}

	private void RefreshTargetIfNecessary()
	{
		TileEntity targetEntity = TargetEntity;

		bool wantsRefresh = false;

		//this is an optimization
		if (targetEntity != null && targetEntity.Targetable && activeState == null)
		{
			// Looks for an auto-cast state that is usable now and aims at damaged targets.
			int abilityCount = AbilityStates.Count;
			for (int i = 0; i < abilityCount; ++i)
			{
				AbilityState state = AbilityStates[i];

				if (state.CanAutoCast)
				{
					AbilityTemplate ability = state.Ability;

					if (state.UsableNow &&
					    ability.targets.Contains(AbilityTargets.Damaged))
					{
						wantsRefresh = true;
					}

					if (activeState != null)
					{
						break;
					}
				}
			}
		}

		if (wantsRefresh)
		{
			TileLogger.Log(Entity, () => "Need to refresh target entity because abillities target contains 'Damaged'.");
			// Clearing and re-finding the target lets navigation pick a target that is currently
			// damaged.
			Entity.Navigation.SetTargetEntity(null);
			Entity.Navigation.FindAndSetTargetNav();
		}
	}

	private void TryAutoCastAbility()
	{
		if (Entity.Navigation != null)
		{
			// Refreshes navigation first, so the range check below uses a current target.
			Entity.Navigation.RefreshTarget();
		}

		RefreshTargetIfNecessary();

		TileEntity targetEntity = TargetEntity;
		//this is an optimization
		if (targetEntity != null && targetEntity.Targetable && activeState == null)
		{
			int abilityCount = AbilityStates.Count;
			for (int i = 0; i < abilityCount; ++i)
			{
				AbilityState state = AbilityStates[i];

				if (state.CanAutoCast)
				{
					AbilityTemplate ability = state.Ability;
					// States are tried in list order; one that is out of range or still cooling
					// down is passed over, and the first one that starts ends the loop.
					if (IsTargetInRangeForAbility(targetEntity, ability))
					{
						Position.FaceToTarget();
						StartUseState(state, TargetEntity);
					}

					if (activeState != null)
					{
						break;
					}
				}
			}
		}
	}

	private AbilityState FindAbilityState(AbilityTemplate ability)
	{
		// Matches by reference and returns the first state holding this template.
		return AbilityStates.Find(a => a.Ability == ability);
	}

	public IEnumerable<AbilityTemplate> GetTemplateEnumerator()
	{
		foreach( AbilityState state in AbilityStates)
		{
			yield return state.Ability;
		}
	}

	private void CancelUseState(AbilityState state)
	{
		// Idle states are ignored, so OnCancelCast fires only for a cast that was really in
		// progress.
		if (state.Casting)
		{
			state.Cancel();

			if (activeState == state)
			{
				activeState = null;
				Status.RemoveBusyLocker(Abilities);
			}

			if (OnCancelCast != null)
			{
				OnCancelCast(state.Ability);
			}
		}
	}

	private void StartUseState(AbilityState state, TileEntity target)
	{
		if(state.UsableNow)
		{
			// The cast aims at the target's center as it is when the cast starts.
			StartUseState(state, new CastData(Entity, target, target.CenterPosition));
		}
	}

	private void StartUseState(AbilityState state, CastData data)
	{
		if (state.UsableNow)
		{
			//our new castings overrides any other casting of ours.
			//this is used mainly when a troop uses an ability but is
			//cancelled by its order to go elsewhere.
			if (activeState != null)
			{
				// Cancels directly rather than through CancelUseState, so OnCancelCast is not
				// raised for the overridden cast.
				activeState.Cancel();
			}

			//activeState could be null at this point
			activeState = state;
			// The locker is added before StartCast because with zero cast and post-cast times both
			// finish callbacks run inside StartCast, and OnPostCastFinished removes the locker
			// again.
			Status.AddBusyLocker(Abilities);

			state.StartCast(data);
			OnStartCastAbility(state.Ability, data);
		}
	}

	private void OnCastFinished(AbilityState state, CastData castData)
	{
		// Runs when the pre-cast ends; this is where the ability is actually applied.
		Caster.Cast(state.Ability, castData);
	}

	private void OnPostCastFinished(AbilityState state, CastData castData)
	{
		if (activeState == state)
		{
			activeState = null;
			Status.RemoveBusyLocker(Abilities);

			if (state.OneTimeCast) {
				// One-off states created by CastCustomAbility are dropped once they are done.
				AbilityStates.Remove(state);
			}

			if (!Status.BusyFor(this))
			{
				// Goes straight into the next auto-cast, so no tick passes idle between casts.
				TryAutoCastAbility();
			}
		}
		else
		{
			Logger.Warn ("Ability " + state.Ability.id + " on entity " + Template.name + " finished post casting but it was not the active ability.");
		}
	}

	public override void PopulateViewComponents(GameObject go)
	{
		go.AddMissingComponent<EntityAbilityView>();
	}

	public bool CanCastToTarget(TileEntity target, AbilityTemplate ability)
	{
		// Spell-stealing abilities also need a target that has a titan not tagged
		// noSpellTowerSteal.
		return ability != null && CanCastToTarget(target, ability.targets, ability.targetableFlags, ability.notTargetableFlags, ability.ignoreTargetability, ability.canTargetBeConfused) && (ability.stealTowerSpell == null || CanStealSpellFrom(target));
	}
	
	private bool CanStealSpellFrom(TileEntity target)
	{
		return target.TitanJunction != null && target.TitanJunction.Titan != null && !target.TitanJunction.Titan.tags.Contains("noSpellTowerSteal");
	}

	public bool CanCastToTarget(TileEntity target, AbilityTargets[] targetTypes, string[] requiredTags = null, string[] notTags = null, bool ignoreTargetability = false, bool canTargetBeConfused = false)
	{
		// ignoreTargetability lets a cast reach targets that are not targetable, but a null target
		// is always rejected.
		if (target == null || (!ignoreTargetability && !target.Targetable))
		{
			return false;
		}

		return MatchesTargetOwnerRequirements(target, targetTypes, canTargetBeConfused) && MatchesTargetableTags(target, requiredTags, notTags);
	}

	private bool TargetTypesContainsAbility(AbilityTargets[] targetTypes, AbilityTargets target)
	{
		if( targetTypes != null )
		{
			for( int i = 0; i < targetTypes.Length; ++i )
			{
				if( targetTypes[i] == target )
				{
					return true;
				}
			}
		}
		return false;
	}

	public bool MatchesTargetOwnerRequirements(TileEntity target, AbilityTargets[] targetTypes, bool canTargetBeConfused)
	{
		bool matches = true;
		EntityOwner owner = AssumedOwner;
		// When the ability allows confusion and the entity has a confused owner, friend or enemy
		// is judged from that owner.
		if( canTargetBeConfused && ConfusedTargetOwner != null )
		{
			owner = ConfusedTargetOwner;
		}


		bool is_enemy = owner.IsEnemy(target);
		if (is_enemy)
		{
			// An empty targetTypes accepts any enemy; otherwise Enemy must be listed. If the
			// entity itself counts as an enemy, only Self decides.
			if (targetTypes.Length > 0 && Array.IndexOf(targetTypes, AbilityTargets.Enemy) < 0)
			{
				matches = false;
			}

			if( entity == target )
			{
				matches = TargetTypesContainsAbility(targetTypes, AbilityTargets.Self );
			}
		}
		else
		{
			// Friendly targets need Friendly listed, even when targetTypes is empty; a listed Self
			// still allows the entity itself.
			if (!TargetTypesContainsAbility(targetTypes, AbilityTargets.Friendly) )
			{
				matches = false;
			}

			if( entity == target && TargetTypesContainsAbility(targetTypes, AbilityTargets.Self) )
			{
				matches = true;
			}
		}

		// Damaged narrows any match to targets below their max health.
		if (matches && targetTypes.Contains(AbilityTargets.Damaged))
		{
			matches = target.Status.Health < target.Status.MaxHealth;
		}

		return matches;
	}

	public bool MatchesTargetableTags(TileEntity target, string[] requiredTags, string[] notTags)
	{
		return target.HasAnyOptionalTag(requiredTags) && !target.HasAnyTag(notTags);
	}

	public void TryCastAbility(AbilityTemplate ability, CastData castData)
	{
		bool foundState = false;
		// Picks the last state holding this template; abilities the entity does not hold are cast
		// as one-off custom states.
		for (int i = AbilityStates.Count - 1; i >= 0; i--)
		{
			AbilityState state = AbilityStates[i];
			if (state.Ability == ability)
			{
				foundState = true;
				StartUseState(state, castData);
				break;
			}
		}
		
		if (!foundState)
		{
			CastCustomAbility(ability, castData);
		}
	}

	public void CastCustomAbility(AbilityTemplate ability, CastData castData, bool canContinueCastingCurrent = false)
	{
		// With canContinueCastingCurrent, the cast in progress is taken out of the list and driven
		// by its own task, so it goes on alongside the new one-off cast.
		if (canContinueCastingCurrent && activeState != null && activeState.Casting)
		{
			// The index is read before removal, so the state can go back to its old slot later.
			StartTask(CustomAbilityCastingTask(activeState, this, AbilityStates.IndexOf(activeState)));
			AbilityStates.Remove(activeState);
			activeState = null;
		}

		AbilityState state = AddAbilityState(ability);
		state.OneTimeCast = true;
		StartUseState(state, castData);
	}

	private IEnumerator CustomAbilityCastingTask(AbilityState abilityState, EntityAbilities entityAbilities, int index)
	{
		yield return null;
		// The task drives only the pre-cast, so the detached state still fires CastFinished and
		// its ability is applied.
		while (abilityState.preCastingLeft >= 0) {

			bool busy = entityAbilities.Status.BusyFor(entityAbilities);
			if (!busy || !Config.Shared.battleConfig.suspendAbilityWhileBusy)
			{
				// Uses the world's tick step and the current speed multiplier, and follows the
				// same busy rule as Tick.
				abilityState.Tick(World.TickDeltaTime * CastSpeedMultiplier);
			}
			yield return null;
		}

		if (!abilityState.OneTimeCast && !entityAbilities.AbilityStates.Contains(abilityState))
		{
			// A regular state goes back to its former slot, clamped because the list may have
			// shrunk since.
			entityAbilities.AbilityStates.Insert(Mathf.Clamp(index, 0, entityAbilities.AbilityStates.Count), abilityState);
		}
	}

	public void CastCustomAbilityImmediately(AbilityTemplate ability, CastData castData)
	{
		// Applies the ability at once, with no state, timers or busy locker; OnStartCast is raised
		// only when the caster reports success.
		bool didCast = Caster.Cast(ability, castData);
		if( didCast )
		{
			OnStartCastAbility(ability, castData);
		}
	}

	private void OnStartCastAbility(AbilityTemplate ability, CastData castData)
	{
		if (OnStartCast != null)
		{
			OnStartCast(ability, castData);
		}
	}

	public void OnCastedAbility(AbilityTemplate ability, CastData castData)
	{
		if (Casted != null)
		{
			Casted(ability, castData);
		}
	}

}
