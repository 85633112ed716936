/*
 * Dialog for upgrading a troop. It shows the next level's details, time and cost through
 * TroopDetailPanel, and stat bars that compare against the level below. The PanelSelector lets the
 * user step through a list of troops, and each selection is routed back into SetTemplate. Pressing
 * the upgrade button checks requirements and payment for whatever troop the detail panel currently
 * holds. On success it enqueues the upgrade command and closes every dialog.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using TorviNex;
using com.torvinex.wolf.config;
using Cerebro.Analytics;
using System.Linq;

[RequireComponent(typeof(PanelSelector))]
public class TroopUpgradeDialog : BaseDialog
{
    [SerializeField]
    private TroopDetailPanel detailsPanel;

    [SerializeField]
    private ButtonSymbol upgradeButton;

    [SerializeField]
    private UILabel upgradeTime;

    [SerializeField]
    List<StatBarSymbol> statBars;

    IList<TroopTemplate> troops;

    /// <summary>
    /// Loads the configured prefab and adds it as a dialog; callers are expected to call
    /// SetTemplate and SetTroops afterwards.
    /// </summary>
    public static TroopUpgradeDialog Show()
    {
        var dialogPrefab = Config.Shared.uiConfig.troopUpgradeDialogPrefab;
        UnityEngine.Object prefab = ResourceLoader.Instance.Load(dialogPrefab);      
        var go = RootUI.AddDialogPrefab<TroopUpgradeDialog>(prefab);

        return go;
    }

    public void Awake()
    {
        upgradeButton.OnClick += (obj) =>
        {
            // The troop is read when the button is clicked, so a selection changed through the
            // PanelSelector is the one that gets upgraded.
            Requirements.Act(detailsPanel.Troop.requirement, detailsPanel.Troop.cost, detailsPanel.Troop.extraCost,
                (result) =>
                {
                    if (result.Success)
                    {
                        comms.StartUpgradeTroopCommand.CreateAndEnqueue(detailsPanel.Troop);

                        Close();
                        // Closes every open dialog, not just this one.
                        RootUI.Instance.CloseAllDialogs();
                    }
                });

        };
    }

    protected override string GetTrackingAppFunnelPage()
    {
        return "troop_detail";
    }
    
    public void SetTroops(ICollection<TroopTemplate> troops)
    {
        // Copies the collection into a list handed to the selector, whose current item is read
        // from the detail panel and whose changes call SetTemplate.
        this.troops = troops.ToList();
        var selector = GetComponent<PanelSelector>();
        if (selector != null)
        {
            selector.Setup<TroopTemplate>(this.troops,
                () => detailsPanel.Troop,
                (newTroop) =>
                {
                    this.SetTemplate(newTroop);
                });
        }
    }

    public void SetTemplate(TroopTemplate nextLevelTroop)
    {
        if (detailsPanel)
        {
            detailsPanel.SetTemplate(nextLevelTroop);
        }

        if (upgradeTime)
        {
            // Fills the "timeToUpgrade" translation with a friendly string built from upgradeSecs.
            upgradeTime.text = Lang.Tran("timeToUpgrade", new Dictionary<string, string>()
            {
                    {"time", DateUtils.CreateFriendlyTimeSpanString(nextLevelTroop.upgradeSecs)}
            });
        }

        if (upgradeButton != null)
        {
            // A dual-cost symbol on the button takes precedence. Otherwise the first child cost
            // symbol shows the main cost and the second shows the extra cost, or is hidden when
            // there is none.
            var dualCost = upgradeButton.GetComponent<DualResourcesSymbol>();
            if (dualCost)
            {
                dualCost.SetCost(nextLevelTroop.cost, nextLevelTroop.extraCost);
            }
            else
            {
                // Inactive children are included because the second symbol may have been hidden by
                // an earlier call for a troop without an extra cost.
                var costSymbols = upgradeButton.GetComponentsInChildren<ResourceAmountSymbol>(true);
                if (costSymbols.Length > 0)
                {
                    costSymbols[0].SetCost(nextLevelTroop.cost);
                    if (costSymbols.Length > 1)
                    {
                        var symbol = costSymbols[1];
                        if (ConfigUtils.HasCost(nextLevelTroop.extraCost))
                        {
                            symbol.gameObject.SetActive(true);
                            symbol.SetCost(nextLevelTroop.extraCost);
                        }
                        else
                        {
                            symbol.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        if (statBars != null && statBars.Count > 0)
        {
            var es = new EntityStatSettings();
            es.SubstatDisplay = EntityStatSettings.SubStateDisplayType.Hide;
            // Stat bars are fed the level below on the same upgrade path, so showing level 3 uses
            // the level 2 template. A level 1 troop is passed as itself.
            var troopTemplate = nextLevelTroop.level > 1 ? EntityConfigUtils.FindTroopByPathAndLevel(nextLevelTroop.upgradePath, nextLevelTroop.level - 1, false) : nextLevelTroop;
            StatBarSymbol.PopulateUpgradeStats(statBars, troopTemplate, es, true);
        }
    }
}
