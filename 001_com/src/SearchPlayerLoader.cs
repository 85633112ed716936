/*
 * Shows player search results in the leaderboard table. doSearch stores the query and clears the
 * list, and each page the base loader requests is fetched with that query. Every result is turned
 * into a leaderboard item with a running position and the player's honour as its score. In gifting
 * mode the player's own entry is removed and a click opens gift selection. Otherwise a click opens
 * a context overlay anchored to the clicked row.
 */
using System;
using System.Collections.Generic;

using com.torvinex.wolf.commands;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

using UnityEngine;
using comms;

public class SearchPlayerLoader : LeaderboardLoader<PlayerLeaderBoardItemTO>
{
    override public string trackingTag { get { return "search_player_tab"; } }

    override protected void GroupSameScore(PlayerLeaderBoardItemTO preceedingItem, IList<PlayerLeaderBoardItemTO> items)
    {
        LeaderboardUtil.GroupSameScore(preceedingItem, items);
    }

    [SerializeField]
    private GameObject loadingDisplay;

    [SerializeField]
    private PlayerContextOverlay contextOverlayPrefab;

    [SerializeField]
    private GameObject notFoundMessage;

    [SerializeField] private bool gifting;
    

    private string searchText;
    /// <summary>
    /// The next position to assign. It is reset to 1 per search and continues across pages, so a
    /// second page of 20 starts at 21.
    /// </summary>
    private int lastIndex;
    /// <summary>
    /// Stays false until the first search, so the not-found message cannot appear before one.
    /// </summary>
    private bool searchPerformed;


    public void doSearch(string searchText)
    {
        this.searchText = searchText;
        Clear();
        lastIndex = 1;

        // The loading display is shown here and hidden by HandleSearchLoaded.
        GameObjectUtils.SetActiveIfExists(loadingDisplay, true);
        GameObjectUtils.SetActiveIfExists(notFoundMessage, false);

        searchPerformed = true;
    }

    override protected void SendNextRequest(int offset)
    {
        SearchPlayerCommand.Request(searchText, offset, RequestCount, HandleSearchLoaded, HandleSearchOffline);
    }

    private void HandleSearchLoaded(WolfServiceResp resp)
    {
        // The loading display is hidden before the destroyed and null checks, so it is hidden on
        // every response.
        GameObjectUtils.SetActiveIfExists(loadingDisplay, false);
        if (!this || resp.findPlayer == null)
        {
            return;
        }
        var respDataArray = resp.findPlayer.playerSearch;
        PlayerLeaderBoardItemTO[] playerLeaderBoardItemTOarray = new PlayerLeaderBoardItemTO[respDataArray.Length];

        // The not-found message is shown only after a search whose page comes back empty.
        GameObjectUtils.SetActiveIfExists(notFoundMessage, searchPerformed && respDataArray.Length <= 0);

        StoredResources temp;

        for(int i = 0; i < respDataArray.Length; i++)
        {
            PlayerLeaderBoardItemTO nextItem = new PlayerLeaderBoardItemTO();
            nextItem.player = respDataArray[i];
            nextItem.position = lastIndex++;
            // A fresh StoredResources per player reads the honour amount from that player's
            // profile resources.
            temp = new StoredResources();
            temp.Set(respDataArray[i].profile.resources);
            nextItem.score = temp.Get(ResourceType.Honour);
            playerLeaderBoardItemTOarray[i] = nextItem;
        }

        if (gifting)
        {
            var clide = Session.Instance.Profile.Clide;

            // Positions are assigned before filtering, so removing the player's own entry at
            // position 3 leaves 1, 2, 4.
            playerLeaderBoardItemTOarray = Array.FindAll(playerLeaderBoardItemTOarray, (PlayerLeaderBoardItemTO x) => x.player.profile.clide != clide);
        }

        RecieveNextRequest(playerLeaderBoardItemTOarray);
    }

    private void HandleSearchOffline()
    {
        if (!this)
        {
            return;
        }
        OfflineUtils.ShowOfflineDialog();
    }


    override protected GameObject PopulateTableCell(SAPooledUITable table, PlayerLeaderBoardItemTO data, int cellIndex)
    {
        LeaderboardItem cell = table.GetPooledInstance<LeaderboardItem>(Prefab);
        cell.SetLeaderboardType(Type);
        Action<LeaderboardItem> clickAction = OnClick;

        if (gifting)
            clickAction = OnClickGifting;

        cell.Populate(data, cellIndex, false, false, clickAction);
        OnPopulatedCellIndex(cellIndex);
        return cell.gameObject;
    }

    public void OnClick(LeaderboardItem item)
    {
        // The overlay is anchored to the clicked row. The parent dialog is null when this object
        // has no SearchPlayerDialog component.
        var pc = RootUI.AddPrefab<PlayerContextOverlay>(contextOverlayPrefab.gameObject);
        var playerLeaderBoardItem = (com.torvinex.wolf.model.PlayerLeaderBoardItemTO)item.Item;
        var dialog = GetComponent<SearchPlayerDialog>();
        pc.Set(item.transform, playerLeaderBoardItem.player, dialog);
    }

    public void OnClickGifting(LeaderboardItem item)
    {
        var player = (com.torvinex.wolf.model.PlayerLeaderBoardItemTO)item.Item;
        // Opens gift selection for the clicked player directly, with no context overlay.
        GiftSelectDialog.ShowGiftSelectPlayer(player.player);
    }
}
