/*
 * Keeps the player's running records: poll and defence-check times, shield expiry, recent battles,
 * village snapshots and rewards. PopulateFromTO and PopulateToTO move these to and from the player
 * transfer object. It posts alliance message-of-the-day and temporary-project notices to alliance
 * chat once. ApplyReward dispatches on the reward's runtime type and returns the building
 * placement data for building rewards. TryGetAutoReplayableDefence uses and advances
 * lastDefenceCheckTime so that a defence replay is offered at most once.
 */
#pragma warning disable 618
using System;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;
using Wolf;
using TorviNex.Logger;

public class UserRecords : PlayerComponent
{
	/// <summary>
	/// -1 means no war node has been recorded yet.
	/// </summary>
	public int LastWarNodeIndex = -1;
	/// <summary>
	/// MinValue stands for no known shield expiry; it is replaced only when a sync carries a
	/// positive expiry.
	/// </summary>
	public DateTime ShieldExpiryTime = DateTime.MinValue;
	public long lastPollTime;

	/// <summary>
	/// Read from previousOnlineTime on load, but PopulateToTO never writes it back, so its advances
	/// last only for the session.
	/// </summary>
	public long lastDefenceCheckTime;

	public List<BattleResultTO> RecentDefences = new List<BattleResultTO>();
	public List<BattleResultTO> RecentAttacks = new List<BattleResultTO>();
	public List<VillageSnapshotTO> RecentSnapshots = new List<VillageSnapshotTO>();
	public List<RewardTO> RecentRewards = new List<RewardTO>();
	public List<RewardDialog.RewardDialogCollection> QueuedRewards = new List<RewardDialog.RewardDialogCollection>();

	/// <summary>
	/// Kept in memory only, so after a restart the current message of the day can be posted to chat
	/// again.
	/// </summary>
	public string LastMotD;

	public int LastStreakHonorTotal;

	public UserRecords()
	{
	}

	public override void PopulateFromTO(PlayerTO to)
	{
		base.PopulateFromTO(to);

		lastPollTime = to.profile.lastPollTime;
		// Only lastPollTime round-trips through the profile. lastDefenceCheckTime starts from the
		// previous online time.
		lastDefenceCheckTime = to.profile.previousOnlineTime;
	}

	public override void PopulateToTO(PlayerTO to)
	{
		base.PopulateToTO(to);

		to.profile.lastPollTime = lastPollTime;
	}

	/// <summary>
	/// Stored in profileExtraTo.battleStage rather than in a field here.
	/// </summary>
	public int BattleStreak
	{
		get {
			return profileExtraTo.battleStage;
		}

		set {
			profileExtraTo.battleStage = value;
		}
	}


	public void InsertAllianceMotDIfRequired()
	{
		// An empty or changed message updates LastMotD, but only a non-empty one is posted.
		if (Profile.InAlliance && LastMotD != Profile.Alliance.Info.MotD)
		{
			LastMotD = Profile.Alliance.Info.MotD;
			if (!string.IsNullOrEmpty(LastMotD))
			{
				ChatNotification.AddToAllianceChat(LastMotD, Profile.Alliance.Info.MotdDate, false, Lang.Tran("alliance-motd"));
			}
		}
	}

