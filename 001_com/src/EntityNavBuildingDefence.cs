/*
 * Chooses targets for defensive buildings. In peaceful worlds the building is locked busy;
 * otherwise it registers with one DefenceSearchSequencer shared through the world, which spreads
 * searches across ticks. Each Tick searches only when enemies exist or the primary ability targets
 * both damaged and friendly units. It also needs the sequencer to give this building its turn and
 * the current target to be gone, untargetable or out of range. Scoring favours closer,
 * higher-threat candidates and strongly favours preferred ones, with the running best held in
 * fields that the range-scan callback updates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.config;

public class EntityNavBuildingDefence : EntityNavigation
{
	#region EntityNavigation implementation

	private DefenceSearchSequencer sequencer;

	public override void SetParent(TileEntity parent)
	{
		base.SetParent(parent);
		
		if (World.Setup.IsPeaceful)
		{
			Status.AddBusyLocker(this);
		}
		else
		{
			//add to shared search sequencer
			sequencer = World.FindComponent<DefenceSearchSequencer>();
			if (sequencer == null)
			{
				sequencer = new DefenceSearchSequencer();
				World.Add(sequencer);
			}
			
			sequencer.Register(entity);
		}
	}
	
	public override void OnRemoved()
	{
		base.OnRemoved();
		
		if (sequencer != null)
		{
			sequencer.UnRegister(entity);
		}
	}

	private bool PrimaryAbilityContainsAbilityTargets(AbilityTargets abilityTargets)
	{
		if (Abilities != null && Abilities.PrimaryAbility != null && Abilities.PrimaryAbility.targets != null)
		{
			for (int i = 0; i < Abilities.PrimaryAbility.targets.Length; ++i)
			{
				if (Abilities.PrimaryAbility.targets[i] == abilityTargets)
				{
					return true;
				}
			}
		}

		return false;
	}

	private bool ShouldTryToFindTarget()
	{
		if (World.Owners.GetEnemyEntitiesCount(AssumedOwner) > 0)
		{
			return true;
		}

		if (PrimaryAbilityContainsAbilityTargets(AbilityTargets.Damaged) && PrimaryAbilityContainsAbilityTargets(AbilityTargets.Friendly))
		{
			return true;
		}

		return false;
	}

	public override void Tick(float deltaTime)
	{
		// A busy defence, or one with no primary ability, skips base.Tick as well.
		if (Busy || Abilities.PrimaryAbility == null)
		{
			return;
		}

		base.Tick(deltaTime);

		if (!ShouldTryToFindTarget())
		{
			return;
		}

		var target = TargetEntity;

		var newSearcher = sequencer.CanSearch(entity);
		if (!newSearcher)
		{
			return;
		}

		if (target == null || !target.Targetable || !Abilities.IsTargetInRangeForAbility(target, Abilities.PrimaryAbility))
		{
			FindAndSetTarget();
		}
	}

	//overrides
	public override void RefreshTarget()
	{
		base.RefreshTarget();

		TileEntity target = TargetEntity;

		string[] preference = PrimaryPreferences;

		//check to see if there is a new target
		if (target != null && preference != null && preference.Length > 0 && !target.HasAnyTag(preference))
		{
			var preferedEntity = FindBestTarget();
			if (preferedEntity != null && preferedEntity.HasAnyTag(preference))
			{
				SetTargetEntity(preferedEntity);
			}
		}
	}

	//overrides
	public override void FindAndSetTarget()
	{
		if (Config.Shared.globals.clearTheLastFoundTargetWhenSearchingForANewTarget)
		{
			// When this flag is off, the entity from the previous search is returned again if no
			// candidate qualifies, because FindBestTarget resets only the best distance.
			findBestTargetBestEntity = null;
		}
		TileEntity target = FindBestTarget();
		SetTargetEntity(target);
	}

	private TileEntity findBestTargetBestEntity;
	private float findBestTargetBestDistance = float.MaxValue;
	private Boolean FindBestTargetDelegate(TileEntity other, float distance)
	{
		AbilityTemplate abilityTemplate = Abilities.PrimaryAbility;
		
		string[] preference = PrimaryPreferences;
		
		bool hasPreference = preference.Length > 0;

		var threat = other.Status.Threat;

		// Zero-threat entities are never candidates. For example, distance 6 with threat 8 scores
		// 6 - 8 × 0.25 = 4, and a preference match lowers that to -96; the lowest score wins.
		if (threat != 0 && entity.Abilities.CanCastToTarget(other, abilityTemplate))
		{
			distance -= threat * 0.25F;
			if (hasPreference && EntityConfigUtils.TargetMatchesPreference(other, preference))
			{
				distance -= 100; //defenders should pick the preferred target over threat
			}

			if (distance < findBestTargetBestDistance)
			{
				findBestTargetBestEntity = other;
				findBestTargetBestDistance = distance;
			}
		}
		
		return true;
	}

	protected TileEntity FindBestTarget()
	{
		AbilityTemplate abilityTemplate = Abilities.PrimaryAbility;

		float minRange = (abilityTemplate.range != null) ? abilityTemplate.range.min : 0; //min range is 0
		float maxRange = Abilities.GetMaxRange(abilityTemplate); //max target range is the default one

		string[] preference = PrimaryPreferences;

		bool hasPreference = preference.Length > 0;

		findBestTargetBestDistance = float.MaxValue;

		// Scans entities between the ability's min range and max range around this building's
		// center, passing each one to FindBestTargetDelegate.
		Tiles.ForEachEntityInRange(CenterPosition, minRange, maxRange, FindBestTargetDelegate, true);
		Tiles.SearchedEntity();

		return findBestTargetBestEntity;
	}

	public class DefenceSearchSequencer : TileWorldComponent
	{
		private const int MAX_SEARCH_EACH_TICK = 2;
		private const float SEARCH_SPREAD = 0.5F;
		
		private List<TileEntity> list = new List<TileEntity>();

		public void Register(TileEntity def)
		{
			list.Add(def);
		}

		public void UnRegister(TileEntity def)
		{
			list.Remove(def);
		}
		
		public bool CanSearch(TileEntity def)
		{
			int count = list.Count;
			if (count == 0)
			{
				return true;
			}

			// An empty list or an unregistered entity may always search.
			int idx = list.IndexOf(def);
			if (idx < 0)
			{
				return true;
			}

			// Neighbours in the list share a turn in pairs. With 6 registered, tick 7 gives
			// searchIndex 1 and floor(0.5) = 0, so entries 0 and 1 may search. With 5 registered,
			// the last entry searches alone.
			int searchIndex = (int)World.TickNumber % list.Count;
			return Mathf.FloorToInt(searchIndex*SEARCH_SPREAD) == Mathf.FloorToInt(idx*SEARCH_SPREAD);
		}
	}
	#endregion
}
