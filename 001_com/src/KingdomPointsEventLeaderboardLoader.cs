/*
 * Fills an alliance leaderboard for a points event. OnResponse strips the player's own alliance
 * from a page when it is already listed and a sticky widget exists. It then hands the rest to the
 * base paging through RecieveNextRequest. When the alliance was not stripped, it builds a sticky
 * row for it instead, with reward rank, position panel and tooltip. Regular rows come from pooled
 * LeaderboardItem cells.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.liveconfig;
using com.torvinex.wolf.model;

public class KingdomPointsEventLeaderboardLoader : PointsEventLeaderboardLoader<AllianceSearchTO>
{
	[SerializeField] LeaderboardEventRewardLoader rewardLoader;
	
	private bool selfItemCreated = false;
	
	protected override void GroupSameScore(AllianceSearchTO preceedingItem, IList<AllianceSearchTO> items)
	{
		LeaderboardUtil.GroupSameScore(preceedingItem, items);
	}

	protected override void OnResponse(WolfServiceResp resp)
	{
		AllianceSearchTO myItem = resp.leaderboard.leaderboard.myAllianceItem;
		AllianceSearchTO[] items = resp.leaderboard.leaderboard.allianceItems;

		// The own alliance is stripped only when all three hold: myItem exists, a sticky widget
		// exists, and FindInList already holds an entry with the same alliance id.
		if (myItem != null && StickyWidget != null && FindInList(x => x.alliance.id == myItem.alliance.id) != null)
		{
			// remove self from raw finders
			List<AllianceSearchTO> buffer = new List<AllianceSearchTO>(items);
			// RemoveAll returns how many entries it dropped, and the offset is lowered by that
			// count. For example, it drops by 1 when the alliance appears once in the page.
			NextRequestOffset -= buffer.RemoveAll(x => x.alliance.id == myItem.alliance.id); // don't query ourselves
			items = buffer.ToArray();
			// Once this is true, later responses skip the sticky-row block below.
			selfItemCreated = true;
		}
		RecieveNextRequest(items);

		
		// ourselves seperately
		if (myItem != null && !selfItemCreated)
		{
			if (rewardLoader != null)
			{
				// PlayerRank is one-based: a reward index of 0 gives 1, and an index of -1 gives
				// 0.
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
				// rewardPosition is one-based while the cell index is zero-based, so position 5
				// becomes index 4. The callback shows a tooltip only when the anchor is the reward
				// tooltip type and a reward index of at least 0 is found.
				item.PopulateForKingdomPointsEvent(pointsEvent, myItem, myItem.rewardPosition - 1, Table.width, true, () =>
				{
					if (item.TooltipAnchor != null && item.TooltipAnchor is LeaderboardEventRewardsTooltipAnchor)
					{
						int rewardIndex = orderedEventRewards.FindLeaderboardEventRewardIndexForRank(myItem.rewardPosition, LeaderboardUtil.GetScore(myItem));
						if (rewardIndex >= 0)
						{
							((LeaderboardEventRewardsTooltipAnchor)item.TooltipAnchor).ShowTooltip(orderedEventRewards[rewardIndex]);
						}
					}
				});
			}
		}
	}
	
	protected override int GetRewardIndexForItem(AllianceSearchTO item)
	{
		return orderedEventRewards.FindLeaderboardEventRewardIndexForRank(item.rewardPosition, LeaderboardUtil.GetScore(item));
	}

	
	
	
	/// <summary>
	/// Regular cells use the non-sticky flag and no callback, with the cell index taken straight
	/// from the table.
	/// </summary>
	protected override GameObject PopulateTableCell(SAPooledUITable table, AllianceSearchTO data, int cellIndex)
	{
		LeaderboardItem item = table.GetPooledInstance<LeaderboardItem>(Prefab);
		item.PopulateForKingdomPointsEvent(pointsEvent, data, cellIndex, Table.width, false, null);
		return item.gameObject;
	}
}
