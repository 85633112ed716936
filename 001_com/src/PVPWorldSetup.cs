/*
 * Builds battle setups for PvP-style fights (PvP, war, guardian, daily campaign and survival
 * contest) from a server PlayerToAttackTO. Create builds a defender from the target's profile as
 * player 0 and the session user as attacker player 1. It then copies in rewards, perks, triggers,
 * timestamps and type-specific settings. Guardian mode keeps the whole list of targets so
 * GetNextSetup can cycle through them with wraparound. Canvas choice, titan browser limits and the
 * payment command all branch on the stored battle type.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public class PVPWorldSetup : BattleWorldSetup
{
    /// <summary>
    /// This is the server battle id. BattleId exposes it, and daily campaign payment sends it.
    /// </summary>
    public string battleId;
    public string ContestNodeId;
    public string survivalEventId;
    /// <summary>
    /// The contest kind, copied from the server battle description in Create.
    /// </summary>
    public ContestType ContestType;

    public bool AdvancePvpBattleStage;

    /// <summary>
    /// Filled by PopulatePvPBattleRewards from the user's records, and carried over to PVP targets
    /// by CopyTo.
    /// </summary>
    public int BattleStreak;
    public int BestBattleStreak;

    public MatchMakingPickStats MatchMakingPickStats;

    public bool IsWar;

    /// <summary>
    /// When set, guardian battles skip the payment command in PayForBattle.
    /// </summary>
    public bool IsRestoredBattle;
    public BattleType battleType;
    /// <summary>
    /// Picks the daily campaign whose canvas and element type apply to this setup.
    /// </summary>
    public int DailyCampaignDayIndex;

    public PVPWorldSetup(string battleId, VillageLayout layout, List<WorldPlayerInfo> players, MatchMakingPickStats matchMakingPickStats, BattleType battleType)
        : base(battleType, layout, players)
    {
        this.battleType = battleType;
        this.battleId = battleId;
        MatchMakingPickStats = matchMakingPickStats;
        CanUseDonatedTroops = true;
        WorldSession = typeof(PVPBattleWorldSession);
    }

    public PlayerToAttackTO PlayerToAttack { get; private set; }

    public override string BattleId { get { return battleId; }}

    public static PVPWorldSetup Create(PlayerToAttackTO battle)
    {
        var villagerTo = battle.player;

        // The log records the entity count before the profile is built from the layout.
        Logger.LogCh("comms", "PVPWorldSetup.Create - Entities.Count = " + villagerTo.villageLayout.entities.Length);

        var userProfile = Session.Instance.Profile;

        var profile = new PlayerProfile();
        profile.PopulateFromTO(villagerTo, false, true);

        if(string.IsNullOrEmpty(profile.Name))
        {
            profile.Name = NameGen.MakeName();
        }
        // Player 0 is the defender, built from the target's data, and player 1 is the local user
        // as attacker. The list order passed to the constructor follows these ids.
        var defender = new WorldPlayerInfo(0, profile);
        defender.Perks = new PerksCollection(battle.defenderPerkIds);

        var attacker = new WorldPlayerInfo(1, userProfile);
        if(string.IsNullOrEmpty(attacker.Name))
        {
            attacker.Name = Lang.Tran("myname-placeholder", "You");
        }

        attacker.Perks = new PerksCollection(battle.attackerPerkIds);
        
        var battleSetup = new PVPWorldSetup(battle.battleId, villagerTo.villageLayout, new List<WorldPlayerInfo>{defender, attacker}, battle.pickStats, battle.battleType);
        // This is set before the squads are populated, so anything reading PlayerToAttack during
        // PopulateToBattleSetup sees the target.
        battleSetup.PlayerToAttack = battle;
        // Squads are validated before they are copied into the setup on the next steps.
        attacker.Profile.Troops.ValidateSquads();

        userProfile.Troops.PopulateToBattleSetup(battleSetup);
        battleSetup.Raidable = battle.raidable;

        battleSetup.battleType = battle.battleType;
        battleSetup.Rewards.WinningResources.SetFrom(battle.winResources);
        battleSetup.Rewards.AddEventRewards(battle.winResourcesFromEvents);
        attacker.SurvivalEvent = battle.attackerSurvivalEvent;
        attacker.CastleLevel = battle.attackerCastleLevel;
        battleSetup.ContestType = battle.contestType;
        // War battles never show buildings in an upgrading state.
        if(battle.battleType == BattleType.BTWar)
        {
            battleSetup.IsWar = true;
            battleSetup.CanHaveUpgradingState = false;
        }

        battleSetup.SnapshotTimestamp = DateUtils.UnixTimeStampToDateTime(battle.villageSnapshotTimestamp);
        // Zero or negative means no expiry, so ExpiryTime stays unset.
        if(battle.expiryTime > 0)
        {
            battleSetup.ExpiryTime = DateUtils.UnixTimeStampToDateTime(battle.expiryTime);
        }

        battleSetup.Rewards.LosingResources.SetFrom(battle.lossResources);

        // Defenders without a flag get a random personal flag chosen from their Clide.
        if(profile.Info.Flag == null)
        {
            profile.Info.SetPersonalFlag(ConfigUtils.RandomPersonalFlag(profile.Clide));
        }
        
        battleSetup.PreviousProgress = battle.progress;
        battleSetup.AddTriggers(battle.triggers);
        
        if(battleSetup.battleType == BattleType.BTGuardian)
        {
            // Guardian battles can be scouted before payment, and the clock runs during troop
            // selection. A configured battle time of 0 keeps the default SecondsGiven.
            battleSetup.ScoutBeforePayForBattle = true;
            battleSetup.TickTimeDuringTroopSelection = true;
            uint battleTimeSecs = Config.Globals.guardianMode.battleTimeSecs;
            if(battleTimeSecs > 0)
            {
                battleSetup.SecondsGiven = (float)battleTimeSecs;
            }
        }
        if(battle.chestsWon != null && battle.chestsWon.Length > 0)
        {
            battleSetup.Rewards.WinningChests = new List<ClientChestTemplate>();
            // Each chest id is resolved through shared config, and an id it cannot resolve is
            // still added to the list.
            foreach(string chestId in battle.chestsWon)
            {
                battleSetup.Rewards.WinningChests.Add(Config.Shared.GetClientChestById(chestId));
            }
        }
        
        return battleSetup;
    }

    public static PVPWorldSetup CreateForGuardian(PlayerToAttackTO[] battles, int firstViewIndex, DateTime startExpiry)
    {
        PlayerToAttackTO playerToAttack = battles[firstViewIndex];
        // The chosen target is switched to guardian type before Create, so Create takes its
        // guardian branch.
        playerToAttack.battleType = BattleType.BTGuardian;
        PVPWorldSetup setup = Create(playerToAttack);
        // The full list and start expiry are kept so GetNextSetup can rebuild the setup for a
        // neighbouring target.
        setup.PlayersToAttack = battles;
        setup.StartExpiryTime = startExpiry;
        setup.MatchMakingPickStats = playerToAttack.pickStats;
        return setup;
    }

    public override BattleWorldSetup GetNextSetup(int direction)
    {
        int numPlayers = PlayersToAttack.Length;
        // The index wraps both ways. With 3 targets, index 2 plus 1 gives 3, which becomes 0, and
        // index 0 minus 1 gives -1, which becomes 2.
        int newIndex = Array.IndexOf(PlayersToAttack, PlayerToAttack) + direction;
            
        if(newIndex >= numPlayers)
        {
            newIndex = 0;
        }
        else if(newIndex < 0)
        {
            newIndex = numPlayers - 1;
        }

        return CreateForGuardian(PlayersToAttack, newIndex, StartExpiryTime);
    }

    public override Resource GetCostToBattle()
    {
        // Without a target or a target cost, the config's generic battle cost applies. Otherwise a
        // resource is built from the target's cost type and amount.
        if(PlayerToAttack == null || PlayerToAttack.cost == null)
        {
            return Config.Shared.battleConfig.battleCost;
        }

        if(PlayerToAttack.cost != null)
        {
            return ConfigUtils.CreateResource(PlayerToAttack.cost.type, PlayerToAttack.cost.amount);
        }

        return null;
    }

    public override void AttachWorldComponents(TileWorld world)
    {
        base.AttachWorldComponents(world);

        // The audit input recorder is added to every battle of this kind, and camera tracking only
        // when its feature flag is on.
        world.Add(new AuditInputRecorder());

        if(FeatureFlags.CheckFlag("battleCameraTracking"))
        {
            world.Add(new CameraTracker());
        }
    }

    public override CanvasConfig GetCanvasConfig()
    {
        // Daily campaigns use their day's canvas. If none is set, they skip the defender perk
        // canvas and go straight to the base canvas.
        if(GetBattleType() == BattleType.BTDailyCampaign)
        {
            DailyCampaign dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(DailyCampaignDayIndex);
            if(dailyCampaign != null && dailyCampaign.canvas != null)
            {
                return dailyCampaign.canvas;
            }             
        }
        else if(GetBattleType() == BattleType.BTSurvivalContest)
        {
            var perkCanvas = GetSurvivalCanvas();
            if(perkCanvas != null)
            {
                return perkCanvas;
            }
        }

        // Every other type, including survival without a survival canvas, can use the defender's
        // canvas perk before the base default.
        if(GetBattleType() != BattleType.BTDailyCampaign)
        {
            var perkCanvas = GetDefendersCanvasPerk();
            if(perkCanvas != null)
            {
                return perkCanvas;
            }
        }

        return base.GetCanvasConfig();
    }

    public override TitanBrowserSettings GetTitanBrowserSettings()
    {
        TitanBrowserSettings settings = base.GetTitanBrowserSettings();

        settings.suppressedTitans = SpellTowerSupression.GetAllSuppressedTitans(Layout, GetBattleType());

        if (battleType == BattleType.BTDailyCampaign)
        {
            DailyCampaign dailyCampaign = DailyCampaignUtils.GetDailyCampaignForDayIndex(DailyCampaignDayIndex);
            if (dailyCampaign != null)
            {
                // Daily campaigns limit the browser to the day's element type.
                settings.EnabledElement = dailyCampaign.elementType;
            }
        }
        else if(battleType == BattleType.BTSurvivalContest)
        {
            PointsEvent activeEvent = Config.LiveConfig.GetPointsEventById(survivalEventId);
            if(activeEvent != null)
            {
                SurvivalEvents survivalEvents = Session.Instance.Profile.SurvivalEvents;
                if (survivalEvents != null)
                {
                    // In survival contests each titan can be used once per event, so the event's
                    // record of titans already used is passed to the browser.
                    settings.UseTitanOnce = true;
                    settings.UsedTitans = survivalEvents.GetUsedTitansDict(survivalEventId);
                }

                var activePointsEvent = Config.LiveConfig.GetPointsEventById(survivalEventId);
                // When the event lists allowed titans, only those the user owns are unlocked. An
                // empty allowed list leaves UnlockedTitans as the base set it.
                if(activePointsEvent != null && activePointsEvent.survivalAllowedTitans.Length > 0)
                {
                    var userTitans = Session.Instance.Profile.Titans;
                    settings.UnlockedTitans = new List<TitanTemplate>();
                    foreach(var titan in activePointsEvent.survivalAllowedTitans)
                    {
                        if(userTitans.OwnsTitan(titan))
                        {
                            settings.UnlockedTitans.Add(Config.Shared.GetTitanById(titan));
                        }
                    }
                    
                }
            }
        }

        return settings;
    }

    public override BattleType GetBattleType()
    {
        return battleType;
    }

    public override void CopyTo(WorldSetup target)
    {
        base.CopyTo(target);
        // Only the battle streak is carried beyond the base copy, and only onto another PVP setup.
        if(target is PVPWorldSetup)
        {
            ((PVPWorldSetup)target).BattleStreak = BattleStreak;
        }
    }

    public void PopulatePvPBattleRewards()
    {
        var profile = Attacker.Profile as UserProfile;
        // Attackers whose profile is not a UserProfile get no streak data or streak rewards.
        if(profile == null)
        {
            return;
        }

        BattleStreak = profile.Records.BattleStreak;
        BestBattleStreak = profile.Stats.GetStat("battle-best-streak");
        PopulateRewardsForBattleStreak(BattleStreak);
    }

    public override void PayForBattle()
    {
        // The payment command depends on the type. PvP and survival share one command, daily
        // campaign pays by battle id, and guardian pays only when not restored. Any other type
        // sends nothing.
        if(battleType == BattleType.BTPvP || battleType == BattleType.BTSurvivalContest)
        {
            comms.PayForBattleCommand.Enqueue(this);
        }
        else if(battleType == BattleType.BTDailyCampaign)
        {
            comms.PayForDailyCampaignBattleCommand.EnqueueForDailyCampaign(battleId);
        }
        else if(battleType == BattleType.BTGuardian && !IsRestoredBattle)
        {
            comms.PayForGuardianBattleCommand.EnqueueForGuardian(this);
        }
    }
}
