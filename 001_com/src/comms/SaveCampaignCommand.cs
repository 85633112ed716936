/*
 * Saves a campaign node battle. CreateAndEnqueue stores the node and world and enqueues the
 * command. Execute applies the outcome to the session profile and the node, fills
 * req.saveCampaignBattle and sends PvE analytics. HandleResponse marks the BattleDirector's save
 * Saved, after Execute set it to Saving before any change.
 */
using UnityEngine;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

namespace comms
{
public class SaveCampaignCommand : WolfServiceCommand
{
	private PlayerCampaignNode campaignNode;
	private TileWorld world;

	public SaveCampaignCommand()
	{
	}

    public static void CreateAndEnqueue(PlayerCampaignNode campaignNode, TileWorld world)
    {
        SaveCampaignCommand command = new SaveCampaignCommand ();
        command.campaignNode = campaignNode;
        command.world = world;

        Session.Instance.Network.Enqueue(command);
        Session.Instance.Network.FlushASAP ();
    }

    protected override void Execute(WolfServiceReq req)
    {
        UserProfile profile = Session.Instance.Profile;
        WorldSetup setup = world.Setup;
        BattleDirector director = world.FindComponent<BattleDirector>();
        director.SaveState = BattleSaveState.Saving;

        // A win marks the node completed; a loss leaves Completed as it was. Stolen resources are
        // added both to the node's raided total and to the profile, win or lose, and they are the
        // only resources this command grants.
        if (director.AttackerWon)
            campaignNode.Completed = true;

        director.StolenResources.AddTo(campaignNode.Raided);
        director.StolenResources.AddTo(profile.Resources);

        // Spend boosts
        profile.Inventory.SpendBoosts (world.AttackerState.BoostsUsed);

        // Update Time-Limited Titan Stats
        if(setup.TitanGiven != null && TitanGear.IsFeatureFlagEnabled())
        {
            profile.TitanGear.ApplyEffectsOfTitan(setup.TitanGiven.id);
        }

        // Let base class save the battle result
        BattleResultTO replay = setup.PopulateToBattleResult(world);
        // The result carries the node's group template id and node template id alongside the
        // replay data.
        replay.campaignGroupId = campaignNode.Group.GroupTemplate.id;
        replay.campaignNodeId = campaignNode.NodeTemplate.id;

        replay.platform = BattleCommandUtils.GetBattlePlatform ();

        req.saveCampaignBattle = new ReqSaveCampaignBattle () { battleLog = replay };

        RecordAnalytics (director);
    }

    private void RecordAnalytics(BattleDirector director)
    {
        // Sends one ig.collect per non-zero stolen resource, using the node template id as
        // pv_sequence, then the win or loss event. After a retreat, a second pve.retreat event is
        // sent with the same dictionary.
        string winLoseAnalyticName = director.AttackerWon ? "pve.victory" : "pve.lost";

        foreach (Resource reward in director.StolenResources.GetList ())
        {
            int amount = reward.amount;
            if(amount != 0)
            {
                string eventName = "ig.collect";

                var dict = new Dictionary<string,string>() {
                    { "pv_sequence" , campaignNode.NodeTemplate.id },
                    { "ig_item_currency_type" , reward.type.ToString() },
                    { "ig_item_quantity" , amount.ToString() },
                    { "ig_item_group" , "battle" }
                };
                Analytics.TrackEvent(eventName,dict);
            }
        }

        var analyticDict = new Dictionary<string,string>() {
            { "pv_sequence", campaignNode.NodeTemplate.id },
            { "pv_titan" , world.Setup.TitanGiven == null ? "NULL" : "titan-" + world.Setup.TitanGiven.id + "-" + world.Setup.TitanLevel },
            { "pv_battle_duration" , director.TimeSinceStart.ToString() },
            { "pv_damage" , director.DestructionDone.ToString() },
            { "pv_defender_castle_level" , world.DefensiveOwner.CastleLevel.ToString() },
            { "ig_item_group", "battle" }
        };
        Analytics.TrackEvent(winLoseAnalyticName, analyticDict);

        if (director.UserRetreated) {
            Analytics.TrackEvent ("pve.retreat", analyticDict);
        }
    }

    internal override void HandleResponse(WolfServiceResp resp)
    {
		base.HandleResponse (resp);

        BattleDirector director = world.FindComponent<BattleDirector>();
		director.SaveState = BattleSaveState.Saved;
	}
}
}
