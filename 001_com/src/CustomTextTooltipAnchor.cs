/*
 * Shows a text-only tooltip built from a title and description stored by Set. ShowTooltip does
 * nothing when both strings are empty. Otherwise it spawns the prefab under an overlay dismissed
 * on mouse-up, destroys any tooltip already displayed, fills in the text and positions the new
 * one.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class CustomTextTooltipAnchor : TooltipAnchor
{
    public Tooltip ToolTipPrefab;
    string title;
    string desc;

    public void Set(string title, string desc)
    {
        this.title = title;
        this.desc = desc;
    }

    public override void ShowTooltip()
    {
        if(string.IsNullOrEmpty(title) && string.IsNullOrEmpty(desc))
        {
            return;
        }

        if(ToolTipPrefab == null)
        {
            UnityAsset asset = Config.Shared.uiConfig.defaultTooltipPrefab;
            // With no prefab assigned, the default tooltip prefab from shared UI config is loaded
            // and kept in the field, so later calls skip the load.
            ToolTipPrefab = (ResourceLoader.Instance.Load(asset) as GameObject).GetComponent<Tooltip>();
        }

        if (!ToolTipPrefab)
        {
            Logger.WarnCh("config", "Failed to load tooltip due to prefab being null.");
            return;
        }

        var overlay = TooltipOverlay.Show(TooltipOverlay.DismissFrom.MouseUp);
        GameObject tooltipObj = NGUITools.AddChild(overlay.gameObject, ToolTipPrefab.gameObject);

        if (DisplayedTooltip)
            Destroy(DisplayedTooltip);

        DisplayedTooltip = tooltipObj.GetComponent<Tooltip>();
        DisplayedTooltip.SetUpTextDirectly(title, desc, string.Empty);

        UpdatePosition();
    }
}
