/*
 * Rebuilds a finished battle for playback from a stored BattleResultTO and the village layout it
 * was fought on. The constructor restores players, perks, alliances, titan, boosts and gear from
 * the result, and it uses the result's own feature flags so playback follows the settings of the
 * original fight. AttachWorldComponents feeds the recorded inputs into a replay input provider in
 * place of live input. The canvas is chosen from the user's own home, campaign, daily campaign or
 * survival context before falling back to the defender's perk or the base canvas.
 */
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using System;
using System.Collections.Generic;

public class ReplayWorldSetup : SurvivalWorldSetup
{
    public bool IsUserAttackedReplay;
    /// <summary>
    /// These callbacks are carried across setups by CopyTo. They are not invoked anywhere in the
    /// code shown here.
    /// </summary>
    public Action CancelledReplayOverride;
    public Action EndedReplayOverride;

    public BattleReplayId ReplayId;
    public readonly BattleResultTO resultTo;
    public StoredResources DefenceRewards;
    public bool IsDirectFromBattle;
    
    /// <summary>
    /// The base is built with null and the layout is set right after, so the base has no layout
    /// while it runs.
    /// </summary>
    public ReplayWorldSetup(VillageLayout layout, BattleResultTO resultTo) : base(null)
    {
        Layout = layout;

        WorldSession = typeof(ReplayWorldSession);

        this.resultTo = resultTo;
        FeatureConfig featureConfig = resultTo.liveFeatureFlags;
        // The live config's flags are used only when the result carries none of its own.
        if(featureConfig == null && Config.LiveConfig != null && Config.LiveConfig.featureConfig != null)
        {
            featureConfig = Config.LiveConfig.featureConfig; //use redundant live feature flags
        }
        featureHelper = new FeatureFlagHelper(featureConfig); 
        SnapshotTimestamp = DateUtils.UnixTimeStampToDateTime(resultTo.snapshotTimestamp);
        DefenceRewards = new StoredResources();

		// Contest and war replays show no upgrading buildings, and daily campaign replays show no
		// obstacles.
		if(!string.IsNullOrEmpty(resultTo.contestNodeId) || resultTo.type == BattleType.BTWar)
		{
            CanHaveUpgradingState = false;
		}
		if(!string.IsNullOrEmpty(resultTo.dailyCampaignId))
		{
			CanHaveObstacles = false;
		}

        var attacker = Attacker;
        var defender = Defender;

        // Replays are always viewed from the attacker's side.
        UserPlayer = attacker;
        attacker.SurvivalEvent = resultTo.attackerSurvivalEvent;
        attacker.CastleLevel = resultTo.attackerCastleLevel;
        attacker.Perks = new PerksCollection(resultTo.attackerPerkIds);
        defender.Perks = new PerksCollection(resultTo.defenderPerkIds);
        attacker.Clide = resultTo.attackerClide;
        defender.Clide = resultTo.defenderClide;

        if(!string.IsNullOrEmpty(resultTo.attackerName))
        {
            attacker.Name = resultTo.attackerName;
        }

        if(!string.IsNullOrEmpty(resultTo.defenderName))
        {
            defender.Name = resultTo.defenderName;
        }

        // With a session, alliances are resolved through the session's alliance store. Without
        // one, the raw transfer objects are kept as they are.
        if(Session.Exists)
        {
            if(resultTo.attackerAlliance != null)
            {
                attacker.Alliance = Session.Instance.Alliances.PopulateFromTO(resultTo.attackerAlliance);
            }

            if(resultTo.defenderAlliance != null)
            {
                defender.Alliance = Session.Instance.Alliances.PopulateFromTO(resultTo.defenderAlliance);
            }
        }
        else
        {
            if(resultTo.attackerAlliance != null)
            {
                attacker.AllianceTO = resultTo.attackerAlliance;
            }

            if(resultTo.defenderAlliance != null)
            {
                defender.AllianceTO = resultTo.defenderAlliance;
            }
        }

        // Only the defender's honour change is recorded as a defence reward.
        DefenceRewards.Add(ResourceType.Honour, resultTo.defenderHonourChange);
        
        var replayTo = resultTo.replay;
        
        Factory = typeof(BattleEntityFactory);
        
        // The titan, level and rarity come from the replay ids, not from the viewer's profile.
        TitanGiven = Config.Shared.GetTitanById(replayTo.titanConfigId);
        TitanLevel = replayTo.titanLevel;
        TitanRarity = Config.Shared.GetRarityById(replayTo.titanRarityId);

        Raidable = resultTo.raidable;

        if(resultTo.replay.boostsUsed != null)
        {
            AddBoostsToList(BoostsGiven, resultTo.replay.boostsUsed);
        }

        // The same gear id list feeds two lists. Here it fills the boost list, and the loop below
        // fills the gear list, which skips unknown ids without a warning.
        if(GetFeatureFlag("titanGearEnabled") && resultTo.replay.titanGearBoostsUsed != null)
        {
            AddBoostsToList(TitanGearBoostsGiven, resultTo.replay.titanGearBoostsUsed);
        }

        if(GetFeatureFlag("titanGearEnabled") && resultTo.replay.titanGearBoostsUsed != null)
        {
            foreach(var gearId in resultTo.replay.titanGearBoostsUsed)
            {
                var gear = Config.Shared.GetTitanGearById(gearId);
                if(gear != null)
                {
                    TitanGearUsed.Add(gear);
                }
            }
        }
    }

