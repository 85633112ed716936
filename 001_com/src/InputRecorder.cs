/*
 * Records every input the world processes and, at battle end, fills a BattleResultTO for the
 * battle. InputsPreApply appends each tick's batch before it takes effect, so the stored list
 * keeps processing order with the tick numbers the inputs carry. The result is built from several
 * sources: the replay (inputs plus surviving building health), both players' info, PVP setup
 * fields, raided resources, castle damage, BattleDirector stats and rewards, and a length-capped
 * debug log.
 */
using com.torvinex.wolf.config;
using UnityEngine;

using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.model;

public class InputRecorder : BaseInputRecorder
{
    private readonly List<PlayerInputTO> inputs = new List<PlayerInputTO>();

    public override void InputsPreApply(IEnumerable<PlayerInputTO> inputs)
    {
        this.inputs.AddRange(inputs);
    }
    
    public override void InputsPostApply(IEnumerable<PlayerInputTO> inputs)
    {
    }
    
    public void PopulateToTO(BattleResultTO result)
    {
        var setup = World.Setup;
        BattleReplayTO replay = new BattleReplayTO();
        PopulateToTO(replay);
        result.replay = replay;
        // Setup and World.Setup are both read here. Only the local setup variable is checked for
        // the PVP and reward fields below.
        result.type = Setup.GetBattleType();
        if (setup.SnapshotTimestamp.HasValue)
        {
            result.snapshotTimestamp = DateUtils.DateTimeToUnixMSTimestamp(setup.SnapshotTimestamp.Value);
        }
        
        result.timestamp = (ulong)DateUtils.DateTimeToUnixMSTimestamp(World.ServerTimeAtTick);

        var attackerInfo = World.OffensiveOwner.PlayerInfo;
        var defenderInfo = World.DefensiveOwner.PlayerInfo;
        result.attackerName = attackerInfo.Name;
        result.attackerClide = attackerInfo.Clide;
        result.attackerSurvivalEvent = attackerInfo.SurvivalEvent;
        result.attackerCastleLevel = attackerInfo.CastleLevel;
        if (attackerInfo.Alliance != null)
        {
            result.attackerAlliance = attackerInfo.Alliance.PopulateToTO();
        }

        result.defenderName = defenderInfo.Name;
        result.defenderClide = defenderInfo.Clide;
        if (defenderInfo.Alliance != null)
        {
            result.defenderAlliance = defenderInfo.Alliance.PopulateToTO();
        }

        if (attackerInfo.Perks != null)
        {
            result.attackerPerkIds = attackerInfo.Perks.GetIds().ToArray();
        }
        if (defenderInfo.Perks != null)
        {
            result.defenderPerkIds = defenderInfo.Perks.GetIds().ToArray();
        }

        if (setup is PVPWorldSetup)
        {
            PVPWorldSetup pvp  = setup as PVPWorldSetup;
            result.battleId = pvp.battleId;
            result.survivalEventId = pvp.survivalEventId;
            result.contestNodeId = pvp.ContestNodeId;
            result.contestType = pvp.ContestType;
            if(pvp.DailyCampaignDayIndex>0)
            {
                DailyCampaign dailyCampaignForDayIndex = DailyCampaignUtils.GetDailyCampaignForDayIndex(pvp.DailyCampaignDayIndex);
                result.dailyCampaignId = dailyCampaignForDayIndex != null ? dailyCampaignForDayIndex.id : null;
            }
        }

        result.raidable = ResourceDistributionUtils.CreateRaided(setup.Raidable, World);
        // Only Gold entries of each raided building are summed. A mine adds to raidedGoldMine and
        // a storage adds to raidedGoldStorage, while other building types add to neither.
        foreach (var entity in result.raidable.buildings)
        {
            int gold = 0;
            foreach (var resource in entity.stolen)
            {
                if( resource.type == ResourceType.Gold)
                {
                    gold += resource.amount;
                }
            }
            if(entity.type == RaidableBuildingTO.RaidableBuildingType.Mine)
            {
                result.raidedGoldMine += gold;
            }
            else if( entity.type == RaidableBuildingTO.RaidableBuildingType.Storage)
            {
                result.raidedGoldStorage += gold;
            }
        }
        
        BattleDirector bd = World.FindComponent<BattleDirector>();

        if(bd != null && bd.AttackerWon)
        {
            result.bonusResources = ResourceDropEventUtils.GetEventResourceBoosts(World);
        }
        
        

        var castle = World.Entities.FindCastle();
        if (castle != null)
        {
            // Destruction is the castle's lost health fraction. For example, a HealthRatio of 0.25
            // gives 0.75, and a battle with no castle counts as fully destroyed (1).
            result.castleDestruction = 1f - castle.Status.HealthRatio;
        }
        else
        {
            result.castleDestruction = 1f;
        }
        // When set, this replaces the attacker alliance taken from the PlayerInfo above.
        if (Setup.Attacker.Alliance != null)
        {
            result.attackerAlliance = Setup.Attacker.Alliance.PopulateToTO();
        }
        
        if (bd != null)
        {
            // BattleDirector stats are only filled when the component exists. TimeSinceStart is
            // rounded down to a whole number.
            result.timeTaken = Mathf.FloorToInt(bd.TimeSinceStart);
            result.destruction = bd.GetDestructionDonePercent();
            result.attackerWon = bd.AttackerWon;
            // A win takes the honour change from all winning resources at the finish timestamp,
            // and a loss takes it from LosingResources. Either is skipped when Rewards is null.
            if (result.attackerWon)
            {
                if (setup.Rewards != null)
                {
                    
                    StoredResources resources = setup.Rewards.GetAllWinningResources(bd.GetBattleFinishedTimeStamp());
                    if (resources != null)
                    {
                        result.attackerHonourChange = resources.Get(ResourceType.Honour);
                        result.attackerWinResourcesFromEvents = setup.Rewards.GetAttackerWinResourcesFromEvents(bd.GetBattleFinishedTimeStamp());
                    }
                }
            }
            else if (setup.Rewards != null && setup.Rewards.LosingResources != null)
            {
                result.attackerHonourChange = setup.Rewards.LosingResources.Get(ResourceType.Honour);
            }
        }

        string allLog = World.WorldSession.GetDebugLog();
        int debugLog = Config.Globals.battleResultDebugLengthLimit;
        // A limit of zero or less disables truncation. With a limit of 5000, an 8000-character log
        // keeps its first 5000 characters.
        if (debugLog > 0 && allLog.Length > debugLog)
        {
            Logger.WarnCh("tileworld", "Battle result debug info truncated from " + allLog.Length + " to " + debugLog);
            allLog = allLog.Substring(0, debugLog);
        }
        result.debugInfo = allLog;

        result.liveFeatureFlags = Config.LiveConfig.featureConfig;

    }

    protected override void PopulateToTO(BattleReplayTO replay)
    {
        // The base fills its part of the replay first. This override then adds the recorded inputs
        // and one health entry per targetable building still in the world.
        base.PopulateToTO(replay);
        var playerInputs = inputs;
        replay.inputs = playerInputs.ToArray();
        var survivingBuildings = new List<object>();
        World.Entities.ForEachTargetableBuilding(delegate (EntityBuilding building)
        {
            survivingBuildings.Add(new SurvivingBuildingTO
            {
                buildingId = building.Entity.Id.ToString(),
                healthPercentage = building.Status.Health / building.Status.MaxHealth
            });
            return true;
        });
        replay.survivingBuildings = survivingBuildings.Select(o => (SurvivingBuildingTO)o).ToArray();
        
    }
}
