/*
 * Saves a daily campaign battle. CreateAndEnqueue stores the world and campaign id and enqueues
 * the command. Execute updates the profile's DailyCampaign progress, resources, stats and event
 * scores, fills req.saveDailyCampaignBattle and sends dc analytics. HandleResponse marks the
 * BattleDirector's save Saved. Each active points event score is snapshotted before and after the
 * changes, with active events chosen by the battle start timestamp.
 */
using System;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

namespace comms
{
    public class SaveDailyCampaignCommand : WolfServiceCommand
    {
        private TileWorld world;
        private string dailyCampaignId;

        public SaveDailyCampaignCommand()
        {
        }

        public static void CreateAndEnqueue(TileWorld world, string dailyCampaignId)
        {
            SaveDailyCampaignCommand command = new SaveDailyCampaignCommand
            {
                world = world,
                dailyCampaignId = dailyCampaignId
            };

            Session.Instance.Network.Enqueue(command);
            Session.Instance.Network.FlushASAP();
        }

        protected override void Execute(WolfServiceReq req)
        {
            var profile = Session.Instance.Profile;
            // Throws InvalidCastException unless the world setup is a PVPWorldSetup.
            var setup = (PVPWorldSetup) world.Setup;
            var director = world.FindComponent<BattleDirector>();
            director.SaveState = BattleSaveState.Saving;
            long battleTimeStamp = director.GetBattleTimeStamp();

            // Each active event id maps to a [before, after] pair. Both slots start as the current
            // score, and slot 1 is rewritten after all score changes.
            Dictionary<string, int[]> cachedScoreInfo = new Dictionary<string, int[]>();
            PointsEvent[] activeEvents = PointsEventExtension.GetAllActiveEvents(battleTimeStamp);
            foreach (PointsEvent pe in activeEvents)
            {
                int currentScore = pe.GetCurrentScore();
                cachedScoreInfo[pe.id] = new int[]{currentScore , currentScore};
            }

            var AllTimeEventActivity = profile.Info.DailyCampaign;
            // Stolen gold is appended to the current node's raided list as one Gold resource
            // before the outcome is handled, then added to the profile.
            var goldRaided = ConfigUtils.CreateResource(ResourceType.Gold, director.StolenResources.Get(ResourceType.Gold));
            ArrayUtils.AddToArray(ref AllTimeEventActivity.raidedFromCurrentNode, goldRaided);

            director.StolenResources.AddTo(profile.Resources);

            int eventResource1 = 0;
            if (director.AttackerWon)
            {
                // A win moves to the next node and clears the raided list, which drops the gold
                // just appended. Example: with a complete count of 5, node 4 becomes 5 and
                // completed turns true, while node 2 becomes 3 and completed stays false.
                AllTimeEventActivity.currentNodeId++;
                AllTimeEventActivity.completed = AllTimeEventActivity.currentNodeId >= DailyCampaignUtils.GetCompleteCount();
                AllTimeEventActivity.raidedFromCurrentNode = new Resource[]{};

                // Winning rewards use the finished timestamp. Their event-resource-1 amount starts
                // the running total that bonus resources add to.
                StoredResources rewards = setup.Rewards.GetAllWinningResources(director.GetBattleFinishedTimeStamp());
                rewards.AddTo(profile.Resources);
                
                eventResource1 = rewards.Get(ResourceType.EventResource1);

                if (setup.TitanGiven != null) {
                    int titanLevel = profile.Titans.GetTitanLevel(setup.TitanGiven);
                    if (titanLevel > 0)
                    {
                        TitanUtils.AddOffenceWon(setup.TitanGiven);
                        TitanUtils.TryIncreaseStars(setup.TitanGiven);
                    }
                }
            }

            EventScores es = Session.Instance.EventScores;

            profile.Stats.AddStat("gold-raided", director.StolenResources.Get(ResourceType.Gold));
            es.AddScore("gold-raided",battleTimeStamp,director.StolenResources.Get(ResourceType.Gold));

            // Spend boosts
            profile.Inventory.SpendBoosts (world.AttackerState.BoostsUsed);

            // Update Time-Limited Titan Stats
            if(setup.TitanGiven != null && TitanGear.IsFeatureFlagEnabled())
            {
                profile.TitanGear.ApplyEffectsOfTitan(setup.TitanGiven.id);
            }

            // Let base class save the battle result
            BattleResultTO replay = setup.PopulateToBattleResult(world);

            // Bonus resources are granted whenever present, and their event-resource-1 entries are
            // summed. Example: 10 from winning rewards plus a 5 bonus gives 15 for the stat and
            // the event score.
            if (replay.bonusResources != null)
            {
                profile.Resources.Add(replay.bonusResources);

                foreach (Resource resource in replay.bonusResources)
                {
                    if (resource.type == ResourceType.EventResource1)
                    {
                        eventResource1 += resource.amount;
                    }
                }
            }

            profile.Stats.AddStat("eventresource1-earned", eventResource1);
            es.AddScore("eventresource1-earned",battleTimeStamp,eventResource1);

            replay.dailyCampaignId = dailyCampaignId;

            // Donated troops are spent only when the dailyCampaignDonateTroopFix flag is on, with
            // false as its default. Even then, the squad holding donations must have been deployed
            // in the replay.
            if (FeatureFlags.CheckFlag("dailyCampaignDonateTroopFix", false))
            {
                // If the user donated, use up one of the available donations
                Squad donationSquad = world.AttackerState.SquadsGiven.Find(s =>
                {
                    return s.Donations != null && s.Donations.Count > 0;
                });

                if (donationSquad != null)
                {
                    bool squadDeployed =
                        Array.Exists(replay.replay.inputs,
                            i => i.deploySquad != null && i.deploySquad.squardId == donationSquad.Id);
                    if (squadDeployed)
                    {
                        profile.DonatedTroops.SpendReceivedTroop(donationSquad.Donations);
                    }
                }
            }

            replay.platform = BattleCommandUtils.GetBattlePlatform();

            req.saveDailyCampaignBattle = new ReqSaveDailyCampaignBattle {battleLog = replay};

            // Loop through to set the new compared scores
            foreach (PointsEvent pe in activeEvents)
            {
                // Slot 1 gets the score after all changes; every id came from the first loop over
                // the same array.
                int newScore = pe.GetCurrentScore();
                int[] pair = cachedScoreInfo[pe.id];
                pair[1] = newScore;
            }

            // Set our cache info for reuse
            director.SetCachedPointsEventScores(cachedScoreInfo);


            RecordAnalytics(director, dailyCampaignId, replay);
        }