    /// <summary>
    /// Unknown boost ids are logged and skipped, so the list can end up shorter than the id array.
    /// </summary>
    private void AddBoostsToList(List<BaseBoost> list, string[] boosts)
    {
        foreach(string boostId in boosts)
        {
            BaseBoost boost = Config.Shared.GetBoostById(boostId);
            if(boost != null)
            {
                list.Add(boost);
            }
            else
            {
                Logger.WarnCh("tileworld", "Could not find boost id: " + boostId);
            }
        }
    }

    public override WorldType GetWorldType()
    {
        return WorldType.ReplayWorldType;
    }

    public override BattleType GetBattleType()
    {
        // This is unknown only when no result is held. Otherwise the result's recorded type is
        // used.
        return resultTo != null ? resultTo.type : BattleType.BTUnknown;
    }

    public override void AttachWorldComponents(TileWorld world)
    {
        base.AttachWorldComponents(world);

        world.Add(new WorldAttackerState());
        // The director is created with 0, and recorded inputs replace live input through the
        // provider. The input recorder is still attached.
        world.Add(new BattleDirector(0));

        var recordings = new ReplayInputProvider();
        recordings.PopulateFromTO(resultTo.replay.inputs);
        world.Add(recordings);

        world.Add(new InputRecorder());
    }

    public override void CopyTo(WorldSetup target)
    {
        base.CopyTo(target);
        if(target is ReplayWorldSetup)
        {
            var targetReplaySetup = target as ReplayWorldSetup;
            // The replay id and both override callbacks are passed to another replay setup so the
            // rebuilt setup keeps the same identity and exit behaviour.
            targetReplaySetup.ReplayId = ReplayId;
            targetReplaySetup.CancelledReplayOverride = CancelledReplayOverride;
            targetReplaySetup.EndedReplayOverride = EndedReplayOverride;
        }
    }

    public override CanvasConfig GetCanvasConfig()
    {
        bool checkCampaignCanvas = true;
        // When the defender is the current user, the user's own perk canvas or baked home canvas
        // is shown, whatever the battle type.
        if (Defender.Clide == Session.Instance.Profile.Clide)
        {
            checkCampaignCanvas = false;

            var perkCanvas = GetPerkCanvas();

            return perkCanvas ?? Config.SharedBaked.GetCanvaseById(HOME_CANVAS_ID);

        }

        // Campaign and daily campaign replays use only their own canvas, falling back to base
        // without checking the defender's perk. Survival keeps the flag set, so it can still fall
        // through to the defender perk.
        if(!string.IsNullOrEmpty(resultTo.campaignId))
        {
            checkCampaignCanvas = false;
            CampaignLevel campaign = Config.Shared.GetCampaignLevelById(resultTo.campaignId);
            if(campaign != null && campaign.canvas != null)
            {
                return campaign.canvas;
            }
        }
        else if(!string.IsNullOrEmpty(resultTo.dailyCampaignId))
        {
            checkCampaignCanvas = false;

            DailyCampaign dailyCampaign = Config.Shared.GetDailyCampaignById(resultTo.dailyCampaignId);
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

        if(checkCampaignCanvas)
        {
            var perkCanvas = GetDefendersCanvasPerk();
            if(perkCanvas != null)
            {
                return perkCanvas;
            }
        }

        return base.GetCanvasConfig();
    }
}

/// <summary>
/// This identifies a stored replay by the attacker's Clide, the replay id and the battle type.
/// ReplayWorldSetup holds one and CopyTo carries it across.
/// </summary>
public class BattleReplayId
{
    public string AttackClide;
    public string ReplayId;
    public BattleType battleType;
}
