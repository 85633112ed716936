/*
 * Shows details of one companion troop, along with the battle effects its titan has at the
 * player's current level.
 */
using System.Collections.Generic;
using com.torvinex.wolf.config;
using com.torvinex.wolf.model;

public class DragonInfoDialog : BaseDialog {
    [UnityEngine.SerializeField]
    private TroopDetailPanel detailsPrefab;
    private TroopDetailPanel detailsPanel;

    private List<TroopTemplate> troops = new List<TroopTemplate>{};
    
    public void Setup(TroopTemplate troop, TitanTemplate companion) {
        troops.Clear();
        troops.Add(troop);
        
        // The detail panel is created once, as a child of the dialog, and reused when Setup runs
        // again.
        if (detailsPrefab && (detailsPanel == null)) {
            detailsPanel = NGUITools.AddChild(gameObject, detailsPrefab.gameObject).GetComponent<TroopDetailPanel>();   
        }
        
        SetTroop(troop, companion);
    }
    
    /// <summary>
    /// Walks down from the given level to the nearest level that lists battle effects. For example,
    /// if level 3 has none and level 2 has some, level 2's effects are returned. At level 0 it
    /// returns that level's array even when it is empty or null.
    /// </summary>
    private EffectTemplate[] GetBattleTroopEffects(TitanTemplate companion, int level) {
        
        TitanUpgradePathLevel[] titanLevels = companion.upgradePath.levels;
        EffectTemplate[] battleTroopEffects = titanLevels[level].battleTroopEffects;
        while (level > 0 && (battleTroopEffects == null || battleTroopEffects.Length == 0)) {
            --level;
            battleTroopEffects = titanLevels[level].battleTroopEffects;
        }
        return battleTroopEffects;
    }
    
    private void SetTroop(TroopTemplate troop, TitanTemplate companion) {
        if (detailsPanel) {
            var titans = Session.Instance.Profile.Titans;
            var level = titans.GetTitanLevel(companion);
            var effects = GetBattleTroopEffects(companion, level);
            detailsPanel.SetTemplate(troop, true, effects, level, troop.detailPrefab);
        }
    }
    
    protected override void TransitionDialogOut() {
        base.TransitionDialogOut();
        this.detailsPanel.ShowSpawnedTroop(false);
    }
}
