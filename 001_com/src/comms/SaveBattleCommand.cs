/*
 * Finishes a player-versus-player style battle on the client and sends its result to the server.
 * CreateAndEnqueue stores the profile, world and defender castle level, then enqueues the command.
 * Execute applies the outcome to the profile: stolen and reward resources, boosts, streaks, stats,
 * event scores, and survival and war node progress. It then builds the BattleResultTO for
 * req.reqSaveBattle and sends most analytics. The victory or loss event is only prepared in
 * Execute and is sent from HandleResponse, once the server reply can add arena fields, while the
 * BattleDirector's SaveState goes from Saving in Execute to Saved in HandleResponse.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

namespace comms
{
public class SaveBattleCommand : WolfServiceCommand
{
    /// <summary>
    /// Set only by CreateAndEnqueue. profile receives every resource, stat and record change, and
    /// world supplies the setup and the BattleDirector. castleLevel is used only as the
    /// pv_defender_castle_level analytic value.
    /// </summary>
    protected UserProfile profile;
    protected TileWorld world;
    protected int castleLevel;

    /// <summary>
    /// Name and parameters of the victory or loss analytic. They are built at the end of Execute
    /// and sent by HandleResponse; the params stay null until Execute reaches that point, and
    /// HandleResponse then sends nothing.
    /// </summary>
    private string pvpAnalyticName;
    private Dictionary<string, string> pvpAnalyticParams = null;
    /// <summary>
    /// Set in Execute only for a guardian battle while the profile's visible guardian season is
    /// active; it makes HandleResponse add the arena points and rank from the reply.
    /// </summary>
    private bool isArenaSeason;

	public SaveBattleCommand()
	{
	}

    /// <summary>
    /// Fills the fields Execute reads, enqueues the command on the session network and calls
    /// FlushASAP straight after.
    /// </summary>
    public static void CreateAndEnqueue(UserProfile profile, TileWorld world, int castleLevel)
    {
        SaveBattleCommand command = new SaveBattleCommand ();
        command.profile = profile;
        command.world = world;
        command.castleLevel = castleLevel;

        Session.Instance.Network.Enqueue(command);
        Session.Instance.Network.FlushASAP ();
    }

    protected override void Execute(WolfServiceReq req)
    {
        // The cast throws InvalidCastException unless the world was set up with a PVPWorldSetup.
        // SaveState is marked Saving before any profile change is made.
        PVPWorldSetup setup = (PVPWorldSetup)world.Setup;
        BattleDirector director = world.FindComponent<BattleDirector>();
        director.SaveState = BattleSaveState.Saving;

        // battleTimeStamp dates the EventScores entries. The finished timestamp picks which points
        // events are active, which winning rewards apply and which time-limited items count.
        long battleTimeStamp = director.GetBattleTimeStamp();
        long battleFinishedTimeStamp = director.GetBattleFinishedTimeStamp();
        // Each active event id maps to a [before, after] score pair. Both slots start at the
        // current score, e.g. [120, 120]; after all stats below are applied, the loop near the end
        // writes the new score into slot 1, giving e.g. [120, 135], and the pairs are handed to
        // the director.
        Dictionary<string, int[]> cachedScoreInfo = new Dictionary<string, int[]>();

        PointsEvent[] activeEvents = PointsEventExtension.GetAllActiveEvents(battleFinishedTimeStamp);
        foreach (PointsEvent pe in activeEvents)
        {
            int currentScore = pe.GetCurrentScore();
            cachedScoreInfo[pe.id] = new int[]{currentScore , currentScore};
        }

        BattleSetupRewards rewards = world.Setup.Rewards;

        // Read from the setup, not from the profile streak changed below; it is the pv_sequence
        // value in every analytic sent here.
        int battleStreak = setup.BattleStreak;

        // Gold from base raid
        director.StolenResources.AddTo (profile.Resources);

        // Spend boosts
        profile.Inventory.SpendBoosts (world.AttackerState.BoostsUsed);

        // Update Time-Limited Titan Stats
        if (setup.TitanGiven != null && TitanGear.IsFeatureFlagEnabled())
        {
            profile.TitanGear.ApplyEffectsOfTitan(setup.TitanGiven.id);
        }

        EventScores es = Session.Instance.EventScores;
        // Stolen gold counts toward the gold-raided stat and event score whether the battle is won
        // or lost.
        profile.Stats.AddStat("gold-raided", director.StolenResources.Get(ResourceType.Gold));
        es.AddScore("gold-raided",battleTimeStamp,director.StolenResources.Get(ResourceType.Gold));

        List<Resource> targetRewards = null;

        // The outcome picks which reward list the profile gets at the single Add after this
        // branch; targetRewards is reused later for analytics.
        if (director.AttackerWon)
        {
            // Win
            targetRewards = rewards.GetAllWinningResources(battleFinishedTimeStamp).GetList();
            // Only stage-advancing battles touch the streak. Example: a streak of 4 becomes 5. If
            // the best-streak stat is 4 it is raised to 5, and any active event tracking
            // battle-best-streak whose score is below 5 is set to 5, so these values only grow
            // here.
            if (setup.AdvancePvpBattleStage)
            {
                profile.Records.BattleStreak++;
                int battleStreakToCheck = profile.Records.BattleStreak;

                int achievementsBattleStreak = profile.Stats.GetStat("battle-best-streak");
                if (achievementsBattleStreak < battleStreakToCheck)
                {
                    profile.Stats.SetStat("battle-best-streak", battleStreakToCheck);
                }

                foreach (PointsEvent pe in activeEvents)
                {
                    if(pe.statId == "battle-best-streak")
                    {
                        int currentScore = pe.GetCurrentScore();
                        if(currentScore < battleStreakToCheck)
                        {
                            es.SetScoreForEvent(pe, battleStreakToCheck);
                        }
                    }
                }
                
                profile.Stats.AddStat("offence-won", 1);
                es.AddScore("offence-won", battleTimeStamp, 1);
            }

            // A non-empty survival event id ties this battle to that event: a win raises its
            // streak and records the titan used, and a loss ends the streak.
            if (!string.IsNullOrEmpty(setup.survivalEventId))
            {
                profile.SurvivalEvents.IncrementStreak(setup.survivalEventId);

                if (setup.TitanGiven != null)
                {
                    profile.SurvivalEvents.SetTitanUsed(setup.survivalEventId, setup.TitanGiven.id);
                }
            }

            // Titan win stats and star increases apply only when the profile has the given titan
            // at a level above 0.
            if (setup.TitanGiven != null)
            {
                int titanLevel = profile.Titans.GetTitanLevel(setup.TitanGiven);
                if (titanLevel > 0)
                {
                    TitanUtils.AddOffenceWon(setup.TitanGiven);
                    TitanUtils.TryIncreaseStars(setup.TitanGiven);
                }
            }

        }
        else
        {
            // Lose
            targetRewards = rewards.LosingResources.GetList();
            // A loss resets the streak to 0 only for stage-advancing battles; the best-streak stat
            // keeps its value.
            if (setup.AdvancePvpBattleStage)
            {
                profile.Records.BattleStreak = 0;
            }

            if (!string.IsNullOrEmpty(setup.survivalEventId))
            {
                profile.SurvivalEvents.EndStreak(setup.survivalEventId);
            }
        }
        profile.Resources.Add(targetRewards);

        // For a relic war node, the player's progress at that node is updated in place. The state
        // becomes Won or Lost and attempts goes up by one. The titan id is appended to
        // usedTitanIds only when absent, by copying to a list and writing back a new array.
        if (setup.IsWar)
        {
            if (setup.ContestType == ContestType.RelicWar && !string.IsNullOrEmpty(setup.ContestNodeId))
            {
                WarContestStage warContestStage = Session.Instance.Contests.GetWarStage(ContestType.RelicWar);
                if (warContestStage != null)
                {
                    WarNodeProgressTO nodeState = warContestStage.GetPlayerWarNodeProgressAtNode(setup.ContestNodeId, profile.Clide, true);
                    nodeState.state = director.AttackerWon ? WarNodeState.Won : WarNodeState.Lost;
                    nodeState.attempts++;

                    List<string> usedTitans = new List<string>(nodeState.usedTitanIds);
                    if(!usedTitans.Contains(setup.TitanGiven.id))
                    {
                        usedTitans.Add(setup.TitanGiven.id);
                        nodeState.usedTitanIds = usedTitans.ToArray();
                    }
                    else
                    {
                        Logger.InfoCh("contests", "Titan " + setup.TitanGiven.id + " already used on node");
                    }
                }
            }
        }
        
        // battleType becomes the pv_contest_type analytic. War battles other than RelicWar are
        // labelled KingdomLeague. A guardian battle is Arena Season only while the visible season
        // is active at current server time, which also sets isArenaSeason. A PvP battle counts as
        // PersonalTournament while the player's tournament progress has fights remaining above 0.
        string battleType = "PvP";
        if (setup.IsWar)
        {
            if(setup.ContestType == ContestType.RelicWar)
            {
                battleType = "RelicWar";
            }
            else
            {
                battleType = "KingdomLeague";
            }
        }
        else if(setup.GetBattleType() == BattleType.BTGuardian)
        {
            PointsEvent visibleSeason = profile.GuardianMode.FindVisibleSeason();
            if (visibleSeason != null && visibleSeason.IsActive(ServerTime.NowMs))
            {
                isArenaSeason = true;
                battleType = "Arena Season";
            }
            else
            {
                battleType = "Guardian Mode";
            }
        }
        else if(setup.GetBattleType() == BattleType.BTSurvivalContest)
        {
            battleType = "Survival";
        }
        else if (setup.GetBattleType() == BattleType.BTPvP)
        {
            PTProgressItemTO progressItem = profile.Contests.PersonalTournament.FindPlayerProgress(profile.Clide);
            if (progressItem != null && progressItem.fightsRemaining > 0)
            {
                battleType = "PersonalTournament";
            }
            else
            {
                battleType = "PvP";
            }
        }

        // Called after all outcome updates above and before the battle result is built from the
        // world.
        profile.OnBattleFinished(world);

        // Let base class save the battle result
        BattleResultTO replay = setup.PopulateToBattleResult(world);

        // The finished timestamp is cast from long to ulong for the transfer object.
        replay.finishedTimestamp = (ulong)battleFinishedTimeStamp;

        // Add the bonus resources to the user profile
        if(replay.bonusResources != null && replay.bonusResources.Length > 0)
        {
            // Bonus resources are granted apart from targetRewards, which were already added
            // above. The two lists are combined afterwards only so the analytics loop below
            // reports both.
            profile.Resources.Add(replay.bonusResources);

            // Add battle bonus resources to list of resources the player got from the battle (used for analytics)
            StoredResources targetRewardsCombinedRewards = new StoredResources();
            targetRewardsCombinedRewards.Add(targetRewards);
            targetRewardsCombinedRewards.Add(replay.bonusResources);

            targetRewards = targetRewardsCombinedRewards.GetList();
        }

        // If the user donated, use up one of the available donations
        Squad donationSquad = world.AttackerState.SquadsGiven.Find(s => {
            return s.Donations != null && s.Donations.Count > 0;
        });

        if (donationSquad != null)
        {
            bool squadDeployed = Array.Exists(replay.replay.inputs, i => i.deploySquad != null && i.deploySquad.squardId == donationSquad.Id);
            if (squadDeployed)
            {
                profile.DonatedTroops.SpendReceivedTroop(donationSquad.Donations);
            }
        }

        // The live feature flags and the platform are written into the result, which then becomes
        // the save request payload.
        replay.liveFeatureFlags = Config.LiveConfig.featureConfig;

        replay.platform = BattleCommandUtils.GetBattlePlatform ();

        req.reqSaveBattle = new ReqSaveBattle () { battleResult = replay };

        // Tutorial-scripted and war battles are not added to the recent attacks list.
        if(!world.Setup.HasTutorialScript() && !setup.IsWar)
        {
            profile.Records.RecentAttacks.Add(replay);
        }

        // Analytics
        List<BaseBoost> raidBoosts = world.AttackerState.BoostsUsed;
        // Only the first boost used is reported, always with quantity 1 and its runtime type name
        // as the item group.
        if(raidBoosts.Count > 0)
        {
            BaseBoost boostUsed = raidBoosts[0];
            string eventName = "boost.use";

            var dict = new Dictionary<string,string>() {
                { "transaction_id", replay.battleId },
                { "ig_item", boostUsed.id },
                { "ig_item_quantity", "1" },
                { "ig_item_group", boostUsed.GetType().Name }
            };
            Analytics.TrackEvent(eventName,dict);
        }

        // A negative finished timestamp skips the time-limited item analytics. Perk rewards are
        // always reported; evolution material rewards are reported only when the titan the item is
        // active for is the titan used in this battle.
        if (battleFinishedTimeStamp >= 0)
        {
            InventoryItemTO[] itemsUsed = profile.Inventory.GetAllActiveTimeLimitedItems(battleFinishedTimeStamp);
            foreach (InventoryItemTO item in itemsUsed)
            {
                var dict = new Dictionary<string,string>() {
                    { "transaction_id", replay.battleId }
                };
                if (item.reward is TimeLimitedPerkReward)
                {
                    dict.Add("ig_item", (item.reward as TimeLimitedPerkReward).perk_id);
                    Analytics.TrackEvent("perk.bonus" , dict);
                }
                else if (item.reward is TimeLimitedEvolutionMaterialReward)
                {
                    string activeTitanId = profile.Titans.GetTitanForActiveEvoItem(item);
                    if (!string.IsNullOrEmpty(activeTitanId) && setup.TitanGiven != null && activeTitanId == setup.TitanGiven.id)
                    {
                        dict.Add("ig_item", (item.reward as TimeLimitedEvolutionMaterialReward).evolutionMaterial_id);
                        dict.Add("pv_titan", activeTitanId);
                        Analytics.TrackEvent("perk.bonus" , dict);
                    }
                }
            }
        }

        // Honour gained or lost
        float battleEndedTimestamp = director.TimeSinceStart;

        // The victory or loss event name is chosen here but sent only from HandleResponse.
        this.pvpAnalyticName = director.AttackerWon ? "pvp.victory" : "pvp.lost";

        // Sums honour, platinum and event-resource-1 over the combined reward list, and sends an
        // ig.collect event for each non-zero entry. For a gold entry the reported amount also
        // includes stolen gold, e.g. a 200 gold reward with 500 stolen is reported as 700; gold is
        // not totalled.
        int totalHonourEarned = 0, totalPlatinumEarned = 0, totalEventResource1Earned = 0;
        foreach (Resource reward in targetRewards)
        {
            int amount = reward.amount;
            switch(reward.type)
            {
                case ResourceType.Gold:
                    amount += director.StolenResources.Get(ResourceType.Gold);
                    break;
                case ResourceType.Honour:
                    totalHonourEarned += amount;
                    break;
                case ResourceType.Platinum:
                    totalPlatinumEarned += amount;
                    break;
                case ResourceType.EventResource1:
                    totalEventResource1Earned += amount;
                    break;
            }

            if(amount != 0)
            {
                string eventName = "ig.collect";

                var dict = new Dictionary<string,string>() {
                    { "transaction_id", replay.battleId },
                    { "pv_sequence" , battleStreak.ToString() },
                    { "ig_item_currency_type" , reward.type.ToString() },
                    { "ig_item_quantity" , amount.ToString() },
                    { "ig_item_group", "battle" }
                };
                Analytics.TrackEvent(eventName,dict);
            }
        }

        // Platinum and event-resource-1 totals feed stats and event scores only once every reward,
        // bonuses included, has been summed.
        profile.Stats.AddStat("rings-looted", totalPlatinumEarned);
        es.AddScore("rings-looted",battleTimeStamp,totalPlatinumEarned);
        profile.Stats.AddStat("eventresource1-earned", totalEventResource1Earned);
        es.AddScore("eventresource1-earned",battleTimeStamp,totalEventResource1Earned);

        // We handle the analytics AFTER actually collecting the rewards (so the event doesn't say you just won
        // 5% more honor than maximum)

        if(director.AttackerWon)
        {
            // Win
            profile.profileExtraTo.streakTotalHonor += totalHonourEarned;
        
            // Updating the array's last value
            UserProfile.Current.Records.LastStreakHonorTotal = profile.profileExtraTo.streakTotalHonor;
        }
        else
        {
            // On a loss the streak honour total is stored first and then reset to 0; on a win it
            // first grows by this battle's honour. Example: a total of 90 and a win earning 30
            // store 120; a later loss stores 120 and resets the total to 0.
            UserProfile.Current.Records.LastStreakHonorTotal = profile.profileExtraTo.streakTotalHonor;
            profile.profileExtraTo.streakTotalHonor = 0;
        }

        // Loop through to set the new compared scores
        foreach (PointsEvent pe in activeEvents)
        {
            // Every id was inserted by the first loop over the same array, so the lookup cannot
            // miss. Only slot 1 is overwritten, which keeps the pre-battle score in slot 0.
            int newScore = pe.GetCurrentScore();
            int[] pair = cachedScoreInfo[pe.id];
            pair[1] = newScore;
        }

        // Set our cache info for reuse
        director.SetCachedPointsEventScores(cachedScoreInfo);

        {
            // A separate ig.collect for the stolen gold alone. It is sent even when the amount is
            // 0, unlike the per-reward loop.
            string eventName = "ig.collect";

            var dict = new Dictionary<string,string>() {
                { "transaction_id", replay.battleId },
                { "pv_sequence" , battleStreak.ToString() },
                { "ig_item_currency_type" , ResourceType.Gold.ToString() },
                { "ig_item_quantity" , director.StolenResources.Get(ResourceType.Gold).ToString() },
                { "ig_item_group", "battle" }
            };
            Analytics.TrackEvent(eventName,dict);
        }

        // Built here but sent in HandleResponse. pv_titan reads titan-<id>-<level>, or NULL when
        // no titan was given. The alliance id and role are null when the defender has none.
        this.pvpAnalyticParams = new Dictionary<string,string>() {
            { "transaction_id", replay.battleId },
            { "pv_sequence" , battleStreak.ToString() },
            { "pv_honour_change" , totalHonourEarned.ToString()},
            { "pv_titan" , setup.TitanGiven == null ? "NULL" : "titan-" + setup.TitanGiven.id + "-" + setup.TitanLevel },
            { "pv_battle_duration" , ((int)battleEndedTimestamp).ToString() },
            { "pv_damage" , replay.destruction.ToString() },
            { "pv_defender_castle_level" , castleLevel.ToString() },
            { "pv_defender_alliance_id" , setup.Defender.Alliance != null ? setup.Defender.Alliance.Id : null },
            { "pv_defender_role" , setup.Defender.Profile.AllianceMembership != null && setup.Defender.Profile.AllianceMembership.Role != null ? setup.Defender.Profile.AllianceMembership.Role.id : null },
            { "ig_item_group", "battle" },
            { "pv_contest_type" , battleType }
        };
        // Tournament fields are added only while IsWaitingActiveOrPost holds for the personal
        // tournament.
        PersonalTournamentStage pt = profile.Contests.PersonalTournament;
        if (pt != null && pt.IsWaitingActiveOrPost())
        {
            pt.PopulateAnalyticFields(this.pvpAnalyticParams);
        }

        if (world.Setup.GetBattleType() == BattleType.BTGuardian && world.Setup is PVPWorldSetup)
        {
            PVPWorldSetup pvpWorldSetup = world.Setup as PVPWorldSetup;
            if(pvpWorldSetup.PlayerToAttack != null)
            {
                // The opponent difficulty is shifted by 2, e.g. difficulty 1 gives a
                // pv_contest_sequence of 3.
                pvpAnalyticParams["pv_contest_sequence"] = (pvpWorldSetup.PlayerToAttack.difficulty + 2).ToString();
            }
        }

        // Add matchmaking information to pvp analytics
        if(setup.MatchMakingPickStats != null)
        {
            // Dictionary.Add throws ArgumentException on an existing key, so none of these keys
            // may already be in the params at this point.
            this.pvpAnalyticParams.Add("pv_defender_rating",     setup.MatchMakingPickStats.defenderDefensiveRating.ToString());
            this.pvpAnalyticParams.Add("pv_defender_power",      setup.MatchMakingPickStats.defenderDefensivePower.ToString());
            this.pvpAnalyticParams.Add("pv_defender_eff_power",  setup.MatchMakingPickStats.defenderDefensiveEffPower.ToString());
            this.pvpAnalyticParams.Add("pv_defender_score",      setup.MatchMakingPickStats.defenderDefensiveScore.ToString());
            this.pvpAnalyticParams.Add("pv_attack_score",        setup.MatchMakingPickStats.attackerOffensiveScore.ToString());
            this.pvpAnalyticParams.Add("pv_attack_eff_score",    setup.MatchMakingPickStats.attackerOffensiveEffScore.ToString());
            this.pvpAnalyticParams.Add("pv_attack_power",        setup.MatchMakingPickStats.attackerOffensivePower.ToString());
            this.pvpAnalyticParams.Add("pv_attack_eff_power",    setup.MatchMakingPickStats.attackerOffensiveEffPower.ToString());
            this.pvpAnalyticParams.Add("pv_attack_rating",       setup.MatchMakingPickStats.attackerOffensiveRating.ToString());
            this.pvpAnalyticParams.Add("pv_attack_defensive_power",  setup.MatchMakingPickStats.attackerDefensivePower.ToString());
            this.pvpAnalyticParams.Add("pv_attack_defensive_rating", setup.MatchMakingPickStats.attackerDefensiveRating.ToString());
            this.pvpAnalyticParams.Add("pv_attack_defensive_score", setup.MatchMakingPickStats.attackerDefensiveScore.ToString());
            this.pvpAnalyticParams.Add("pv_power_mapping",       setup.MatchMakingPickStats.difficulty.ToString());
            this.pvpAnalyticParams.Add("pv_power",               setup.MatchMakingPickStats.power.ToString());
            this.pvpAnalyticParams.Add("pv_ghost",               setup.MatchMakingPickStats.ghost.ToString());
            this.pvpAnalyticParams.Add("pv_queue",               setup.MatchMakingPickStats.queue);
        }

        if(profile.InAlliance && profile.Alliance.Info != null && !string.IsNullOrEmpty(profile.Alliance.Info.RelicId))
        {
            // The ContainsKey guards keep any value already present. ig_item_group is already set
            // to battle in the initializer, so only ig_item can be added here.
            if(!this.pvpAnalyticParams.ContainsKey("ig_item"))
            {
                this.pvpAnalyticParams.Add("ig_item", profile.Alliance.Info.RelicId);
            }
            if (!this.pvpAnalyticParams.ContainsKey("ig_item_group"))
            {
                this.pvpAnalyticParams.Add("ig_item_group", Analytics.RELIC_ITEM_GROUP);
            }
        }

        // Mana earned is reported only when the world has a WorldAttackerState component.
        WorldAttackerState state = world.FindComponent<WorldAttackerState>();

        if (state != null)
        {
            string eventName = "ig.collect";

            var dict = new Dictionary<string,string>() {
                { "transaction_id", replay.battleId },
                { "pv_sequence" , battleStreak.ToString() },
                { "ig_item_currency_type" , "Mana" },
                { "ig_item_quantity" , state.ManaEarned.ToString() },
                { "ig_item_group" , "battle" }
            };

            Analytics.TrackEvent(eventName,dict);
        }
    }

    internal override void HandleResponse(WolfServiceResp resp)
    {
		// Runs base handling first, then stores the save reply on the director and marks the save
		// Saved.
		base.HandleResponse (resp);

        BattleDirector director = world.FindComponent<BattleDirector>();
        director.SaveResp = resp.respSaveBattle;
		director.SaveState = BattleSaveState.Saved;

        // The params are null when Execute did not finish building them. For an arena season
        // battle with a reply, the arena points are added, and the rank only when the honour
        // position is above 0.
        if(this.pvpAnalyticParams != null)
        {
            if (resp.respSaveBattle != null && this.isArenaSeason)
            {
                this.pvpAnalyticParams["pv_contest_score"] = resp.respSaveBattle.arenaPoints.ToString();
                if (resp.respSaveBattle.arenaHonorPosition > 0)
                {
                    this.pvpAnalyticParams["pv_contest_rank"] = resp.respSaveBattle.arenaHonorPosition.ToString();
                }
            }
            Analytics.TrackEvent(this.pvpAnalyticName, this.pvpAnalyticParams);
        }
    }
}
}
