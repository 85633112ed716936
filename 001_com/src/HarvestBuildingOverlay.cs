/*
 * Overlay for a resource-harvesting building. It shows either the normal display or the full
 * display depending on whether the resource cap is reached. Pressing it enqueues a harvest command
 * when harvesting is possible, and each harvest plays a sound, an effect and a floating amount
 * overlay. Start finds the harvest component, subscribes to OnHarvest (which OnDestroy undoes),
 * loads the resource icon into every icon sprite, loads the effect prefab and raises the offset
 * for big buildings. Create loads the prefab and starts tracking the given entity.
 */
using System;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class HarvestBuildingOverlay : CanvasBuildingOverlayUI
{
    public GameObject Display;
    public GameObject DisplayFull;
    private ResourceHarvestEntity harvestable;
    private GameObject harvestingEffect;
    [SerializeField] private ResourceFloatingOverlay collectedOverlay;
    [SerializeField] private UISprite[] resourceIcons;

    protected override void Start() {
        base.Start();

        if (TrackingEntity != null) {
            harvestable = TrackingEntity.FindComponent<ResourceHarvestEntity>();
            if (harvestable != null) {
                harvestable.OnHarvest += OnHarvested;

                var asset = ResourceAmountSymbol.GetIconAsset(harvestable.ResourceType);
                if (asset != null) {
                    foreach (var iconSprite in resourceIcons) {
                        ResourceLoader.Instance.LoadInto(iconSprite, asset);
                    }
                }
            }

            var heffect = Config.Shared.battleConfig.goldHarvestingEffect;
            if (heffect != null) {
                harvestingEffect = (GameObject)ResourceLoader.Instance.Load(heffect, false);
            }

            // If no vertical offset is configured, use a sensible default.
            if (Offset.y == 0f) {
                // For a 5x4 building n is 5, so offset.y becomes (5-3)*0.85 = 1.7; buildings up to
                // 3 tiles on their longer side keep 0.
                var n = Mathf.Max(TrackingEntity.Position.TileWidth, TrackingEntity.Position.TileHeight);
                if (n > 3) {
                    var offset = Offset;
                    offset.y = (n - 3) * 0.85f;
                    Offset = offset;
                }
            }
        }
    }

    protected override void OnDestroy() {
        base.OnDestroy();

        if (harvestable != null) {
            harvestable.OnHarvest -= OnHarvested;
        }
    }

    protected override void OnPressAction(bool pressed) {
        if (pressed) {
            if (harvestable != null && harvestable.CanHarvest()) {
                // Only a press-down is acted on, and the release is ignored.
                comms.HarvestResourceCommand.CreateAndEnqueue(harvestable);
            }
        }
    }

    private void OnHarvested(ResourceHarvestEntity entity, int amoutHarvested) {
        // The sound, the effect and the floating overlay all depend on the effect prefab having
        // loaded.
        if (harvestingEffect != null) {
            Sound.PostEvent("gold_collect", null);
            Instantiate(harvestingEffect, harvestable.Entity.ViewPosition, Quaternion.identity);

            if (collectedOverlay) {
                var overlay = WorldView.Current.AddOverlayUiPrefab<ResourceFloatingOverlay>(collectedOverlay);
                overlay.AnimateFor(entity.Entity, entity.ResourceType, amoutHarvested);
            }
        }
    }

    protected override void LateUpdate() {
        if (harvestable != null && Display && DisplayFull) {
            // Cap reached shows only DisplayFull and not reached shows only Display; if the
            // overlay should not show, both are hidden. Nothing changes unless both objects are
            // assigned.
            if (harvestable.ShouldShowOverlay()) {
                var capReached = harvestable.ResourceCapReached();
                Display.SetActive(!capReached);
                DisplayFull.SetActive(capReached);
            }
            else {
                Display.SetActive(false);
                DisplayFull.SetActive(false);
            }
        }
        base.LateUpdate();
    }

    public static HarvestBuildingOverlay Create(TileEntity entity) {
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(Config.UIConfig.harvestOverlayUI, false);
        if (prefab) {
            var overlay = WorldView.Current.AddOverlayUiPrefab<HarvestBuildingOverlay>(prefab);
            if (overlay != null) {
                // Start runs after this call returns, so the entity tracked here is the one Start
                // sets itself up from.
                overlay.Track(entity);
            }
            else {
                Logger.Error("Not HarvestBuildingOverlay.");
            }

            return overlay;
        }
        return null;
    }
}
