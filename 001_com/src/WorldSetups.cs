/*
 * Holds battle reward bookkeeping and the setup for a battle world. BattleSetupRewards keeps base
 * winning and losing resources plus winning resources grouped by event id, and event resources
 * count only while the live config reports that event active at a given timestamp.
 * BattleWorldSetup sets the factory and session types, takes troops, squads and the selected titan
 * from the user profile, applies titan gear when its feature flag is on, and adds the attacker
 * state, battle director, input recorder and input provider to the world.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;
using UnityEngine;
using com.torvinex.wolf.commands;

public class BattleSetupRewards
{
	public BattleSetupRewards()
	{
		WinningResources = new StoredResources();
		// Both reward stores are allowed to hold amounts below zero.
		WinningResources.NegativeAllowed = true;
		LosingResources = new StoredResources();
		LosingResources.NegativeAllowed = true;
		WinningResourcesByEvent = new Dictionary<string, StoredResources>();
	}

	public StoredResources WinningResources { get; private set; }
    public StoredResources LosingResources { get; private set; }
	public Dictionary<string, StoredResources> WinningResourcesByEvent { get; private set; }

	/// <summary>
	/// Not set by the constructor, so it stays null until assigned.
	/// </summary>
	public List<ClientChestTemplate> WinningChests;
	
	/// <summary>
	/// Entries sharing an eventId add into one store. Example: two entries for the same event with
	/// 10 and 5 of one type give 15.
	/// </summary>
	public void AddEventRewards(ResourceFromEventTO[] winResourcesFromEvents)
	{
		foreach (var winResourcesFromEvent in winResourcesFromEvents)
		{
			StoredResources resources;
			if (!WinningResourcesByEvent.TryGetValue(winResourcesFromEvent.eventId, out resources))
			{
				resources = new StoredResources();
				WinningResourcesByEvent.Add(winResourcesFromEvent.eventId, resources);
			}
			foreach (Resource resource in winResourcesFromEvent.resources)
			{
				resources.Add(resource.type, resource.amount);
			}
		}
	}

	/// <summary>
	/// With no event rewards, the returned object is WinningResources itself, so changes to it
	/// affect this setup. Otherwise a new store holds the base rewards plus those of active events.
	/// </summary>
	public StoredResources GetAllWinningResources(long timestamp)
	{
		// Shortcut
		if (WinningResourcesByEvent.Count <= 0)
		{
			return WinningResources;
		}

		// Copy all resources and add in resources won from points events
		var allResources = new StoredResources();
		WinningResources.AddTo(allResources);
		foreach (var kv in WinningResourcesByEvent)
		{
			// Events missing from the live config, or inactive at the given timestamp, add
			// nothing.
			var pointsEvent = Config.LiveConfig.GetPointsEventById(kv.Key);
			if (pointsEvent != null && pointsEvent.IsActive(timestamp))
			{
				kv.Value.AddTo(allResources);
			}
		}
		return allResources;
	}

    /// <summary>
    /// Returns null, not an empty array, when there are no event rewards or none is active.
    /// </summary>
    public ResourceFromEventTO[] GetAttackerWinResourcesFromEvents(long timestamp)
    {
        if (WinningResourcesByEvent.Count > 0)
        {
            var resourceFromEvents = new List<ResourceFromEventTO>();
            foreach (var kv in WinningResourcesByEvent)
            {
                var pointsEvent = Config.LiveConfig.GetPointsEventById(kv.Key);
                if (pointsEvent != null && pointsEvent.IsActive(timestamp))
                {
                    var eventResources = kv.Value.GetList();
                    var resourceFromEvent = new ResourceFromEventTO();
                    resourceFromEvent.eventId = kv.Key;
                    resourceFromEvent.resources = eventResources.ToArray();
                    resourceFromEvents.Add(resourceFromEvent);
                }
            }

            if (resourceFromEvents.Count > 0)
            {
                return resourceFromEvents.ToArray();
            }
        }

        return null;
    }
}

public class BattleWorldSetup : SurvivalWorldSetup
{
	public bool TickTimeDuringTroopSelection;
	public bool ScoutBeforePayForBattle;
	public bool isTimed;

	/// <summary>
	/// MaxValue serves as the default for both times.
	/// </summary>
	public System.DateTime StartExpiryTime = System.DateTime.MaxValue;
	public System.DateTime ExpiryTime = System.DateTime.MaxValue;
	public bool BattleIntro = true;
	public BattleReplayTO PreviousProgress;
	public PlayerToAttackTO[] PlayersToAttack;

	public BattleWorldSetup(BattleType battleType, VillageLayout layout, List<WorldPlayerInfo> players = null)
		: base(layout, players)
	{
		// Stores types, not instances, for the world to create.
		Factory = typeof (BattleEntityFactory);
		this.WorldSession = typeof (BattleWorldSession);
		UserPlayer = Attacker;
		CanUseBoosts = true;
		ShowManaTargetOverlays = true;
		GetSquadsFromUser = true;

		// User state
		var profile = Session.Instance.Profile;
		TroopsAvailable = profile.Troops.GetTroopsAvailable();
		SquadsGiven = profile.Troops.GetSquads();
		// Only when TitanGiven is still null after the base constructor is the profile's selected
		// titan used.
		if (TitanGiven == null)
		{
			TitanGiven = profile.Titans.GetSelectedTitan();
			if (TitanGiven != null)
			{
				TitanRarity = Session.Instance.Profile.Titans.GetTitanRarity(TitanGiven);
				// The level used is passed through suppression with the layout, defender titan
				// levels and battle type, rather than the raw profile level.
				TitanLevel = SpellTowerSupression.CalculateSuppressedTitanLevel(TitanGiven, Session.Instance.Profile.Titans.GetTitanLevel(TitanGiven), layout, GetEffectiveDefenderTitanLevels(), battleType);
			}
		}

		//apply Titan gear
		UpdateTitanGearFromTitanGiven(profile);
	}

	public virtual string BattleId
	{
		get { return string.Empty; }
	}

	/// <summary>
	/// Both lists are cleared before refilling, so repeated calls don't stack gear. If the flag is
	/// off, the profile is null or no titan is set, the lists are left unchanged.
	/// </summary>
	public void UpdateTitanGearFromTitanGiven(PlayerProfile profile)
	{
		if (GetFeatureFlag("titanGearEnabled") && profile != null && TitanGiven != null)
		{
			TitanGearBoostsGiven.Clear();
			TitanGearUsed.Clear();
			TitanGearBoostsGiven.AddRange(profile.TitanGear.GetEffectsOfTitan(TitanGiven.id));
			TitanGearUsed.AddRange(profile.TitanGear.GetGearEquippedToTitan(TitanGiven.id).ConvertAll(g => g.GearTemplate()));
		}
	}

	/// <summary>
	/// The base version throws, so only subclasses that override it support this.
	/// </summary>
	public virtual BattleWorldSetup GetNextSetup(int direction)
	{
		throw new System.NotImplementedException();
	}

	#region WorldSetup

	public override WorldType GetWorldType()
	{
		return WorldType.BattleWorldType;
	}

	public override BattleType GetBattleType()
	{
		return BattleType.BTUnknown;
	}

	public virtual Resource GetCostToBattle()
	{
		return null;
	}

	public virtual BaseReward GetRewardCostToBattle()
	{
		return null;
	}

	/// <summary>
	/// Ensures Rewards is non-null before returning.
	/// </summary>
	public void PopulateRewardsForBattleStreak(int streak)
	{
		var userProfile = Attacker.Profile as UserProfile;
		if (Rewards == null)
		{
			Rewards = new BattleSetupRewards();
		}

		if (userProfile == null)
		{
			return;
		}
	}

	public override void AttachWorldComponents(TileWorld world)
	{
		base.AttachWorldComponents(world);

		// Add world components
		 WorldAttackerState state= 	new WorldAttackerState();
		world.Add(state);
		// Attacker state is filled from PreviousProgress only when one is given.
		if (PreviousProgress != null)
			state.PopulateFromSetupTo(PreviousProgress);

		world.Add(new BattleDirector(0));
		world.Add(new InputRecorder());
		world.Add(new UnityInputProvider());
	}

	public virtual void PayForBattle()
	{
	}
	#endregion
}
