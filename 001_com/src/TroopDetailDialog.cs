/*
 * Opens a troop detail dialog from a configured prefab and shows troop templates in a details
 * panel created in Awake. SetTroops passes a list to the PanelSelector, whose selection callback
 * returns through SetTemplate. SetTemplate does nothing when no panel was created.
 */
using com.torvinex.wolf.config;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

[RequireComponent(typeof(PanelSelector))]
public class TroopDetailDialog : BaseDialog
{
    [SerializeField]
    TroopDetailPanel detailsPrefab;

    TroopDetailPanel detailsPanel;

    IList<TroopTemplate> troops;

    public static TroopDetailDialog Show()
    {
        UnityAsset prefab = Config.Shared.uiConfig.troopDetailDialogPrefab;
        var dialogPrefab = ResourceLoader.Instance.Load(prefab, false);

        return RootUI.AddDialogPrefab<TroopDetailDialog>(dialogPrefab);
    }
    
    public void Awake()
    {
        if (detailsPrefab)
        {
            // The panel exists only when detailsPrefab is assigned, and all display calls depend
            // on it.
            detailsPanel = NGUITools.AddChild(gameObject, detailsPrefab.gameObject).GetComponent<TroopDetailPanel>();
        }

        var panelSelector = GetComponent<PanelSelector>();
        if (panelSelector != null)
        {
            panelSelector.HideSelectionButtons();
        }
    }
    

    protected override string GetTrackingAppFunnelPage()
    {
        return "troop_detail";
    }
    
    public void SetTroops(ICollection<TroopTemplate> troops)
    {
        // ToList copies the collection, so later changes to the caller's collection do not reach
        // the selector.
        this.troops = troops.ToList();

        var panelSelector = GetComponent<PanelSelector>();
        if (panelSelector != null)
        {
            panelSelector.Setup(this.troops, () => detailsPanel.Troop, (newTroop) => SetTemplate(newTroop));
        }
    }
        
    public void SetTemplate(TroopTemplate troop, bool isSummon = false, EffectTemplate[] troopEffects = null, int overrideLevel = -1)
    {
        if (detailsPanel)
        {                        
            // isSummon, troopEffects and overrideLevel pass through unchanged; -1 is the default
            // level value.
            detailsPanel.SetTemplate(troop, isSummon, troopEffects, overrideLevel);
        }
    }
}
