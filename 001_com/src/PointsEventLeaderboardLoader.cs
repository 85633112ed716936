/*
 * Base for leaderboards of one points event that fetch rows from the server in pages and show them
 * grouped under reward section headers. SetPointsEvent stores the event, orders its leaderboard
 * rewards and populates the table when the object is active; Populate asks for the first page
 * while the list is empty. Each page that arrives is appended, each item is put in a bucket by the
 * reward index from GetRewardIndexForItem, and PointsEventExtension.RebuildSections then rebuilds
 * the section lists the table draws from. Overrides supply the row cells and handle the raw server
 * response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using comms;
using UnityEngine;
using com.torvinex.wolf.liveconfig;

public abstract class PointsEventLeaderboardLoader<T> : LeaderboardLoader<T> where T : class {

    [SerializeField]
    protected LeaderboardEventSectionCell sectionPrefab;
		
    [SerializeField]
    private GameObject loadingNode;

    [SerializeField]
    protected PointsEventPositionPanel positionPanel;

    // Settings
    protected PointsEvent pointsEvent;
    /// <summary>
    /// Tier rewards come first, by ascending minRank, then points rewards by descending minPoints;
    /// a bucket's reward index points into this list.
    /// </summary>
    protected List<LeaderboardEventReward> orderedEventRewards = new List<LeaderboardEventReward>();
    /// <summary>
    /// Buckets of items keyed by reward index; a key of -1, or any key outside orderedEventRewards,
    /// gives a section whose reward is null.
    /// </summary>
    protected Dictionary<int, List<T>> itemsByRewardSectionIndex = new Dictionary<int, List<T>>();
    /// <summary>
    /// This list and rewardSections run in parallel: entry n of each is the same section, and both
    /// are rebuilt together from non-empty buckets only.
    /// </summary>
    protected List<List<T>> itemsInRewardSections = new List<List<T>>();
    protected List<LeaderboardEventReward> rewardSections = new List<LeaderboardEventReward>();

    #region setup

    protected PointsEventLeaderboardLoader() : base()
    {

    }

    public void Start () {
        
    }

    public void SetPointsEvent(PointsEvent eventData)
    {
        pointsEvent = eventData;

        SetupRewards();

        if (gameObject.activeInHierarchy)
        {
            Populate();
        }

        isStarted = true; // mark that we can complete any required work
    }

    protected virtual LeaderboardEventReward[] GetLearderboardRewards()
    {
        return pointsEvent != null ? pointsEvent.leaderboardRewards : new LeaderboardEventReward[0];
    }

    protected void SetupRewards()
    {
        // Reads pointsEvent.id, so the event must already be set when this runs.
        orderedEventRewards = PointsEventExtension.GetOrderedLeaderboardRewards(GetLearderboardRewards(), "points_event_" + pointsEvent.id);
    }

    #endregion //setup
    
    #region population

    public override void Populate()
    {
        Table.PopulateSections(itemsInRewardSections, PopulateSectionHandle, PopulateSectionRowHandle);

        // Nothing loaded yet: show the loading node and ask for the first page; RecieveNextRequest
        // hides the node again.
        if (ListCount == 0)
        {
            GameObjectUtils.SetActiveIfExists(loadingNode, true);

            RequestNext();
        }
    }

    #region section population

    GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        // With no rewards configured, every section header is a blank cell.
        if (orderedEventRewards.Count > 0)
        {
            var pooledCell = table.GetPooledInstance<LeaderboardEventSectionCell>(sectionPrefab);
            pooledCell.Setup(rewardSections[sectionIndex], Table.width, (pointsEvent != null ? pointsEvent.scoreIcon : null));
            return pooledCell.gameObject;
        }

        return table.GetBlankCell();
    }

    GameObject PopulateSectionRowHandle(SAPooledUITable table, T data, int sectionIndex, int cellIndex)
    {
        var ret = PopulateTableCell(table, data, cellIndex);
		
        // Turns the row into a position in the flat table, where each section header counts as one
        // row: with sections of 3 and 5 items, row 2 of section 1 gives 2 + 1 + (1 + 3) = 7.
        var yourIndex = cellIndex + 1;

        if (itemsInRewardSections != null)
        {
            for (var i = 0; i < sectionIndex; i++)
            {
                yourIndex++;
                if (itemsInRewardSections[i] != null) yourIndex += itemsInRewardSections[i].Count;
            }
        }

        OnPopulatedCellIndex(yourIndex);

        return ret;
    }

    #endregion //section population
    
    protected override GameObject PopulateTableCell(SAPooledUITable table, T data, int cellIndex)
    {
        return null;
    }

    protected override void SendNextRequest(int offset)
    {
        if (pointsEvent == null)
        {
            return;
        }

        var cmd = new GetLeaderboardCommand
        {
            Type = Type,
            PointsEventId = pointsEvent.id,
            Offset = offset,
            Count = RequestCount
        };
        cmd.Execute(OnResponse, OnOffline);
    }

    protected virtual void OnResponse(WolfServiceResp resp)
    {
    }

    protected override void RecieveNextRequest(T[] queue)
    {
        // Unity's destroyed-object check, because a response can arrive after this component has
        // been destroyed.
        if (!this)
        {
            return;
        }

        if (!requesting)
        {
            throw new Exception("Not expecting to RecieveNextRequest.");
        }

        GameObjectUtils.SetActiveIfExists(loadingNode, false);

        TriggerLoaded();

        loaded = true;
        requesting = false;

        AddToList(queue);

        if (queue != null)
        {
            for (var i = 0; i < queue.Length; i++)
            {
                var item = queue[i];
                AddItem(item);
            }
        }

        // Sections are rebuilt from every bucket after each page, so the headers follow the new
        // grouping.
        PointsEventExtension.RebuildSections(itemsInRewardSections, rewardSections, itemsByRewardSectionIndex, orderedEventRewards);

        // A page shorter than RequestCount means the server has no more rows.
        if (queue.Length < RequestCount)
        {
            reachedEnd = true;
        }
    }


    public override void AddItems(System.Collections.IList queue)
    {
        base.AddItems(queue);

        foreach (var item in queue)
        {
            if (item is T)
            {
                AddItem((T)item);
            }
        }

        PointsEventExtension.RebuildSections(itemsInRewardSections, rewardSections, itemsByRewardSectionIndex, orderedEventRewards);
    }

    protected void AddItem(T item)
    {
        if (item == null) {
            return;
        }

        List<T> set = null;

        var rewardsIndex = GetRewardIndexForItem(item);

        if (itemsByRewardSectionIndex.ContainsKey(rewardsIndex))
        {
            set = itemsByRewardSectionIndex[rewardsIndex];
        }
        else
        {
            set = new List<T>();
            itemsByRewardSectionIndex.Add(rewardsIndex, set);
        }

        set.Add(item);
    }

    /// <summary>
    /// The default puts every item in section 0; an override can map an item to its index in
    /// orderedEventRewards, or to -1, which RebuildSections places last.
    /// </summary>
    protected virtual int GetRewardIndexForItem(T item)
    {
        return 0;
    }

    #endregion // population

    #region properties

    public override string trackingTag
    {
        get
        {
            return "points_event_" + (pointsEvent == null ? "unknown" : pointsEvent.id);
        }
    }

    #endregion // properties

    /// <summary>
    /// Empties the lists but keeps their dictionary keys; RebuildSections skips empty buckets, so
    /// old sections are not drawn.
    /// </summary>
    protected override void Clear()
    {
        foreach (var set in itemsByRewardSectionIndex.Values)
        {
            set.Clear();
        }

        foreach (var set in itemsInRewardSections)
        {
            set.Clear();
        }

        base.Clear();
    }
}