	public void InsertTemporaryProjectIfRequired()
	{
		long time = ServerTime.NowMs;

		//are we able to donate to the active temporary item?
		TemporaryAllianceProject activeProject = Array.Find(Config.LiveConfig.temporaryAllianceProjects,
			                                         p => p.CanDonate(time));
		if (activeProject != null)
		{
			//make sure we have only shown the chat message once, not every time user loads.
			ChatChannel channel = Session.Instance.Chat.FindScopeChannel(ChatTO.Scope.Alliance, true);

			// Any alliance notification whose first action is a go-to-project action counts as
			// already posted, whatever project it points at.
			IChatItem found = channel.Chats.Find(x => {
				if (x is ChatNotification) {
					ChatNotification notif = x as ChatNotification;
					if (notif.HasActions() && notif.Actions[0] is GotoAllianceProjectAction) {
						return true;
					}
				}
				return false;
			});

			if (found == null)
			{
				GotoAllianceProjectAction action = new GotoAllianceProjectAction(Config.Shared.Root);
				action.project_id = activeProject.id;

				// The project's display name comes from the upgrade path that shares the project's
				// id.
				UpgradePath path = Config.Shared.GetUpgradePathById(activeProject.id);
				ChatNotification.AddToAllianceChat(Lang.Tran("chat-tempallianceprojectactive"), ServerTime.Now,false, Lang.Tran(path.name), action);
			}
		}
	}

	public VillageSnapshotTO FindVillageSnapshot(long villageTimestamp)
	{
		// Returns the first snapshot with exactly this timestamp, or null.
		return RecentSnapshots.Find(to => to.timestamp == villageTimestamp);
	}

	public void AddVillageSnapshot(VillageSnapshotTO snapshot)
	{
		RecentSnapshots.Add(snapshot);
	}

	public void AddDefenceBattle(BattleResultTO battleResult)
	{
		// A battle already present by battleId is ignored, which also prevents a second reconcile
		// request.
		if (RecentDefences.Exists (to => to.battleId == battleResult.battleId))
			return;
		RecentDefences.Add(battleResult);

		if( !battleResult.reconciled )
		{
      		comms.ReconcileAttacksCommand.CreateAndEnqueue(Session.Instance.Profile);
		}
	}

	/// <summary>
	/// Converts the millisecond stamp set in UserProfile when stones are spent from at or above
	/// their cap.
	/// </summary>
	public DateTime stonesHarvestTime {
		get {
			return DateUtils.UnixTimeStampToDateTime (stonesHarvestTimeLong);
		}
	}

	public long stonesHarvestTimeLong {
		get { return profileExtraTo.stonesHarvestTime; }
	}



