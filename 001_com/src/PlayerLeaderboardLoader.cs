/*
 * Shows the paged player leaderboard by sending GetLeaderboardCommand with the current type,
 * offset and page size. Each response is appended through RecieveNextRequest, and a sticky row is
 * then built for the player from the server's own item. On the honour board the sticky row takes
 * its score from the local profile and has its click removed.
 */
using System.Collections.Generic;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;
using comms;

class PlayerLeaderboardLoader : LeaderboardLoader<PlayerLeaderBoardItemTO>
{
    override public string trackingTag { get { return "leaderboard_player_tab"; } }

    override protected void GroupSameScore(PlayerLeaderBoardItemTO preceedingItem, IList<PlayerLeaderBoardItemTO> items)
    {
        LeaderboardUtil.GroupSameScore(preceedingItem, items);
    }

    override protected void SendNextRequest(int offset)
    {
        GetLeaderboardCommand cmd = new GetLeaderboardCommand
        {
            Type = Type,
            Offset = offset,
            Count = RequestCount
        };

        cmd.Execute(OnResponse, OnOffline);
    }

    void OnResponse(WolfServiceResp resp)
    {
        // The page is appended before the sticky row is built.
        RecieveNextRequest(resp.leaderboard.leaderboard.items);

        var myItem = resp.leaderboard.leaderboard.myItem;

        if (myItem != null)
        {
            LeaderboardItem item = CreateSticky(false);  // instant player leaderboard item, not instant my alliance leaderboard item

            if (item != null)
            {
                if (Type == LeaderboardType.PlayerHonour && myItem != null)
                {
                    // The sticky row shows the session's own honour value instead of the score the
                    // server sent.
                    int honour = Session.Instance.Profile.Resources.Get(ResourceType.Honour);
                    myItem.score = honour;
                }

                item.SetLeaderboardType(Type);

                // The server position is 1-based, so position - 1 gives the 0-based cell index.
                item.Populate(myItem, myItem.position - 1, true, false);

                var itemButton = item.gameObject.GetComponent<ButtonSymbol>();

                // remove click from sticky
                if (itemButton != null)
                {
                    // Clearing both the target and the function name stops the sticky row from
                    // reacting to clicks.
                    itemButton.ClickTarget = null;
                    itemButton.ClickFunctionName = null;

                }
            }
        }
    }

    override protected GameObject PopulateTableCell(SAPooledUITable table, PlayerLeaderBoardItemTO data, int cellIndex)
    {
        LeaderboardItem cell = table.GetPooledInstance<LeaderboardItem>(Prefab);
        cell.SetLeaderboardType(Type);
        cell.Populate(data, cellIndex, false, false);

        OnPopulatedCellIndex(cellIndex);

        return cell.gameObject;
    }

}
