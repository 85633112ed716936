/*
 * Base navigation for an entity component: it holds the current target entity, a travel target
 * point and a walking state, and moves the entity toward that point in capped straight steps.
 * FindTarget asks a TargetForAbilityFinder for a target for the primary ability and, when a global
 * setting allows, for the other abilities too. All movement starts and stops go through the
 * Travelling property, because it also queues and pops the travel animation. Subclasses such as
 * GroundTroopNav and EntityProjectile fill in the empty virtual hooks.
 */
using UnityEngine;

using System.Collections.Generic;


using com.torvinex.wolf.config;

public class EntityNavigation : EntityComponent
{
	public EntityNavigation()
	{
		// The nearest-target finder is made for every instance; the near-and-random finder is only
		// built on first use in FindTargetForAbility.
		targetForAbilityFinderNormal = new TargetForAbilityFinderNearest();
	}

	
	public override TileEntity TargetEntity
	{
		get { return _targetEntity; }
	}


	public float WalkSpeedMultiplier = 1.0f;

	public Vector3 Velocity { get; protected set; }
	
	protected TileEntity _targetEntity;

	protected string[] _overridePreferences;
	public string[] PrimaryPreferences
	{
		get
		{
			// A non-null override wins even when it is an empty array, so an empty override hides
			// the ability's own preferences; with no abilities or no primary ability the result is
			// null.
			return _overridePreferences ??
				((Abilities != null && Abilities.PrimaryAbility != null) ? Abilities.PrimaryAbility.preferences : null);
		}
	}

	public virtual void SetTargetEntity(TileEntity value)
	{
		if (_targetEntity != value)
			_targetEntity = value;
	}

	public string[] OverridePreferences
	{
		get { return _overridePreferences; }
		set
		{
			_overridePreferences = value;
			// The hook runs on every assignment, even when the same array is set again.
			OnPreferenceOverrideChanged();
		}
	}

	protected virtual void OnPreferenceOverrideChanged()
	{
	}

	public virtual void RefreshTarget()
	{
	}

	public virtual void FindAndSetTarget()
	{
	}

	public virtual void SetTravelTarget(Vector3 v)
	{
		Travelling = true;
		targetPosition = v;
		Position.FacePosition(targetPosition);

		TileLogger.LogNav(this, () => "SetTravelTarget " + v);
	}

	public void StopTravelling()
	{
		Travelling = false;
		
		TileLogger.LogNav(this, () => "StopTravelling");
	}

	private EntityAnimationStack animationStack = null;
	private bool _travelling = false;
	public virtual bool Travelling
	{
		get { return _travelling; }
		set
		{
			_travelling = value;
			if (value)
			{
				// Guarding on the held stack keeps a repeated true assignment from queuing a
				// second travel animation; the false branch pops it once and forgets it.
				if (animationStack == null)
				{
					animationStack = Status.QueueAnimation(AbilityAnimationType.Travel);
				}
			}
			else
			{
				if (animationStack != null)
				{
					animationStack.Pop();
					animationStack = null;
				}
			}
		}
	}

	public virtual bool ReachedTargetPosition()
	{
		// The arrival tolerance is the physical radius clamped to 0.1..0.5: a radius of 1.2 gives
		// 0.5, and a radius of 0.05 gives 0.1.
		return Position.IsInRange(targetPosition, Mathf.Clamp(Position.PhysicalRadius, 0.1f, 0.5f));
	}

	protected virtual void ApplyNavigation(float deltaTime)
	{
		if (Travelling)
		{
			// The step is speed times delta, rounded to three decimals, and clamping to the
			// remaining vector prevents overshoot: speed 2 and delta 0.1 give a 0.2 step, but with
			// 0.15 left the step is 0.15.
			Velocity = Vector3.ClampMagnitude(targetPosition - Position.Center, SAMath.Round(WalkSpeed * deltaTime, 3));
			Velocity = TileWorldUtils.Round(Velocity, 3);

			Position.Translate(Velocity);

			// Arrival is tested after the move, so the flag drops, and the animation pops, on the
			// same tick the point is reached.
			Travelling = !ReachedTargetPosition();
		}
		else
		{
			Velocity = Vector3.zero;
		}
	}

