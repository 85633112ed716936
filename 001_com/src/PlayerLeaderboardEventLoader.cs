/*
 * Shows a player leaderboard for an event, with rows grouped into reward sections. OnResponse
 * takes a server page and removes the player's own row if it is already listed. It then passes the
 * page to RecieveNextRequest, which appends the rows, files each one under a reward index and
 * rebuilds the ordered sections. A sticky row for the player is built the first time the player is
 * not found among the listed rows. Populate draws a header cell per reward section, followed by
 * its rows.
 */
using System.Collections;
using System.Collections.Generic;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;
using comms;

class PlayerLeaderboardEventLoader : LeaderboardEventLoader<PlayerLeaderBoardItemTO>
{
    /// <summary>
    /// Rows filed by the reward index that AddItem computes. RebuildSections turns these into the
    /// ordered lists in itemsInRewardSections and the matching headers in rewardSections.
    /// </summary>
    Dictionary<int, List<PlayerLeaderBoardItemTO>> itemsByRewardSectionIndex = new Dictionary<int, List<PlayerLeaderBoardItemTO>>();

    List<List<PlayerLeaderBoardItemTO>> itemsInRewardSections = new List<List<PlayerLeaderBoardItemTO>>();

    List<LeaderboardEventReward> rewardSections = new List<LeaderboardEventReward>();
    /// <summary>
    /// Once true, later responses never create the sticky row again.
    /// </summary>
    bool playerItemCreated = false;

    override protected void GroupSameScore(PlayerLeaderBoardItemTO preceedingItem, IList<PlayerLeaderBoardItemTO> items)
    {
        LeaderboardUtil.GroupSameScore(preceedingItem, items);
    }

    override protected void OnResponse(WolfServiceResp resp)
    {
        var myItem = resp.leaderboard.leaderboard.myItem;

        var itemArray = resp.leaderboard.leaderboard.items;

        if (myItem != null && StickyWidget != null)  // if player item already exists in the list, then don't bother creating a new one.
        {
            // Rows are matched by clide, so every copy of the player's row on this page is
            // removed, and NextRequestOffset is lowered by that count.
            if (FindInList((x) => x.player.profile.clide == myItem.player.profile.clide) != null)
            {
                List<PlayerLeaderBoardItemTO> modList = new List<PlayerLeaderBoardItemTO>(itemArray);

                NextRequestOffset -= modList.RemoveAll((x) => x.player.profile.clide == myItem.player.profile.clide);

                itemArray = modList.ToArray();

                playerItemCreated = true;
            }
        }

        RecieveNextRequest(itemArray);

        // The sticky row is built only when the server sent the player's item and it was not
        // already in the list.
        if (myItem != null && !playerItemCreated)
        {
            UpdatePlayerPosition(myItem.rewardPosition, LeaderboardUtil.GetScore(myItem));

            LeaderboardItem item = CreateSticky(false);  // instant player leaderboard item, not instant my alliance leaderboard item
            if (item != null)
            {
                // rewardPosition is 1-based and the cell index is 0-based, so position 1 maps to
                // index 0.
                item.PopulateForEvent(leaderboardEvent, myItem, myItem.rewardPosition - 1, true, (LeaderboardItem leaderboardItem) =>
                {
                    if (item.TooltipAnchor != null && item.TooltipAnchor is LeaderboardEventRewardsTooltipAnchor)
                    {
                        (item.TooltipAnchor as LeaderboardEventRewardsTooltipAnchor).ShowTooltip(playerCurrentReward);
                    }
                }
                    );
            }
        }
    }

    override protected void RecieveNextRequest(PlayerLeaderBoardItemTO[] queue)
    {
        if (!this)
            return;

        // Throws when a page arrives with no request outstanding. requesting is then cleared
        // before the rows are added.
        if (!requesting)
            throw new System.Exception("Not expecting to RecieveNextRequest.");

        TriggerLoaded();

        loaded = true;
        requesting = false;

        AddToList(queue);

        if (queue != null)
        {
            for (int i = 0; i < queue.Length; ++i)
            {
                AddItem(queue[i]);
            }
        }

        // Sections are rebuilt from every bucket after each page, not only from the new rows.
        PointsEventExtension.RebuildSections<PlayerLeaderBoardItemTO>(itemsInRewardSections, rewardSections, itemsByRewardSectionIndex, orderedEventRewards);

        // A short page marks the end, for example 12 rows when RequestCount is 20.
        if (queue.Length < RequestCount)
        {
            reachedEnd = true;
        }
    }

