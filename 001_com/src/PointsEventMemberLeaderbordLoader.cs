/*
 * Shows the leaderboard of the player's alliance members for one points event, fetched in one
 * server request and not in pages. The request goes out on the first RequestNext, and the response
 * fills the list through the base RecieveNextRequest. The player's own row is then found so it can
 * set the position panel and a sticky row. reachedEnd is set afterwards, so no further pages are
 * asked for.
 */
using System.Collections.Generic;
using System;
using comms;
using com.torvinex.wolf.config;
using com.torvinex.wolf.commands;
using com.torvinex.wolf.liveconfig;
using UnityEngine;

public class PointsEventMemberLeaderbordLoader : LeaderboardLoader<com.torvinex.wolf.model.PlayerLeaderBoardItemTO> {

    [SerializeField]
    private PointsEventPositionPanel positionPanel;

    [SerializeField]
    private GameObject loadingNode;

    // Data
    PointsEvent pointsEvent;
    List<AllianceMember> Members;
    /// <summary>
    /// Set on the first send; nothing in this class clears it, so each instance sends at most one
    /// request.
    /// </summary>
    bool alreadySent;

    public override string trackingTag
    {
        get
        {
            return "points_event_" + (pointsEvent == null ? "unknown" : pointsEvent.id);
        }
    }

    public void Start() {

    }

    protected override void GroupSameScore(com.torvinex.wolf.model.PlayerLeaderBoardItemTO preceedingItem, IList<com.torvinex.wolf.model.PlayerLeaderBoardItemTO> items)
    {
        LeaderboardUtil.GroupSameScore(preceedingItem, items);
    }

    public void SetPointsEvent(PointsEvent eventData)
    {
        pointsEvent = eventData;

        if (gameObject.activeInHierarchy)
        {
            Populate();
        }

        isStarted = true; // mark that we can complete any required work
    }

    public override void Populate()
    {
        Table.Populate(PopulateTableCell, List);

        if (ListCount == 0)
        {
            GameObjectUtils.SetActiveIfExists(loadingNode, true);

            RequestNext();
        }
    }

    #region server request

    protected override void SendNextRequest(int offset)
    {

        if (alreadySent)
        {
            return;
        }
        alreadySent = true;
        
        var alliance = Session.Instance.MyAlliance;

        // Without an alliance no request is made.
        if (alliance != null) {
            var cmd = new GetLeaderboardItemDetailCommand
            {
                LeaderboardEventId = pointsEvent.id,
                AllianceId = alliance.Id
            };
            cmd.Execute(OnResponse, OnOffline);
        }
    }

    private void OnResponse(WolfServiceResp resp)
    {
        GameObjectUtils.SetActiveIfExists(loadingNode, false);

        RecieveNextRequest(resp.leaderboardItemDetail.items);

        var clide = Session.Instance.Profile.Clide;
        // The player's own row is found by matching its clide against the session profile.
        var me = Array.Find(resp.leaderboardItemDetail.items, x => x.player.profile.clide == clide);
        if (me != null)
        {
            if (positionPanel != null)
            {
                positionPanel.SetPosition(me.position);
            }

            // The sticky row repeats the player's entry; it is populated with true where ordinary
            // rows pass false.
            var leaderboardItem = CreateSticky(true);
            if (leaderboardItem != null)
            {
                leaderboardItem.PopulateForPointsEvent(pointsEvent, me, me.position, Table.width, true, null, false);
            }
        }

        // The whole member list comes in one response, so paging stops here.
        reachedEnd = true;
    }

    #endregion // server request

    #region population

    protected override GameObject PopulateTableCell(SAPooledUITable table, com.torvinex.wolf.model.PlayerLeaderBoardItemTO data, int cellIndex)
    {
        var item = table.GetPooledInstance<LeaderboardItem>(Prefab);
        // The rank shown is the position the server sent with the row.
        item.PopulateForPointsEvent(pointsEvent, data, data.position, Table.width, false, null, false);
        OnPopulatedCellIndex(cellIndex);
        return item.gameObject;
    }

    #endregion //population
}