	/// <summary>
	/// Applies a reward by its runtime type. Only building rewards fill the returned RewardResults;
	/// every other type returns the default values.
	/// </summary>
	public RewardResults ApplyReward(BaseReward reward, UserInventory inventory)
	{
		RewardResults results = new RewardResults();
		
		if (reward is CurrencyReward || reward is TimeLimitedCurrencyReward)
		{
			CurrencyReward cReward = reward as CurrencyReward;
			TimeLimitedCurrencyReward limitedReward = reward as TimeLimitedCurrencyReward;
			Resource resource = null;
			if (cReward != null)
			{
				resource = cReward.resource;
			} else if (limitedReward != null) {
				resource = limitedReward.resource;
			}

            int rewardAmount = resource.amount;
            // Time-limited amounts are clipped to a positive cap. For example, with cap 100,
            // current 90 and reward 30, the reward becomes 10; with current already at 120 it
            // becomes 0.
            if (limitedReward != null)
            {
                int cap = Profile.Resources.GetCap(resource.type);
                int currentAmount = Profile.Resources.Get(resource.type);
                if (cap > 0 && currentAmount + rewardAmount > cap)
                {
                    //clip up to cap
                    rewardAmount = Mathf.Max(0, cap - currentAmount);
                }
            }

            if (resource.type == ResourceType.Mithril)
            {
                //crystals are a closed integer system, so can never go over their cap 
                int mithrilCap = Config.Shared.globals.mithrilCap;
                // Current is clamped to the cap first. For example, with mithrilCap 50, owned 45
                // and reward 10, newTotal is 55, the overflow is 5 and only 5 is granted.
                // OwnedMithril is raised before Resources.Add, so the cap CapResources derives
                // from it already includes the grant.
                int current = Mathf.Min(Session.Instance.Profile.Info.OwnedMithril, mithrilCap);
                int newTotal = current + rewardAmount;
                if (newTotal > mithrilCap)
                {
                    int overFlow = (newTotal - mithrilCap);
                    rewardAmount = mithrilCap - current;
                    AddMithrilOverflowReward(overFlow, inventory);
                }
                if (rewardAmount > 0)
                {
                    Session.Instance.Profile.Info.OwnedMithril += rewardAmount;
                }
            }
            Profile.Resources.Add(resource.type, rewardAmount);
			
		} else if (reward is TitanLevelReward) {
			string titanId = ((TitanLevelReward)reward).titan_id;

			//if bind fails try to add duplicate 
			if( !Profile.Titans.ClaimTitanReward(titanId) && !FeatureFlags.CheckFlag("duplicateTitanRewardOptions", false))
			{
				AddMaterialForDuplicateTitan(titanId, inventory);
			}
		} else if(reward is BattleBoosterReward) {
			inventory.Add(reward);
		} else if (reward is LeagueLevelReward) {
			LeagueLevelReward leagueReward = reward as LeagueLevelReward;
			Profile.Info.LeagueLevel = leagueReward.level;
		} else if (reward is BuildingReward) { 
			BuildingTemplate building_template = Config.Shared.GetBuildingById(((BuildingReward)reward).building_id);	
	
			// Searches for a free spot starting at the world centre; the shift halves the width
			// and height.
			TilePosition? pos = TileWorldUtils.FindFreeSpaceToFit(Profile.World,
					new Vector3(Profile.World.Setup.Width >> 1, Profile.World.Setup.Height >> 1), building_template);
			// With no free space the building is silently not placed and the results stay at their
			// defaults.
			if (pos.HasValue) {
				TilePosition p = pos.Value;

		
				results.buildingId = (uint)Profile.World.Factory.GenerateId();
				results.buildingPosition = new Position(Config.GameHandle.Root) { x = p.x, y = p.y };
				TileEntity ent = Profile.World.Factory.Add(building_template, Profile.World.Owners.UserOwner,
					(int)results.buildingId, p.x, p.y);
				// The building is created ready for completion. Its work start time is returned in
				// milliseconds and it becomes the editor's selection.
				ent.Building.SetBuildingReadyForCompletion(building_template);

				results.startTime = DateUtils.DateTimeToUnixMSTimestamp(ent.Building.WorkStartTime);
				
				WorldEditor editor = TileWorld.Primary.Editor;
				if (editor != null) {
					editor.SetSelections(new List<TileEntity>(){ent});
				}	
			}
		} else if (reward is ChestReward) {
			
		} else if (reward is PlayerNameChangeReward) {
			int changes = (reward as PlayerNameChangeReward).changes;
			Profile.Info.NameChangesAvailable += changes;
			
		} else if (reward is StatueReward) {
            Profile.Statues.ClaimReward((reward as StatueReward), inventory);
		} else if (reward is CraftingRecipeReward) {
			Profile.Crafting.ClaimRecipeReward((reward as CraftingRecipeReward));
		} else {
			//this may occur when a non compatiable reward client receives a newer reward server.			
			//handle gracefully but warn
			Logger.WarnCh("reward", "Unknown reward "+ JsonFx.Json.JsonWriter.Serialize(reward));
            
		}
		return results;
	}

    /// <summary>
    /// Adds one material reward only when the titan and its duplicate material both exist in
    /// config; 0 is passed as the time.
    /// </summary>
    private void AddMaterialForDuplicateTitan(string titanId, UserInventory inventory)
    {
        TitanTemplate titanTemplate = Config.Shared.GetTitanById(titanId);
        if (titanTemplate != null)
        {
            if (titanTemplate.duplicateTitanMaterial != null)
            {
                MaterialReward reward = new MaterialReward(Config.GameHandle.Root);
                reward.material_id = titanTemplate.duplicateTitanMaterial_id;
                inventory.Add(reward, 0);
            }
        }
    }