    protected void AddItem(PlayerLeaderBoardItemTO item)
    {
        if (item == null)
            return;

        List<PlayerLeaderBoardItemTO> modList = null;

        int rank = GetRank(item);
        long score = GetScore(item);

        // The reward index depends on both rank and score, and rows that share an index share a
        // section.
        int rewardIndex = orderedEventRewards.FindLeaderboardEventRewardIndexForRank(rank, score);

        // A bucket is created the first time an index is seen, and later rows are appended to it
        // in arrival order.
        if (itemsByRewardSectionIndex.ContainsKey(rewardIndex))
        {
            modList = itemsByRewardSectionIndex[rewardIndex];
        }
        else
        {
            modList = new List<PlayerLeaderBoardItemTO>();

            itemsByRewardSectionIndex.Add(rewardIndex, modList);
        }

        modList.Add(item);
    }

    protected int GetRank(PlayerLeaderBoardItemTO item)
    {
        if (item != null)
        {
            return item.rewardPosition;
        }

        return 0;
    }

    protected long GetScore(PlayerLeaderBoardItemTO item)
    {
        if (item != null)
        {
            return LeaderboardUtil.GetScore(item);
        }

        return 0;
    }

    /// <summary>
    /// The base class stores the rows, and they are also filed into reward buckets so the sections
    /// stay in step with the list.
    /// </summary>
    override public void AddItems(IList queue)
    {
        base.AddItems(queue);

        foreach (object obj in queue)
        {
            if (obj is PlayerLeaderBoardItemTO)
            {
                AddItem((PlayerLeaderBoardItemTO)obj);
            }
        }

        PointsEventExtension.RebuildSections<PlayerLeaderBoardItemTO>(itemsInRewardSections, rewardSections, itemsByRewardSectionIndex, orderedEventRewards);
    }

    override public void Populate()
    {
        Logger.InfoCh("UI", "Leaderboard " + GetType() + ".Populate");

        Table.PopulateSections<PlayerLeaderBoardItemTO>(
           itemsInRewardSections,
           new SATablePopulateSectionHandle(PopulateSectionHandle),
           new SATablePopulateSectionRowHandle<PlayerLeaderBoardItemTO>(PopulateSectionRowHandle)
           );

        if (ListCount == 0)
        {
            // List is empty, load first page
            RequestNext();
        }


        if (leaderboardEvent != null && rewardPanel != null)
        {
            rewardPanel.RequestLeaderboardRewards(leaderboardEvent);
        }
    }

    GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        LeaderboardEventSectionCell leaderboardSectionCell = table.GetPooledInstance<LeaderboardEventSectionCell>(leaderboardSectionPrefab);
        leaderboardSectionCell.Setup(rewardSections[sectionIndex], -1, null);
        return leaderboardSectionCell.gameObject;
    }

    GameObject PopulateSectionRowHandle(SAPooledUITable table, PlayerLeaderBoardItemTO data, int sectionIndex, int cellIndex)
    {
        LeaderboardItem cell = table.GetPooledInstance<LeaderboardItem>(Prefab);
        cell.PopulateForEvent(leaderboardEvent, data, cellIndex, false);

        // Converts to a running row count that includes section headers. For example, cellIndex 3
        // in section 2, with 5 and 4 rows in sections 0 and 1, gives 4 + (1+5) + (1+4) = 15.
        int extraRows = cellIndex + 1;

        if (itemsInRewardSections != null)
        {
            for (int i = 0; i < sectionIndex; i++)
            {
                extraRows++; // for the section header row

                if (itemsInRewardSections[i] != null)
                {
                    extraRows += itemsInRewardSections[i].Count;
                }
            }
        }

        OnPopulatedCellIndex(extraRows);
        return cell.gameObject;
    }
}
