/*
 * Fills a player leaderboard for a points event, matching the local player by profile clide.
 * OnResponse drops the player's own entry from a page when it is already listed and a sticky
 * widget exists. It passes the rest to RecieveNextRequest and otherwise builds a sticky row with
 * reward rank, position panel and tooltip. Clear resets the self flag so a reload can decide
 * again.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public class PersonalPointsEventLeaderboardLoader : PointsEventLeaderboardLoader<PlayerLeaderBoardItemTO>
{
	[SerializeField] LeaderboardEventRewardLoader rewardLoader;
	
	
	private bool selfItemCreated = false;
	
	protected override void GroupSameScore(PlayerLeaderBoardItemTO preceedingItem, IList<PlayerLeaderBoardItemTO> items)
	{
		LeaderboardUtil.GroupSameScore(preceedingItem, items);
	}
	
	protected override void OnResponse(WolfServiceResp resp)
	{
		PlayerLeaderBoardItemTO myItem = resp.leaderboard.leaderboard.myItem;
		PlayerLeaderBoardItemTO[] items = resp.leaderboard.leaderboard.items;

		// Player and profile are null-checked on myItem and on every list entry, because the match
		// is by profile.clide.
		if (myItem != null && StickyWidget != null && myItem.player != null && myItem.player.profile != null && FindInList(x => x.player != null && x.player.profile != null && x.player.profile.clide == myItem.player.profile.clide) != null)
		{
			// remove self from raw finders
			List<PlayerLeaderBoardItemTO> buffer = new List<PlayerLeaderBoardItemTO>(items);
			// The offset drops by the number of entries RemoveAll took out, matching what actually
			// reaches RecieveNextRequest.
			NextRequestOffset -= buffer.RemoveAll(x => x.player != null && x.player.profile != null && x.player.profile.clide == myItem.player.profile.clide); // don't query ourselves
			items = buffer.ToArray();
			selfItemCreated = true;
		}
		RecieveNextRequest(items);

		
		// ourselves seperately
		if (myItem != null && !selfItemCreated)
		{
			if (rewardLoader != null)
			{
				// One-based rank: reward index 0 gives 1, and -1 gives 0.
				rewardLoader.PlayerRank = orderedEventRewards.FindLeaderboardEventRewardIndexForRank(myItem.rewardPosition, LeaderboardUtil.GetScore(myItem)) + 1;
				rewardLoader.SetPlayerPosition(myItem.rewardPosition);
			}
			
			if (positionPanel != null)
			{
				positionPanel.SetPosition(myItem.rewardPosition);
			}

			LeaderboardItem item = CreateSticky(false);
			if (item != null)
			{
				// Position 1 maps to cell index 0. The callback gets the clicked item but uses the
				// captured sticky item, and it shows a tooltip only for a reward index of at least
				// 0.
				item.PopulateForPointsEvent(pointsEvent, myItem, myItem.rewardPosition - 1, Table.width, true, (leaderboardItem) =>
				{
					if (item.TooltipAnchor != null && item.TooltipAnchor is LeaderboardEventRewardsTooltipAnchor)
					{
						int rewardIndex = orderedEventRewards.FindLeaderboardEventRewardIndexForRank(myItem.rewardPosition, LeaderboardUtil.GetScore(myItem));
						if (rewardIndex >= 0)
						{
							((LeaderboardEventRewardsTooltipAnchor)item.TooltipAnchor).ShowTooltip(orderedEventRewards[rewardIndex]);
						}
					}
				}, true);
			}
		}
	}
	
	protected override int GetRewardIndexForItem(PlayerLeaderBoardItemTO item)
	{
		return orderedEventRewards.FindLeaderboardEventRewardIndexForRank(item.rewardPosition, LeaderboardUtil.GetScore(item));
	}
	
	
	protected override GameObject PopulateTableCell(SAPooledUITable table, PlayerLeaderBoardItemTO data, int cellIndex)
	{
		LeaderboardItem item = table.GetPooledInstance<LeaderboardItem>(Prefab);
		// Regular cells pass false for the sticky flag and no callback, plus the same trailing
		// true flag as the sticky row.
		item.PopulateForPointsEvent(pointsEvent, data, cellIndex, Table.width, false, null, true);
		return item.gameObject;
	}
	
	protected override void Clear()
	{
		// Resetting before base.Clear lets the next loaded list decide again whether to strip the
		// player's entry or build the sticky row.
		selfItemCreated = false;
		base.Clear();
	}
}
