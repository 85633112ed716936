/*
 * Directs the player toward buying or finishing one building by setting highlights, with all state
 * in static fields so only one direction is active. Run stores the building, an optional
 * requirement and the current count of that upgrade path's buildings. It then subscribes to
 * context evaluation and to dialog open and close events, all of which lead to Refresh. Refresh
 * calls Disable once the world is gone, the count has grown or the requirement fails; otherwise
 * SelectBestElement chooses the highlight.
 */
using System;
using UnityEngine;

using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class StoreDirectionActionRunner {
    private static BuildingTemplate building;
    private static RequirementTemplate requirement;

    // We abort directions if the direction building is built, ie if you upgrade the storage
    // it will forever point your building and mini-town, even if you downgrade it.
    private static int startingBuildingCount;

    public static void Run(StoreDirectionAction action) {
        // Any running direction is torn down first, so its handlers are removed before the new
        // ones are added.
        if (building != null) { Disable(); }
        if (action.building == null) { return; }

        building = action.building;
        requirement = action.requirement;
        // This is the baseline for Refresh. With 1 building of the path at start, a count of 2
        // ends the direction, and because Disable unsubscribes, nothing restarts it.
        startingBuildingCount = TileWorldUtils.CountBuildingsByUpgradePath(WorldView.Current.World, building.upgradePath.id);

        Refresh();

        Session.Instance.Context.Evaluated += RefreshContext;
        RootUI.Instance.DialogOpened += RefreshDialog;
        RootUI.Instance.DialogClosed += Refresh;
    }

    private static void RefreshContext(BaseAction[] actions) {
        Refresh();
    }

    /// <summary>
    /// Opening any dialog other than the shop or a shop category ends the direction for good.
    /// </summary>
    private static void RefreshDialog(SABaseDialog dialog) {
        if (dialog is ShopDialog || dialog is ShopCategoryDialog) {
            Refresh();
        }
        else {
            Disable();
        }
    }

    private static void Refresh() {
        if (building == null) { return; }
        if (WorldView.Current == null || WorldView.Current.World == null) { Disable(); return; }
        if (TileWorldUtils.CountBuildingsByUpgradePath(WorldView.Current.World, building.upgradePath.id) > startingBuildingCount) { Disable(); return; }
        // A null requirement means none. Otherwise the requirement is re-evaluated on every
        // refresh.
        if (requirement != null && !Requirements.Eval(requirement)) { Disable(); return; }

        SelectBestElement();
    }

    private static void Disable() {
        building = null;
        requirement = null;

        Session.Instance.Context.Evaluated -= RefreshContext;
        RootUI.Instance.DialogOpened -= RefreshDialog;
        RootUI.Instance.DialogClosed -= Refresh;
    }

    private static void SelectBestElement() {
        if (building == null) { return; }

        var highlights = Session.Instance.Highlights;

        // Look to see the building is either in build mode or ready to finish build. If so, point at it
        // rather than the shop as it's a more relevant choice.
        bool isBuildingBeingBuilt = false;
        bool isBuildingConstructionComplete = false;
        // The callback returns false once it meets a real, non-removed building of this path with
        // a Building component. That building's state sets the two flags.
        WorldView.Current.World.Entities.ForEachEntity(e => {
            if (e.TemplateAsBuilding != null && !e.Selectable.Placeholder && !e.IsRemoved && e.TemplateAsBuilding.upgradePath_id == building.upgradePath.id && e.Building != null) {
                if (e.Building.CanFinishWork()) { isBuildingConstructionComplete = true; }
                if (e.Building.BeingBuilt) { isBuildingBeingBuilt = true; }
                return false;
            }
            return true;
        });

        bool isBuildable = isBuildingBeingBuilt || isBuildingConstructionComplete;

        var dialog = RootUI.Instance.GetCurrentDialog();
        // With no dialog open, the highlight points at the matching building in the world if one
        // is being built or is ready to finish; otherwise it points at the shop button.
        if (dialog == null) {
            if (isBuildable) {
                var selector = new BuildingSelector(Config.GameHandle.Root) {
                    upgradePath_id = building.upgradePath_id,
                    underConstruction = isBuildingBeingBuilt ? BooleanOrDontCare.True : BooleanOrDontCare.False,
                    readyToFinish =  isBuildingConstructionComplete ? BooleanOrDontCare.True : BooleanOrDontCare.False
                };
                var action = new HighlightBuildingAction(Config.GameHandle.Root) { selector = selector };
                highlights.BuildingAction(action);
            }
            else {
                highlights.SetUiActiveHighlightKey("shop");
            }
            return;
        }

        // Inside a dialog while such a building exists, the player is steered to close the dialog.
        if (isBuildable) {
            highlights.SetUiActiveHighlightKey("close");
            return;
        }

        var categoryDialog = dialog.GetComponent<ShopCategoryDialog>();
        if (categoryDialog != null) {
            var category = categoryDialog.GetCategory();
            // In a category, the building's entry is highlighted if this category lists it;
            // otherwise the close button is highlighted so the player backs out.
            if (category == null || Array.Find(category.items, x => x.building != null && x.building.id == building.id) == null) {
                highlights.SetUiActiveHighlightKey("close");
            }
            else {
                highlights.SetUiActiveHighlightKey(building.id);
            }
            return;
        }

        var shopDialog = dialog.GetComponent<ShopDialog>();
        if (shopDialog != null) {
            // On the main shop page, the first category that lists the building is highlighted; if
            // none does, highlights are cleared.
            var found = Array.Find(Config.Shared.shopCategories, x => Array.Find(x.items, y => y.building != null && y.building.id == building.id) != null);
            if (found != null) {
                highlights.SetUiActiveHighlightKey(found.id);
            }
            else {
                highlights.Clear();
            }
            return;
        }

        highlights.Clear();
    }
}
