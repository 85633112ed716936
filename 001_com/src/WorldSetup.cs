/*
 * Carries the settings for one world or battle: map size, the two players, squads, titan choice,
 * rewards, timers and display flags. Subclasses supply the world and battle types. The constructor
 * fills defaults from the global config and the live feature config. The remaining methods derive
 * values from these fields and from the session and profile: effective defender titan levels,
 * titan browser settings, canvas choice, offense perk bonuses, raid totals, the reward list shown
 * on the results screen, and the radius array that TileMap hands to every tile. CopyTo moves a
 * chosen subset of fields onto another setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public abstract class WorldSetup
{
	/// <summary>
	/// Player list indices; GetPlayer turns them into the Defender and Attacker properties.
	/// </summary>
	public const int DEFENDER_IDX = 0;
	public const int ATTACKER_IDX = 1;

	public readonly List<WorldPlayerInfo> Players = new List<WorldPlayerInfo>();

	// dimensions of world tile map
	public int Width = 40;
	public int Height = 40;
    public int MaxDeployabilityGridCycle = 60;

    // shared settings //
    public VillageLayout Layout;
	public Type Factory;
	public Type WorldSession;
	public WorldTrigger[] Triggers = { };
	public WorldPlayerInfo UserPlayer;
    public List<Squad> SquadsGiven = new List<Squad>();
	public bool GetSquadsFromUser;
	public TitanTemplate TitanGiven;
	public Rarity TitanRarity;
	public Squad TitanTroopOverride;
	public List<TroopTemplate> TroopsAvailable = new List<TroopTemplate>();
    public List<BaseBoost> BoostsGiven = new List<BaseBoost>();
    public List<BaseBoost> TitanGearBoostsGiven = new List<BaseBoost>();
    public List<TitanGearTemplate> TitanGearUsed = new List<TitanGearTemplate>();
    public RaidableTO Raidable;
	public BattleSetupRewards Rewards;
	public float SecondsGiven = 180;
	public bool IsUserHomeworld;
	public bool CanHaveUpgradingState = true;
	public bool CanHaveObstacles = true;
	public bool ShowResultScreen = true;
    public bool ShowUIOverlays;
    public bool ShowManaTargetOverlays;
	public bool CanUseDonatedTroops;
    public bool CanUseBoosts;
    public int TitanLevel = 1;
	public int TitanStars = 0;
    private TitanLevelsTO overrideDefenderTitanLevels;
    private TileWorld tileWorld;
    public DateTime? SnapshotTimestamp;

    // CWS //
    public const string HOME_CANVAS_ID = "home";
    public const string PVP_CANVAS_ID = "pvp";
    protected FeatureFlagHelper featureHelper;
    public CanvasConfig OverrideCanvas = null;

    public WorldSetup(VillageLayout layout = null, List<WorldPlayerInfo> players = null)
	{
		if (layout == null)
		{
			Layout = new VillageLayout(Config.GameHandle.Root);
		}
		else
		{
			Layout = layout;
		}

		if (players == null)
		{
			// The default list holds two players, index 0 and index 1, each with its own colour.
			for (int index = 0; index < 2; index++)
			{
				var player = new WorldPlayerInfo(index);
				player.Color = index == 0 ? new Color(0.8f, 0.33f, 0.33f) : new Color(0.33f, 0.33f, 0.8f);
				Players.Add(player);
			}
		}
		else
		{
			// The caller's list is used as is rather than copied, so later changes to it show up
			// here.
			Players = players;
		}
    
		// CWS //
		FeatureConfig featureConfig = null;
		if (Config.LiveConfig != null && Config.LiveConfig.featureConfig != null)
			featureConfig = Config.LiveConfig.featureConfig;
		featureHelper = new FeatureFlagHelper(featureConfig);
		// CWS //
        if (Config.WorldConfig != null)
        {
            // The world config's battle time replaces the default of 180 seconds when present.
            SecondsGiven = Config.WorldConfig.battleSecondsGiven;
        }

        // The supplied list must hold at least one player, since index 0 is read here.
        UserPlayer = Players[0];
		Rewards = new BattleSetupRewards ();
	}
    
	// CWS //
	public bool GetFeatureFlag(string flagName)
	{
		if (featureHelper != null)
		{
			return featureHelper.FlagEnabled (flagName);
		}
		return false;
	}
	// CWS //

    public virtual void AttachWorldComponents(TileWorld world)
	{
        tileWorld = world;
	}
    
	public abstract WorldType GetWorldType();

	public abstract BattleType GetBattleType();

	public virtual void OnTileWorldInitialised(TileWorld world)
	{
	}

	// CWS //
	public bool IsPeaceful
	{
		get
		{
			WorldType worldType = GetWorldType();
			return (worldType == WorldType.CanvasWorldType) || (worldType == WorldType.VisitWorldType);
		}
	}
	// CWS //

	public WorldPlayerInfo GetPlayer (int index)
	{
		// Indices at or past Count give null. Attacker and Defender therefore return null when the
		// list is too short.
		if (index >= Players.Count)
		{
			return null;
		}
		return Players[index];
	}

	public WorldPlayerInfo Attacker
	{
		get { return GetPlayer(ATTACKER_IDX); }
	}

	public WorldPlayerInfo Defender
	{
		get { return GetPlayer(DEFENDER_IDX); }
	}

    public virtual int GetDefenderTitanLevel(string titanId)
    {
        // When an override is set it alone decides: a titan missing from it gives 0, with no
        // fallback to tutorial or profile.
        if (overrideDefenderTitanLevels != null)
        {
            TitanLevelTO result = Array.Find(overrideDefenderTitanLevels.levels, (t) => t.titanId == titanId);
            if (result != null)
            {
                return result.level;
            }
        }
        else
        {
            // Without an override, a tutorial setup yields 1 before the profile is consulted; with
            // no profile either, the result is 0.
            if (HasTutorialScript())
            {
                // If this is a tutorial battle and there is no matching titan level in profile, 
                // return level 1 so we have some attack/defense.
                Logger.InfoCh("tileworld", "Tutorial battle, assuming tital def level is 1 for " + titanId);
                return 1;
            }

            if (Defender.Profile != null) 
            {
                return Defender.Profile.Titans.GetTitanLevel(titanId);
            }
        }
        return 0;
    }

    public void SetOverrideDefenderTitanLevels(TitanLevelsTO value)
    {
        overrideDefenderTitanLevels = value;
    }

    /// <summary>
    /// Same precedence as GetDefenderTitanLevel: the override first, then the defender profile's
    /// extra data, else null.
    /// </summary>
    public TitanLevelsTO GetEffectiveDefenderTitanLevels()
    {
        if (overrideDefenderTitanLevels != null)
        {
            return overrideDefenderTitanLevels;
        }
        else if (Defender != null && Defender.Profile != null && Defender.Profile.profileExtraTo != null)
        {
            return Defender.Profile.profileExtraTo.titanLevels;
        }

        return null;
    }

	public virtual TitanBrowserSettings GetTitanBrowserSettings()
	{
		TitanBrowserSettings settings = new TitanBrowserSettings();
        settings.SelectedTitanId = this.TitanGiven != null ? this.TitanGiven.id : null;
		settings.EventTitansFirst = true;
		settings.SortByLastUsed = true;

		settings.suppressedTitans = SpellTowerSupression.GetAllSuppressedTitans( Layout, GetBattleType() );

		// Only relic-war PVP battles get the use-once rule and its description text.
		if( this is PVPWorldSetup ) {
			var pvpSetup = this as PVPWorldSetup;
			if( pvpSetup.battleType == BattleType.BTWar && pvpSetup.ContestType == ContestType.RelicWar ) {
				WarContestStage warStage = Session.Instance.Contests.GetWarStage( RelicUtils.GetContestTypeFromBattleSetup( this ) );
				if( RelicUtils.ContestUsesTitanOnlyOnce( warStage ) ) {
					settings.UseTitanOnce = true;
					settings.UsedTitans = warStage.GetAllTitansUsedData( Attacker.Clide, Attacker.Alliance );
				}
				settings.BrowserDescText = Lang.Tran( "titan-select-relic-wars-desc", "Ancients can only be used ONCE in Relic Wars" );
			}
		}

		return settings;
	}

	public virtual int GetUserTitanLevel(string titanId)
	{
		int titanLevel = Session.Instance.Profile.Titans.GetTitanLevel(titanId);
		TitanTemplate template = Config.GameHandle.Data.GetTitanById(titanId);
		// The profile's raw level is passed through suppression, which also takes the layout, the
		// effective defender levels and the battle type.
		return SpellTowerSupression.CalculateSuppressedTitanLevel(template, titanLevel, Layout, GetEffectiveDefenderTitanLevels(), GetBattleType());
	}

	public virtual Rarity GetUserTitanRarity(string titanId)
	{
		return Session.Instance.Profile.Titans.GetTitanRarity(titanId);
	}

	public virtual bool HasTutorialScript()
	{
		// Any trigger, even one, marks the setup as a tutorial.
		return this.Triggers != null && this.Triggers.Length > 0;
	}

    public virtual CanvasConfig GetCanvasConfig()
    {
        // Only return canvas in options if set //
        if (OverrideCanvas != null)
        {
            return OverrideCanvas;
        }

        // The shared config is tried first; the baked config is used only when it has no canvas
        // with the PVP id.
        return Config.Shared.GetCanvaseById(PVP_CANVAS_ID)
            ?? Config.SharedBaked.GetCanvaseById(PVP_CANVAS_ID);
    }

    protected CanvasConfig GetPerkCanvas()
    {
        // Gives null when no session exists instead of reading a profile.
        if (Session.HasInstance)
        {
            return Session.Instance.Profile.Perks.GetCanvasPerk();
        }
        return null;
    }

    protected virtual CanvasConfig GetDefendersCanvasPerk()
    {
        if (Defender == null)
        {
            return null;
        }

        if (Defender.Perks != null)
        {
            return Defender.Perks.GetCanvasPerk();
        }

        return null;
    }

    #region OffensePerk

    // Gets as float as this will most likely be percentage. 0.15 = 15%
    public float GetOffenceBonusResourceMultiplier(ResourceType res)
    {
        // Only Gold reads a perk value, starting from 0; every other resource returns 0.
        float result = 0.0f;
        WorldPlayerInfo defender = Attacker;
        if (res == ResourceType.Gold)
        {
			PerksCollection perks = defender != null ? defender.Perks : null;
			if (perks != null)
			{
				result = perks.GetAddedValue(PerkModifierType.OffensiveGoldBonus, result);
			}
        }

        return result;
    }

    public int GetOffenceBonusResourceAdditions(ResourceType res, PerksCollection perksToUse = null) 
    {
        // Perks passed in take precedence; the attacker's perks are used only when none are given.
        PerksCollection perks = perksToUse;
        if (perks == null && Attacker != null)
        {
            perks = Attacker.Perks;
        }

		if (perks != null) 
        {
            return ConfigUtils.GetOffenceBonusResoueceAdditions(res, perks);
        }

        return 0;
    }

    #endregion OffensePerk

    /// <summary>
    /// Players are copied into the target's own list. Lists such as SquadsGiven and TroopsAvailable
    /// are assigned by reference, so both setups share them. Fields not listed here, such as
    /// Triggers, SecondsGiven and BoostsGiven, keep the target's values.
    /// </summary>
    public virtual void CopyTo(WorldSetup target)
	{
		target.Width = Width;
		target.Height = Height;
		target.Players.Clear ();
		target.Players.AddRange (Players);
		target.UserPlayer = UserPlayer;
		target.SquadsGiven = SquadsGiven;
		target.TitanGiven = TitanGiven;
        target.TitanLevel = TitanLevel;
        target.TitanRarity = TitanRarity;
		target.Layout = Layout;
		target.Rewards = Rewards;
		target.TroopsAvailable = TroopsAvailable;
		target.Raidable = Raidable;
		target.IsUserHomeworld = IsUserHomeworld;
		target.CanHaveUpgradingState = CanHaveUpgradingState;
        target.ShowUIOverlays = ShowUIOverlays;
		target.TitanStars = TitanStars;
        target.overrideDefenderTitanLevels = overrideDefenderTitanLevels;
	}

    public int FindTotalResourceGivenToRaid(ResourceType type)
    {
        return FindTotalRaidable(Raidable, type);
    }

    /// <summary>
    /// Sums matching amounts over every building's resources. Example: gold 100 and 250 in two
    /// buildings gives 350. A null raidable gives 0.
    /// </summary>
    public static int FindTotalRaidable(RaidableTO raidable, ResourceType type )
    {
        int amt = 0;

        if (raidable != null)
        {
            foreach (RaidableBuildingTO building in raidable.buildings)
            {
                foreach (Resource r in building.resource)
                {
                    if (r.type == type)
                    {
                        amt += r.amount;
                    }
                }
            }
        }

        return amt;
    }

    // CWS ////////////////////////////////////////////////////////////////////
    /** For displaying results screen */
    public virtual List<Resource> GetAttackerRewardResourcesForDisplay( bool won, bool bonus, long timestamp ) {
        if (Rewards == null) {
            return new List<Resource>();
        }

        // Winning rewards depend on the timestamp; losing rewards are fixed.
        StoredResources resources = won ? Rewards.GetAllWinningResources( timestamp ) : Rewards.LosingResources;
        if( won && bonus ) {
            // Event boosts are added only when the battle was won with bonus.
            Resource[] resourceBoosts = ResourceDropEventUtils.GetEventResourceBoosts( tileWorld );
            foreach( var r in resourceBoosts ) {
                resources.Add( r );
            }
        }

        List<Resource> list = resources.GetList();

        if( list != null && this is PVPWorldSetup ) {
            // CWS: Append Contest Points from Stars earned
            // NOTE: We always append contest points resource, otherwise it's a bit confusing when starMultipliers are 0
            var pvpSetup = this as PVPWorldSetup;
            // Contest points apply to PVP setups with a contest node, or to war battles, and then
            // only while the war stage is in progress.
            if( !string.IsNullOrEmpty( pvpSetup.ContestNodeId ) || 
				pvpSetup.battleType == BattleType.BTWar) 
			{
                WarContestStage war = Session.Instance.Contests.GetWarStage( RelicUtils.GetContestTypeFromBattleSetup( this ) );
                if( war is WarStageInProgress ) {
                    Resource contestMoneyResource = list.Find( ( Resource r ) => { return r.type == war.ContestTemplate.currency; } );
                    if( contestMoneyResource != null && contestMoneyResource.amount > 0 ) {
                        // Create copy of resources list so we don't modify what is in the game
                        list = new List<Resource>( list );
                        // The points added equal the contest currency amount; with no currency
                        // entry, or an amount of 0, nothing is added.
                        list.Add( ConfigUtils.CreateResource( ResourceType.ContestPoints, contestMoneyResource.amount ) );
                    }
                }
            }
        }
        return list;
    }
    
    // CWS ////////////////////////////////////////////////////////////////////


    public virtual bool ShouldViewRegisterModels()
	{
		// Peaceful canvas and visit worlds skip model registration; all other world types
		// register.
		return !IsPeaceful;
	}

	public BattleSetupTO PopulateToTO()
	{
		return new BattleSetupTO
		{
            titanId = TitanGiven != null ? TitanGiven.id : null,
			squads = TileWorldUtils.ConvertToSquadTo(SquadsGiven),
		};
	}

    public virtual float[] GetPathfinderRadiuses()
    {
        // An empty config falls back to {0, 1}. Either branch returns a new array, which TileMap
        // then shares across all its tiles.
        if (Config.Shared.battleConfig.collidableRadiusRanges.Length < 1)
            return new float[] {0, 1};
        else
            return Config.Shared.battleConfig.collidableRadiusRanges.ToArray();
    }

    public BattleResultTO PopulateToBattleResult(TileWorld world)
    {
        var result = new BattleResultTO();
        var recorder = world.FindComponent<InputRecorder>();
        // Without an InputRecorder component the result stays a new, unfilled object.
        if(recorder != null)
            recorder.PopulateToTO(result);
        return result;
    }

    public void AddTriggers(WorldTrigger[] triggerTos)
    {
        // Replaces the whole trigger array, which also decides HasTutorialScript.
        Triggers = triggerTos;
    }
}