        private void RecordAnalytics(BattleDirector director, string dailyCampaignId, BattleResultTO battleResult)
        {
            // Rebuilds what the player got for analytics: stolen resources, the winning rewards
            // fetched again from the setup on a win, and any bonus resources. Each non-zero entry
            // sends ig.collect keyed by the campaign id, followed by dc.victory or dc.lost. After
            // a retreat, dc.retreat is sent with the same dictionary.
            string winLoseAnalyticName = director.AttackerWon ? "dc.victory" : "dc.lost";
        
            StoredResources rewards = new StoredResources();
            director.StolenResources.AddTo (rewards);
            if (director.AttackerWon)
            {
                StoredResources winningRewards = director.World.Setup.Rewards.GetAllWinningResources(director.GetBattleFinishedTimeStamp());
                winningRewards.AddTo(rewards);
            }
            if(battleResult.bonusResources != null && battleResult.bonusResources.Length > 0){
                rewards.Add(battleResult.bonusResources);
            }
            
            List<Resource> rewardsList = rewards.GetList ();
            
            foreach (Resource reward in rewardsList) {
                int amount = reward.amount;
                if(amount != 0)
                {
                    string eventName = "ig.collect";
                    
                    var dict = new Dictionary<string,string>() {
                        { "pv_sequence" , dailyCampaignId },
                        { "ig_item_currency_type" , reward.type.ToString() },
                        { "ig_item_quantity" , amount.ToString() },
                        { "ig_item_group", "battle" }
                    };
                    Analytics.TrackEvent(eventName,dict);
                }
            }
            
            var udict = new Dictionary<string,string>() {
                { "pv_sequence" , dailyCampaignId },
                { "pv_titan" , world.Setup.TitanGiven == null ? "NULL" : "titan-" + world.Setup.TitanGiven.id + "-" + world.Setup.TitanLevel },
                { "pv_battle_duration" , director.TimeSinceStart.ToString() },
                { "pv_damage" , director.DestructionDone.ToString() },
                { "pv_defender_castle_level" , world.DefensiveOwner.CastleLevel.ToString() },
                { "ig_item_group", "battle" }
            };
            Analytics.TrackEvent(winLoseAnalyticName, udict);
            
            if (director.UserRetreated) {
                Analytics.TrackEvent ("dc.retreat", udict);
            }
        }

        internal override void HandleResponse(WolfServiceResp resp)
        {
            base.HandleResponse(resp);

            var director = world.FindComponent<BattleDirector>();
            director.SaveState = BattleSaveState.Saved;
        }
    }
}