	public Vector3 GetProjectedViewPosition()
	{
		if (Travelling && !Busy)
		{
			// The view interpolates between model ticks by applying the same capped, rounded step
			// for the time since the last tick, without moving the model.
			float elapsedTime = Time.time - World.AppTimeAtTick;
			Vector3 v = Vector3.ClampMagnitude(targetPosition - Position.Center, SAMath.Round(WalkSpeed * elapsedTime, 3));
			v = TileWorldUtils.Round(v, 3);
			return TileViewUtils.ModelToView(CenterPosition + v);
		}

		return TileViewUtils.ModelToView(CenterPosition);
	}


	public virtual float WalkSpeed
	{
		get { return Template.speed * WalkSpeedMultiplier; }
	}

	public virtual void NearbyObstacleDestroyed(TileEntity entity, float distance)
	{
	}

	public virtual void FindAndSetTargetNav()
	{
		SetTargetEntity(FindTarget());
	}

	public void FindAndSetTargetNavForDeploy()
	{
		SetTargetEntity(FindTarget(true));
	}

	private TargetForAbilityFinder targetForAbilityFinderNormal;
	private TargetForAbilityFinder targetForAbilityFinderNearAndRandom;
	protected Vector3 targetPosition;

	public virtual TileEntity FindTarget(bool forDeploy = false)
	{
		if (Abilities == null)
			return null;

		TileEntity target = FindTargetForAbility(Abilities.PrimaryAbility, forDeploy);

		// With the setting on, the primary ability's target is returned if found; otherwise each
		// other ability is tried in enumerator order and the first hit wins. With it off, only the
		// primary ability is searched.
		if (Config.Shared.globals.searchAllTroopAbilitiesForTarget)
		{
			if (target != null)
				return target;

			foreach (AbilityTemplate ability in Abilities.GetTemplateEnumerator())
			{
				if (ability != Abilities.PrimaryAbility)
				{
					TileEntity otherabilityTarget = FindTargetForAbility(ability, forDeploy);
					if (otherabilityTarget != null)
						return otherabilityTarget;
				}
			}

			return null;
		}

		return target;
	}


	protected TileEntity FindTargetForAbility(AbilityTemplate ability, bool forDeploy = false)
	{
		if (ability == null)
			return null;

		if (targetForAbilityFinderNormal == null)
			return null;

		TargetForAbilityFinder finder = targetForAbilityFinderNormal;
		// Deploy searches always use the nearest finder, even for abilities flagged for
		// near-and-random search.
		if (!forDeploy && ability.useNearAndRandomTargetSearching)
		{
			if (targetForAbilityFinderNearAndRandom == null)
				targetForAbilityFinderNearAndRandom = new TargetForAbilityFinderNearWithRandom();
			finder = targetForAbilityFinderNearAndRandom;
		}

		return finder.Find(Abilities, ability, entity, Position, PrimaryPreferences, World.Entities.Entities, World.Random);
	}

	
	protected virtual void RenderDebugPath(List<Vector3> path)
	{		
	}

	public bool TargetMatchesPreference(TileEntity target, string[] preferences)
	{
		return target.HasAnyOptionalTag(preferences);
	}

	protected void AnnounceWhenAttackedByTroop()
	{   
		// Removing before adding keeps the handler subscribed only once, even if this is called
		// repeatedly.
		Status.ReceivedAttack -= HandleReceivedAttack;
		Status.ReceivedAttack += HandleReceivedAttack;
	}

	void HandleReceivedAttack(EntityStatus status, AttackData attack)
	{
		if (attack.Attacker != null && attack.Damage > 0 &&
			attack.Attacker.Targetable)
		{
			if (attack.Attacker.Template is TroopTemplate)
			{
				float range = (float) Config.WorldConfig.attackedByTroopCalloutRange;
				// A range of zero or less turns the callout off.
				if (range <= 0)
					return;

				Tiles.ForEachEntityInRange(CenterPosition, -range, range, (entity, distance) =>
				{
					if (entity.Navigation != null && entity.Owner == Owner && entity != Entity)
						return !entity.Navigation.OnNearbyEntityAttackedByTroop(attack);

					return true;
				});
			}
		}
	}

	public virtual bool OnNearbyEntityAttackedByTroop(AttackData attack)
	{
		return false;
	}

	public override void OnRemoved()
	{
		base.OnRemoved();
		// Unsubscribing here stops a removed entity from still reacting to attacks.
		Status.ReceivedAttack -= HandleReceivedAttack;
	}
}
