/*
 * Labels a mana-storage building with a plus sign and its template's mana amount. CreateIfRequired
 * makes one only when more than 1 mana is stored and the world is either an editor or a battle
 * that has not started. Init starts tracking the entity. With a battle director it subscribes to
 * stage changes, and the overlay destroys itself once the stage leaves NotStarted. Otherwise, in
 * the editor, the edit-info toggle shows and hides the overlay. OnDestroy picks the event to
 * unsubscribe from by the same test.
 */
using UnityEngine;
using com.torvinex.wolf.config;

public class ManaTargetOverlay : WorldTrackingUI
{
    public UILabel AmountLabel;

    [SerializeField] private GameObject overlay;

    private void Init(ManaStorage manaStorage) {
        var ent = manaStorage.Entity;
        Track(manaStorage.Entity);
        var b = ent.Building;
        var tpl = b == null ? null : b.TemplateAsBuilding;
        if (tpl != null) {
            AmountLabel.text = "+" + tpl.mana;
        }

        var world = ent.World;
        var battleDirector = world.BattleDirector;
        if (battleDirector != null) {
            battleDirector.StageChanged += HandleBattleStageChanged;
            // Calling the handler once applies the current state immediately instead of waiting
            // for the first change.
            HandleBattleStageChanged(battleDirector.Stage);
        }
        else if (world.Editor != null) {
            world.Editor.ShowEditModeInfoChanged += HandleShowEditModeInfoChanged;
            HandleShowEditModeInfoChanged(world.Editor.ShowEditModeInfo);
        }
        else {
            // Neither a battle director nor an editor: the overlay child stays hidden.
            GameObjectUtils.SetActiveIfExists(overlay, false);
        }
    }

    private void HandleBattleStageChanged(BattleDirectorStage stg) {
        if (stg != BattleDirectorStage.NotStarted) {
            Destroy(gameObject);
        }
    }

    private void HandleShowEditModeInfoChanged(bool show) {
        GameObjectUtils.SetActiveIfExists(overlay, show);
    }

    private void OnDestroy() {
        if (TrackingEntity != null) {
            var world = TrackingEntity.World;
            var battleDirector = world.BattleDirector;
            if (battleDirector != null) {
                battleDirector.StageChanged -= HandleBattleStageChanged;
            }
            else if (world.Editor != null) {
                world.Editor.ShowEditModeInfoChanged -= HandleShowEditModeInfoChanged;
            }
        }
    }

    public static ManaTargetOverlay CreateIfRequired(ManaStorage manaStorage) {
        // A storage holding exactly 1 mana gets no overlay.
        if (manaStorage.StoredMana <= 1) {
            return null;
        }

        var world = manaStorage.World;
        if (world.Editor == null && (world.BattleDirector == null || world.BattleDirector.Stage != BattleDirectorStage.NotStarted)) {
            return null;
        }

        var asset = Config.UIConfig.manaTargetOverlayUI;
        Object prefab = ResourceLoader.Instance.Load(asset, false);
        if (prefab) {
            var overlay = WorldView.Current.AddOverlayUiPrefab<ManaTargetOverlay>(prefab);
            if (overlay != null) {
                overlay.Init(manaStorage);
            }
            return overlay;
        }
        return null;
    }
}
