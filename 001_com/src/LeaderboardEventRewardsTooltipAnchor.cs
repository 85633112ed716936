/*
 * Shows a tooltip titled with the rank text of a leaderboard event reward. It uses the default
 * prefab from shared UI config when none is assigned, spawns it under an overlay dismissed on
 * mouse-down and replaces any tooltip already displayed.
 */
using com.torvinex.wolf.config;
using UnityEngine;

public class LeaderboardEventRewardsTooltipAnchor : TooltipAnchor
{
    public Tooltip ToolTipPrefab;
    string title;

    public void ShowTooltip(LeaderboardEventReward _leaderboardEventReward)
    {
        title = LeaderboardEventSectionCell.GetRankText(_leaderboardEventReward);

        if (ToolTipPrefab == null)
        {
            UnityAsset asset = Config.Shared.uiConfig.defaultTooltipPrefab;
            ToolTipPrefab = (ResourceLoader.Instance.Load(asset) as GameObject).GetComponent<Tooltip>();
        }

        if (!ToolTipPrefab)
        {
            Logger.WarnCh("config", "Failed to load tooltip due to prefab being null.");
            return;
        }

        var overlay = TooltipOverlay.Show(TooltipOverlay.DismissFrom.MouseDown);
        GameObject tooltipObj = NGUITools.AddChild(overlay.gameObject, ToolTipPrefab.gameObject);

        if (DisplayedTooltip)
            Destroy(DisplayedTooltip);

        DisplayedTooltip = tooltipObj.GetComponent<Tooltip>();
        DisplayedTooltip.SetUpTextDirectly(title, string.Empty, string.Empty);
        // Reward slots are filled only when the spawned tooltip is a
        // LeaderboardEventRewardsTooltip; any other Tooltip shows the title alone.
        var resourcesTooltip = DisplayedTooltip as LeaderboardEventRewardsTooltip;
        if(resourcesTooltip != null)
        {
            resourcesTooltip.Setup(_leaderboardEventReward);
        }
        UpdatePosition();
    }
}
