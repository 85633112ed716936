/*
 * Shows the relic donation leaderboard for alliances in two sections: alliances ranked within the
 * war slots and all others. SetRelicData supplies the war state and triggers Populate, which does
 * nothing until that state exists. Pages are requested with the relic id, and each alliance is
 * filed into section 0 or 1 by comparing its rank with the number of war slots. RebuildSections
 * orders the buckets for the table, and a sticky row for the player's alliance is built from each
 * response.
 */
using System.Collections;
using System.Collections.Generic;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;
using comms;

class RelicBiddingLeaderboardLoader : LeaderboardLoader<AllianceSearchTO>
{
    override public string trackingTag { get { return "relic_donation_leaderboard"; } }

    override protected void GroupSameScore(AllianceSearchTO preceedingItem, IList<AllianceSearchTO> items)
    {
        LeaderboardUtil.GroupSameScore(preceedingItem, items);
    }

    [SerializeField]
    bool setItemWidths = false;


    /// <summary>
    /// Section number (0 or 1 from AddItem) mapped to its alliances in arrival order.
    /// </summary>
    Dictionary<int, List<AllianceSearchTO>> itemsBySectionIndex = new Dictionary<int, List<AllianceSearchTO>>();

    /// <summary>
    /// Non-empty buckets in section order, rebuilt after every batch and read by Populate and the
    /// row handler.
    /// </summary>
    List<List<AllianceSearchTO>> itemsInSections = new List<List<AllianceSearchTO>>();

    [SerializeField]
    GameObject alliancesInPlaysectionPrefab;

    [SerializeField]
    GameObject otherAlliancesSectionPrefab;

    /// <summary>
    /// Null until SetRelicData is called, and Populate returns early while it is null.
    /// </summary>
    RelicWarStateTO relicWarState;


    public void SetRelicData(RelicWarStateTO _relicWarState)
    {
        relicWarState = _relicWarState;

        // Populating right away fills the table, and the first page is requested if the list is
        // empty.
        Populate();
    }

    override public bool HasSearchFeature()
    {
        return true;
    }

    override public void OnSearchClicked()
    {
        // The current dialog is closed before the search dialog opens.
        RootUI.Instance.CloseCurrentDialog();

        SearchAllianceDialog.Show(); 
    }


    override protected void SendNextRequest(int offset)
    {
        GetLeaderboardCommand cmd = new GetLeaderboardCommand
        {
            Type = Type,
            Offset = offset,
            Count = RequestCount
        };

        // The relic id is attached only for the RelicDonations type.
        if (Type == LeaderboardType.RelicDonations)
            cmd.RelicId = relicId;

        cmd.Execute(OnResponse, OnOffline);
    }

    void OnResponse(WolfServiceResp resp)
    {
        var respDataArray = resp.leaderboard.leaderboard.allianceItems;
        List<AllianceSearchTO> allianceItems = new List<AllianceSearchTO>();
        foreach (var nextData in respDataArray)
        {
            allianceItems.Add(nextData);
        }

        RecieveNextRequest(allianceItems.ToArray());

        var myAlliance = resp.leaderboard.leaderboard.myAllianceItem;

        if (myAlliance != null)
        {
            LeaderboardItem item = CreateSticky(true);
            if (item != null)
            {
                item.SetLeaderboardType(Type);

                if (!string.IsNullOrEmpty(relicId))
                    item.SetRelicId(relicId);

                // The server position is 1-based, so position - 1 gives the 0-based cell index.
                item.Populate(myAlliance, myAlliance.position - 1, false, null, true);

                if (setItemWidths)
                    item.SetWidth(Table.width);
            }
        }

        // Called after both the list and the sticky row are updated.
        OnLeaderboardUpdated();
    }

    override protected void RecieveNextRequest(AllianceSearchTO[] queue)
    {
        if (!this)
            return;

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

        RebuildSections(itemsInSections, itemsBySectionIndex);

        // A page shorter than RequestCount marks the end of the leaderboard.
        if (queue.Length < RequestCount)
        {
            reachedEnd = true;
        }
    }

    /// <summary>
    /// The configured war size, less one slot when a current holder exists. For example, a size of
    /// 4 gives 3 when there is a holder and 4 when there is not, or when no war state is set.
    /// </summary>
    int GetNumAlliancesToGotoWar()
    {
        if (relicWarState == null)
        {
            return (int)Config.Shared.relicConfig.numAlliancesInWar;
        }
        else
        {
            if (relicWarState.currentHolder == null)
            {
                return (int)Config.Shared.relicConfig.numAlliancesInWar;
            }
            else
            {
                return (int)Config.Shared.relicConfig.numAlliancesInWar - 1;
            }
        }

    }