    /// <summary>
    /// Shows one dialog per overflow unit, so an overflow of 5 opens 5 dialogs. Each dialog skips
    /// its own claim and calls ApplyReward with the configured replacement when it closes. Nothing
    /// is added when the flag is off or no replacement is configured.
    /// </summary>
    private void AddMithrilOverflowReward(int quantity, UserInventory inventory)
    {
        if (!FeatureFlags.CheckFlag("mithrilOverflowReward", false))
            return;

        if (Config.Shared.globals.cappedMithrilReward != null)
        {
            for (int i = 0; i < quantity; i++)
            {
                BaseReward replacement = Config.Shared.globals.cappedMithrilReward;
                RewardTO overflowTo = new RewardTO();
                overflowTo.claimed = false;
                overflowTo.rewardTemplate = replacement;
                RewardDialog overflowReward = RewardDialog.Show(overflowTo);
                overflowReward.DontClaim = true;
                //apply the reward after the dialog closes
                overflowReward.OnClose = delegate()
                {
                    ApplyReward(replacement, inventory);
                };
            }
        }
    }
	
	/// <summary>
	/// Only the newest defence is considered. It is returned when it has replay inputs, is newer
	/// than the previous check time (or the test flag is on), is not a contest battle, passes the
	/// replay requirement and contains an Ended input. A previous check time of 0 returns null.
	/// </summary>
	public BattleResultTO TryGetAutoReplayableDefence()
	{
		// retrieve the latest defence's time, even when we don't show it as a replay...
		long latestDefenceTime = lastDefenceCheckTime;

		// we need to save the time now, because this function only returns a valid defense the
		// first time after login
		lastDefenceCheckTime = Wolf.BasicServerTime.Instance.GetCurrentTimeLongMs();
		
		int defenceCount = RecentDefences.Count;
		if (defenceCount > 0 && latestDefenceTime > 0)
		{
			BattleResultTO to = RecentDefences[defenceCount-1];

			bool hasReplay = to.replay != null && to.replay.inputs != null;
			bool isRecentDefense = (long)to.timestamp > latestDefenceTime || GameFeatures.Instance.Test_AlwaysShowLastReplay;

			if (hasReplay && isRecentDefense)
			{
				// we will only auto replay in non-war attacks
				bool isContestBattle = !String.IsNullOrEmpty(to.contestNodeId);

				bool allowOnRequirement = Requirements.Eval (Config.WorldConfig.attackedReplayRequirement);

				bool containsBattleEnded = Array.Exists(to.replay.inputs, i => i.type == PlayerInputTO.Type.Ended);

				if (!isContestBattle && allowOnRequirement && containsBattleEnded)
				{
					// we have to ensure that autoreplay only ever happens once every time
					// (as to ensure no loops)
					if (lastDefenceCheckTime < (long)to.timestamp)
					{
						// If server time is behind the battle timestamp, for example 990 against
						// 1000, the check time becomes 1001, so the next call cannot return the
						// same defence.
						lastDefenceCheckTime = (long)to.timestamp + 1;
					}
					return to;
				}
			}
		}
		return null;
	}

	public int GetAttackCountSinceTime(long timestamp)
	{
		// Counts attacks whose timestamp is at or after the given time, compared as unsigned
		// values.
		return RecentAttacks.Count(a => a.timestamp >= (ulong)timestamp);
	}

	/// <summary>
	/// Only building rewards set these fields; other rewards leave startTime at 0, buildingId at 0
	/// and buildingPosition null.
	/// </summary>
	public struct RewardResults
    {
        public long startTime;
        public uint buildingId;
        public Position buildingPosition;

		public RewardClaimDataTO PopulateToTO()
		{
			return new RewardClaimDataTO()
			{
				buildingId = this.buildingId,
				buildingPosition = this.buildingPosition,
				startTime = this.startTime
			};
		}
    }
}
