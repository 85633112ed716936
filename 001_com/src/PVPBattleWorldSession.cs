/*
 * Drives a PVP battle session. When entities are first populated, it hooks battle director stages,
 * player input, retreat and castle-destroyed events. It keeps the starting battle streak and the
 * castle level for saves and analytics. Each tick it watches two deadlines. Before the battle
 * starts, passing the server-time start expiry sends the player to the world map with a timeout
 * dialog. Once the battle has started, an expiry that falls between ticks moves the world's target
 * tick forward. At finish it enqueues a daily-campaign save or a battle save, or treats a badly
 * overrun timer as an expiry. At session end the battle type chooses the next scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using com.torvinex.wolf;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using Wolf;

using UnityEngine;

public class PVPBattleWorldSession : BattleWorldSession
{
    /// <summary>
    /// Captured in SetWorld, before any battle input, so every analytics event reports the streak
    /// as it was at the start.
    /// </summary>
    int initialBattleStreak;
    /// <summary>
    /// Read from the defender when entities are populated and later passed to the battle save.
    /// </summary>
    int castleLevel;
    /// <summary>
    /// Becomes true once the director reports the castle destroyed and stays true; every later
    /// deploy event includes it.
    /// </summary>
    bool castleDestroyed;

    /// <summary>
    /// Set when the start deadline passes before the battle begins or when the timer badly overruns
    /// at finish; nothing in this class clears it.
    /// </summary>
    public bool ExpiredStart { get; private set; }

    public override void SetWorld(TileWorld world)
    {
        base.SetWorld(world);
        initialBattleStreak = TypedSetup.BattleStreak;
    }

    public PVPWorldSetup TypedSetup { get { return (PVPWorldSetup)this.World.Setup; } }

    public override void InitialEntitiesPopulated()
    {
        castleLevel = World.DefensiveOwner.CastleLevel;

        var battleDirector = World.BattleDirector;
        // Guardian battles are paid for on the pre-stage notice for Started, so only battles that
        // actually start are charged.
        battleDirector.PreStageChanged += (BattleDirectorStage stage) =>
        {
            if (stage == BattleDirectorStage.Started)
            {
                OnPreBattleStarted();
            }
        };
        battleDirector.StageChanged += (BattleDirectorStage stage) =>
        {
            Logger.InfoCh("UI", "stage change", stage); 
            if (stage == BattleDirectorStage.Finished)
            {
                OnBattleFinish();
            }
        };

        // Every processed player input reaches OnInput for analytics; none of these handlers is
        // removed in this class.
        World.InputProcessor.OnPreProcess += OnInput;
        battleDirector.OnRetreat += OnRetreat;
        battleDirector.OnCastleDestroyed += OnCastleDestroyed;
    }

    void OnPreBattleStarted()
    {
        if (TypedSetup.GetBattleType() == BattleType.BTGuardian)
        {
            TypedSetup.PayForBattle();
        }
    }

    void OnBattleFinish()
    {
        // record battle winstreak - in pvp world, TICK() != 0
        if (TypedSetup.GetBattleType() == BattleType.BTDailyCampaign)
        {
            var setup = (PVPWorldSetup)World.Setup;
            var daily = DailyCampaignUtils.GetDailyCampaignForDayIndex(setup.DailyCampaignDayIndex);
            // An unknown day index gives a null campaign, which is saved with an empty id.
            comms.SaveDailyCampaignCommand.CreateAndEnqueue(World, daily == null ? string.Empty : daily.id);
        }
        else if (World.BattleDirector.ShouldCareAboutTime() && World.BattleDirector.TimeRemainingIncludingExpiry < -10.0f)
        {
            // when the timer runs out, battle ends, but server may not count it, so don't store state
            OnRanOutOfTimeBeforeStart();
        }
        else
        {
            // Reached when time does not matter or the timer overran by 10 seconds or less; the
            // save carries the castle level captured at population.
            comms.SaveBattleCommand.CreateAndEnqueue(Session.Instance.Profile, World, castleLevel);
        }
    }

    public void OnCastleDestroyed()
    {
        this.castleDestroyed = true;
    }

    public override void Tick(float deltaTime)
    {
        base.Tick(deltaTime);

        var battleDirector = World.BattleDirector;

        // check to make sure guardian hasn't expired
        if (battleDirector.Stage == BattleDirectorStage.NotStarted && !TypedSetup.IsRestoredBattle)
        {
            // Restored battles skip this check. For a fresh battle, any server time at or past
            // StartExpiryTime ends the session on that tick.
            TimeSpan expiryTimeLeft = TypedSetup.StartExpiryTime - BasicServerTime.Instance.GetCurrentTime();
            if (expiryTimeLeft.TotalSeconds <= 0)
            {
                OnRanOutOfTimeBeforeStart();
            }
        }
        else if (battleDirector.Stage == BattleDirectorStage.Started)
        {
            // expiry time is not always aligned on a tick mark, so extend battle to nearest mark after expiryTime
            var timeRemaining = (float)(TypedSetup.ExpiryTime - World.ServerTimeAtTick).TotalSeconds;
            if (timeRemaining < 0)
            {
                // recalculate time remaining at the target tick, rounded up to a tick interval
                // battle director's time remaining is relative to the target tick
                // so we can project the most likely target tick based on the current remaining time
                var frames = Mathf.CeilToInt(battleDirector.TimeRemaining / World.TickDeltaTime);
                var targetTick = World.TickNumber + (uint)frames;
                // The target is written and logged only when the projection changes, not on every
                // tick past expiry.
                if (World.TargetTickNumber != targetTick)
                {
                    World.TargetTickNumber = targetTick;
                    RecordInteractionLog("EXPIRING skip: {0} frames: {1} > {2}", frames, World.ServerTimeAtTick, TypedSetup.ExpiryTime);
                }
            }
        }
    }

    void OnRanOutOfTimeBeforeStart()
    {
        // Does nothing while a scene transition is under way, so calls on later ticks during the
        // transition add no second dialog.
        if (!Session.Instance.Scenes.Travelling)
        {
            // return to world
            this.ExpiredStart = true;
            // Pausing halts the world while the map transition runs.
            World.Paused = true;

            // ensures guardian slots update to set #attempts to 0
            Session.Instance.Scenes.GoToWorldMap(BattleType.BTUnknown);

            // pause then show timeout dialog 
            Session.Instance.Queues.QueueNonBattle(() =>
            {
                BasicDialog.Show(new BasicDialog.DialogData("title-headline-2")
                {
                    Title = Lang.Tran("guardian-expired-title"),
                    Headline = Lang.Tran("guardian-expired-headline"),
                    Body = Lang.Tran("guardian-expired-body"),
                });
            });
        }
    }

    // Analytics

    public void OnInput(PlayerInputTO input)
    {
        var transactionId = TypedSetup.battleId;
        switch (input.type)
        {
            case PlayerInputTO.Type.DeploySquad:
                // An input naming a squad not among the given squads sends no event.
                var squad = World.AttackerState.SquadsGiven.Find(s => s.Id == input.deploySquad.squardId);
                if (squad == null)
                {
                    return;
                }

                var troopTemplate = squad.SampleTroop;
                var title = troopTemplate != null ? troopTemplate.id : string.Empty;
                // Titan troops carry their level in the item name. For example, at level 3 the id
                // "x-1" becomes "x-3" and the id "x" becomes "x-3".
                if (squad.DeployType == BattleSquadTO.DeployType.TitanTroop)
                {
                    if (title.EndsWith("-1"))
                    {
                        title = title.Substring(0, Mathf.Max(0, title.Length - 2)) + "-" + squad.TitanTroopLevel;
                    }
                    else
                    {
                        title = title + "-" + squad.TitanTroopLevel;
                    }
                }

                var pvDeployEv = "pvp.deploy";
                var t1 = new Dictionary<string, string>();
                t1.Add("transaction_id", transactionId);
                t1.Add("ig_item", title);
                t1.Add("pv_sequence", initialBattleStreak.ToString());
                t1.Add("pv_castle_destroy", this.castleDestroyed.ToString());
                // Troop deploys report zero mana spent; spell deploys below report the spell
                // config's mana.
                t1.Add("ig_currency_type_spend", "Mana");
                t1.Add("ig_currency_quantity_spend", "0");
                t1.Add("ig_item_group", "troop");
                Analytics.TrackEvent(pvDeployEv, t1);

                break;
            case PlayerInputTO.Type.CastSpell:
                var spellConfig = Config.Shared.GetSpellById(input.castSpell.spellConfigId);

                var psDeployEv = "pvp.deploy";
                var t2 = new Dictionary<string, string>();
                t2.Add("transaction_id", transactionId);
                // The item is the spell id and level, so spell "s" at level 2 is reported as
                // "s-2".
                t2.Add("ig_item", input.castSpell.spellConfigId + "-" + input.castSpell.spellLevel);
                t2.Add("pv_sequence", initialBattleStreak.ToString());
                t2.Add("pv_castle_destroy", this.castleDestroyed.ToString());
                t2.Add("ig_currency_type_spend", "Mana");
                t2.Add("ig_currency_quantity_spend", spellConfig.mana.ToString());
                t2.Add("ig_item_group", "spell");
                Analytics.TrackEvent(psDeployEv, t2);

                break;
            default: // don't care, like MoveSquad
                break;
        }
    }

    public void OnRetreat()
    {
        var transactionId = TypedSetup.battleId;

        var ev = "pvp.retreat";
        var t = new Dictionary<string, string>();
        t.Add("transaction_id", transactionId);
        t.Add("pv_sequence", initialBattleStreak.ToString());
        t.Add("ig_item_group", "battle");
        Analytics.TrackEvent(ev, t);
    }

    public override IEnumerator OnBeforeWorldViewLoaded()
    {
        SideBar.Remove();
        return BeforeBattleViewLoadedTask();
    }

    public override IEnumerator OnAfterWorldViewLoaded(WorldView worldView)
    {
        return AfterBattleViewLoadedTask(worldView);
    }

    public override IEnumerator OnWorldViewArrival(WorldView worldView, SceneFlightPlan flightPlan)
    {
        if (TypedSetup.IsRestoredBattle)
        {
            // A restored battle runs the resume dialog to its end before the base arrival sequence
            // starts.
            yield return worldView.StartCoroutine(RestoreDialogSeq(worldView));
        }

        yield return base.OnWorldViewArrival(worldView, flightPlan);
    }

    IEnumerator RestoreDialogSeq(WorldView worldView)
    {
        // Waits one frame before pausing the world and opening the dialog.
        yield return null;

        World.Paused = true;
        var d = ResumeBattleDialog.Show();
        // Polls once per frame; a null dialog ends the wait at once and unpauses.
        while (d != null && !d.IsClosed)
            yield return null;

        World.Paused = false;
        worldView.SetTickRateNow(0.1f);
        worldView.TickRate = 1;
    }

    static System.Action bcd;

    public override void OnEndOfSession()
    {
        // Advancing PVP stages, daily campaigns and guardian battles return to the world map for
        // their type once the battle director is handed to the scene manager. Survival contests go
        // home and reopen their points event. Battles with a contest node go to the war map. All
        // others use the base behaviour.
        if (TypedSetup.AdvancePvpBattleStage || TypedSetup.GetBattleType() == BattleType.BTDailyCampaign || TypedSetup.GetBattleType() == BattleType.BTGuardian)
        {
            Session.Instance.Scenes.WaitForSaveTransitionAnd(World.FindComponent<BattleDirector>(), () =>
            {
                Session.Instance.Scenes.GoToWorldMap(TypedSetup.GetBattleType());
            });
        }
        else if (TypedSetup.GetBattleType() == BattleType.BTSurvivalContest)
        {
            Session.Instance.Scenes.GoToHomeWorld(() =>
            {
                var pointsEvent = Config.LiveConfig.GetPointsEventById(TypedSetup.survivalEventId);
                if (pointsEvent != null)
                {
                    PointsEventDialog.ShowEvent(pointsEvent);
                }
            });
        }
        else if (!string.IsNullOrEmpty(TypedSetup.ContestNodeId))
        {
            Session.Instance.Scenes.GoToWarMap(RelicUtils.GetContestTypeFromBattleSetup(TypedSetup));
        }
        else
        {
            base.OnEndOfSession();
        }
    }
}