    protected void AddItem(AllianceSearchTO item)
    {
        if (item == null)
            return;

        List<AllianceSearchTO> modList = null;


        // The threshold is read from relicWarState as it is when the row arrives, and filed rows
        // are not moved when SetRelicData changes it later.
        int minAlliancesToGotoWar = GetNumAlliancesToGotoWar();

        int rank = GetRank(item);


        int sectionIndex = 0;

        // For example, with a threshold of 3, ranks 1 to 3 go to section 0 and rank 4 goes to
        // section 1.
        if (rank > minAlliancesToGotoWar)
        {
            sectionIndex = 1;
        }

        if (itemsBySectionIndex.ContainsKey(sectionIndex))
        {
            modList = itemsBySectionIndex[sectionIndex];
        }
        else
        {
            modList = new List<AllianceSearchTO>();

            itemsBySectionIndex.Add(sectionIndex, modList);
        }

        modList.Add(item);
    }

    override public void AddItems(IList queue)
    {
        base.AddItems(queue);

        foreach (object obj in queue)
        {
            if (obj is AllianceSearchTO)
            {
                AddItem((AllianceSearchTO)obj);
            }
        }

        RebuildSections(itemsInSections, itemsBySectionIndex);
    }

    protected int GetRank(AllianceSearchTO item)
    {
        if (item != null)
        {
            return item.position;
        }

        return 0;
    }

    /// <summary>
    /// Sorts the keys ascending, moves a -1 key to the end and skips empty buckets. For example,
    /// keys {1, -1, 0} become [0, 1, -1].
    /// </summary>
    public void RebuildSections<T>(
        List<List<T>> itemsInSections,
        Dictionary<int, List<T>> itemsBySectionIndex
        )
    {
        // clear
        itemsInSections.Clear();

        // get sections
        List<int> sectionIndexes = new List<int>(itemsBySectionIndex.Keys);

        // sort
        sectionIndexes.Sort(
            delegate(int a, int b)
            {
                return a.CompareTo(b);
            });

        if (sectionIndexes.Count > 0)
        {
            // record extra
            if (sectionIndexes[0] == -1)
            {
                sectionIndexes.RemoveAt(0);
                sectionIndexes.Add(-1);
            }
        }

        // rebuild
        for (int i = 0; i < sectionIndexes.Count; i++)
        {
            int sectionIndex = sectionIndexes[i];

            List<T> modList = itemsBySectionIndex[sectionIndex];

            // avoid empty sections
            if (modList != null && modList.Count > 0)
            {
                itemsInSections.Add(modList);
            }
        }
    }


    override public void Populate()
    {
        if(relicWarState == null)
        {
            Debug.Log("<color=cyan>Ignoring populate as not got relicWarState yet</color>");

            return;
        }


        Logger.InfoCh("UI", "Leaderboard " + GetType() + ".Populate");

        Table.PopulateSections<AllianceSearchTO>(
           itemsInSections,
           new SATablePopulateSectionHandle(PopulateSectionHandle),
           new SATablePopulateSectionRowHandle<AllianceSearchTO>(PopulateSectionRowHandle)
           );

        if (ListCount == 0)
        {
            // List is empty, load first page
            RequestNext();
        }
    }

    override protected GameObject PopulateTableCell(SAPooledUITable table, AllianceSearchTO data, int cellIndex)
    {
        // Rows are drawn through PopulateSectionRowHandle instead, because the table is populated
        // by sections.
        return null; // since we are using sections
    }

    GameObject PopulateSectionHandle(SAPooledUITable table, int sectionIndex)
    {
        // The header is chosen by the position in itemsInSections: the first drawn section gets
        // the in-play header and any later one gets the other header.
        if (sectionIndex == 0)
            return table.GetPooledInstance(alliancesInPlaysectionPrefab);

        return table.GetPooledInstance(otherAlliancesSectionPrefab);
    }

    GameObject PopulateSectionRowHandle(SAPooledUITable table, AllianceSearchTO data, int sectionIndex, int cellIndex)
    {
        LeaderboardItem cell = table.GetPooledInstance<LeaderboardItem>(Prefab);
        cell.SetLeaderboardType(Type);
        cell.Populate(data, cellIndex, false, onJoined, false);

        if (!string.IsNullOrEmpty(relicId))
            cell.SetRelicId(relicId);

        if (setItemWidths)
            cell.SetWidth(Table.width);

        // Converts to a running row count that includes one header per earlier section. For
        // example, cellIndex 0 in section 1 after 3 rows in section 0 gives 1 + (1+3) = 5.
        int extraRows = cellIndex + 1;

        if (itemsInSections != null)
        {
            for (int i = 0; i < sectionIndex; i++)
            {
                extraRows++; // for the section header row

                if (itemsInSections[i] != null)
                {
                    extraRows += itemsInSections[i].Count;
                }
            }
        }

        OnPopulatedCellIndex(extraRows);
        return cell.gameObject;
    }

    /// <summary>
    /// Passed to each row's Populate, and it closes all dialogs.
    /// </summary>
    void onJoined()
    {
        RootUI.Instance.CloseAllDialogs();
    }

}
