using System.Collections.Generic;
using com.torvinex.wolf.model;
using UnityEngine;

/// <summary>
/// The search alliance panel which queries the name text field, and searches for a matching alliance name
/// </summary>
public class SearchAllianceUI : LeaderboardLoader<AllianceSearchTO>
{
    [SerializeField] private UIInput input;
    [SerializeField] private ButtonSymbol searchButton;
    [SerializeField] private GameObject loadingDisplay;

    private string searchText;

    public override string trackingTag => "search_alliance_ui";

    /// <summary>
    /// Group alliance search results with the same score
    /// </summary>
    protected override void GroupSameScore(AllianceSearchTO preceedingItem, IList<AllianceSearchTO> items)
    {
        LeaderboardUtil.GroupSameScore(preceedingItem, items);
    }

    /// <summary>
    /// Auto-populate the text input with a character limit from the alliance search text box
    /// </summary>
    void Start()
    {
        GameObjectUtils.SetActiveIfExists(loadingDisplay, false);
        if (input)
        {
            // Limits the input to the configured maximum alliance name length.
            input.characterLimit = (int)Config.Shared.globals.maxAllianceName;
            input.onValidate = new UIInputBase.OnValidate(CharUtils.ValidateNameInput);
            WolfUIInput.Register(input);
        }
    }
    
    /// <summary>
    /// Fire a query to the findAlliance backend
    /// </summary>
    protected override void SendNextRequest(int offset)
    {
        // Sends nothing before the first search, since searchText is only set by OnSearchClicked.
        if (!string.IsNullOrEmpty(searchText))
        {
            comms.SearchAllianceCommand.Request(
                searchText,
                offset,
                RequestCount,
                OnResponse,
                OnOffline
            );
        }
    }
    
    /// <summary>
    /// React to the find alliance back-end query having a client populated resp object
    /// </summary>
    void OnResponse(com.torvinex.wolf.commands.WolfServiceResp resp)
    {
        // Skips the response if this component was destroyed while the request was out, or if the
        // reply has no findAlliance payload; in that case the loading display stays visible.
        if (!this || resp.findAlliance == null)
        {
            return;
        }
        
        GameObjectUtils.SetActiveIfExists(loadingDisplay, false);
        RecieveNextRequest(resp.findAlliance.allianceSearch);

        // Without the pagination flag only the first page is loaded, so the loader is marked as
        // ended after one response.
        if (!FeatureFlags.CheckFlag("paginateFindAlliance"))
        {
            reachedEnd = true;
        }
    }
    
    /// <summary>
    /// Generate the table row for the alliance search result
    /// </summary>
    protected override GameObject PopulateTableCell(SAPooledUITable table, AllianceSearchTO searchItem, int index)
    {
        var cell = table.GetPooledInstance<LeaderboardItem>(Prefab);
        
        // Each result is also stored in the session's alliance collection before the cell shows
        // it.
        var alliance = Session.Instance.Alliances.PopulateFromTO(searchItem.alliance, true);
        cell.Populate(alliance, index);
        
        OnPopulatedCellIndex(index);
        return cell.gameObject;
    }

    void Update()
    {
        if (searchButton)
        {
            searchButton.Enabled = CanSearch();
        }
    }
    
    bool CanSearch()
    {
        // At least three characters are required before a search can be sent.
        return input && input.value.Length >= 3;
    }

    /// <summary>
    /// Start an alliance name query, show the load display and clear the temporary search result list
    /// </summary>
    public void OnSearchClicked()
    {
        if (CanSearch())
        {
            searchText = input.value;
            GameObjectUtils.SetActiveIfExists(loadingDisplay, true);
            // Clear runs before Populate so results from an earlier query are not mixed into the
            // new one.
            Clear();
            Populate();
        }
    }
}
